/*
 * Simulates and draws simple 2D particles for one scene node. AddEmitter stores the spawn settings
 * for each emitter. Initialize empties every emitter and restarts its spawn timer. Each frame,
 * Update ages and moves the particles, removes dead ones, and spawns new ones as far as the timer
 * and the emitter's Budget allow. Draw then renders every live particle with its interpolated size
 * and colour.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo;
using welviZo.Graphics;
using welviZo.Utils;

namespace gartaZa.Engine.Particles
{
    /// <summary>
    /// Scene node owning emitters. Every Vector2 range is (min, max), picked at random per
    /// particle; angles are in degrees, scales are the drawn size in pixels, speeds in pixels per
    /// second. New particles start between LastPos and Position, so a moving system leaves a trail.
    /// </summary>
    public class ParticleSystem : GraphicNode
    {
        /// <summary>
        /// Position at the end of the previous Update. Before the first Update it is the zero
        /// vector, so first-frame particles may start anywhere between the origin and Position.
        /// </summary>
        public Vector2 LastPos;

        public List<Emitter> Emitters = new List<Emitter>();

        public ParticleSystem(string name) : base(name)
        {
        }

        public void AddEmitter(Vector2 secPerSpawn, Vector2 spawnDirection, Vector2 spawnNoiseAngle, Vector2 startLife,
                               Vector2 startScale, Vector2 endScale, Color startColor1, Color startColor2,
                               Color endColor1, Color endColor2, Vector2 startSpeed, Vector2 endSpeed, int budget,
                               Vector2 relPosition, Texture2D particleSprite)
        {
            // The first spawn delay is drawn here; Initialize draws it again when it resets the
            // timer.
            Emitters.Add(new Emitter
            {
                SecPerSpawn = secPerSpawn, SpawnDirection = spawnDirection, SpawnNoiseAngle = spawnNoiseAngle,
                StartLife = startLife, StartScale = startScale, EndScale = endScale,
                StartColor1 = startColor1, StartColor2 = startColor2, EndColor1 = endColor1, EndColor2 = endColor2,
                StartSpeed = startSpeed, EndSpeed = endSpeed, Budget = budget, RelPosition = relPosition,
                ParticleSprite = particleSprite, NextSpawn = Pick(secPerSpawn)
            });
        }

        public override void Initialize()
        {
            foreach (Emitter emitter in Emitters)
            {
                // Reinitialising the node drops the live particles and restarts spawning, so a
                // reused system starts empty.
                emitter.Particles.Clear();
                emitter.Timer = 0;
                emitter.NextSpawn = Pick(emitter.SecPerSpawn);
            }
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
            foreach (Emitter e in Emitters)
            {
                // Walking backwards lets RemoveAt drop a particle without skipping the one after
                // it.
                for (int i = e.Particles.Count - 1; i >= 0; i--)
                {
                    Particle p = e.Particles[i];
                    p.Age += dt;
                    // A particle is removed in the frame its age reaches Life, before it would
                    // move.
                    if (p.Age >= p.Life)
                    {
                        e.Particles.RemoveAt(i);
                        continue;
                    }
                    // Speed changes linearly from StartSpeed to EndSpeed over the particle's life:
                    // halfway through, with 100 and 20, it moves at 60 pixels per second.
                    p.Position += p.Direction * MathHelper.Lerp(p.StartSpeed, p.EndSpeed, p.Age / p.Life) * dt;
                }
                e.Timer += dt;
                // Several particles can spawn in one frame: with a 0.05 s delay each time and a
                // 0.16 s frame, three spawn and 0.01 s carries over.
                while (e.Timer >= e.NextSpawn && e.Particles.Count < e.Budget)
                {
                    e.Timer -= e.NextSpawn;
                    e.NextSpawn = Pick(e.SecPerSpawn);
                    // Direction and noise are added in degrees and converted once. 0 gives (1, 0),
                    // and 90 gives (0, 1), which SpriteBatch draws downward.
                    float angle = MathHelper.ToRadians(Pick(e.SpawnDirection) + Pick(e.SpawnNoiseAngle));
                    // Life is held at 0.001 s or more so the Age / Life ratios in Update, Size and
                    // Color never divide by zero. Each colour is picked once per particle between
                    // its pair.
                    e.Particles.Add(new Particle
                    {
                        Position = Vector2.Lerp(LastPos, Position, RandomHelper.GetRandomFloat(0, 1)) + e.RelPosition,
                        Direction = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle)),
                        Life = Math.Max(Pick(e.StartLife), 0.001f),
                        StartScale = Pick(e.StartScale), EndScale = Pick(e.EndScale),
                        StartSpeed = Pick(e.StartSpeed), EndSpeed = Pick(e.EndSpeed),
                        StartColor = Color.Lerp(e.StartColor1, e.StartColor2, RandomHelper.GetRandomFloat(0, 1)),
                        EndColor = Color.Lerp(e.EndColor1, e.EndColor2, RandomHelper.GetRandomFloat(0, 1))
                    });
                }
                // A full emitter holds its timer at the next spawn, so it spawns as soon as a particle dies.
                e.Timer = Math.Min(e.Timer, e.NextSpawn);
            }
            // Stored after spawning, so the next frame's particles fill the gap from here to the
            // new Position.
            LastPos = Position;
        }

        public override void Draw()
        {
            if (Visible)
            {
                foreach (Emitter e in Emitters)
                {
                    // Particles are drawn centred on their position.
                    Vector2 origin = new Vector2(e.ParticleSprite.Width, e.ParticleSprite.Height) / 2;
                    foreach (Particle p in e.Particles)
                    {
                        // The scale divides the wanted pixel size by the sprite's longer side: a
                        // 32x16 sprite at Size 64 is scaled by 2 and draws 64x32. Opacity
                        // multiplies the particle's own colour.
                        Director.SpriteBatch.Draw(e.ParticleSprite, p.Position, null, p.Color * Opacity, 0, origin,
                                                  p.Size / Math.Max(e.ParticleSprite.Width, e.ParticleSprite.Height),
                                                  SpriteEffects.None, 0);
                    }
                }
            }
            base.Draw();
        }

        private static float Pick(Vector2 range)
        {
            return RandomHelper.GetRandomFloat(range.X, range.Y);
        }

        public class Emitter
        {
            public Vector2 SecPerSpawn, SpawnDirection, SpawnNoiseAngle, StartLife, StartScale, EndScale,
                           StartSpeed, EndSpeed, RelPosition;
            public Color StartColor1, StartColor2, EndColor1, EndColor2;
            /// <summary>
            /// Limit on live particles. Spawning stops at it, and a Budget of 0 or less never
            /// spawns.
            /// </summary>
            public int Budget;
            public Texture2D ParticleSprite;
            public List<Particle> Particles = new List<Particle>();
            /// <summary>
            /// Timer holds the seconds gathered toward the next spawn; NextSpawn is that delay,
            /// drawn again after each spawn.
            /// </summary>
            internal float Timer, NextSpawn;
        }

        public class Particle
        {
            public Vector2 Position, Direction;
            public float Age, Life, StartScale, EndScale, StartSpeed, EndSpeed;
            public Color StartColor, EndColor;

            /// <summary>
            /// Size and Color are worked out on each read from Age / Life, going linearly from
            /// start to end. At Age 0.5 of a Life of 2, with scales 10 and 30, Size is 15.
            /// </summary>
            public float Size
            {
                get { return MathHelper.Lerp(StartScale, EndScale, Age / Life); }
            }

            public Color Color
            {
                get { return Color.Lerp(StartColor, EndColor, Age / Life); }
            }
        }
    }
}
