/*
 * Drifting background particles. On first access, a lazily created singleton places 25
 * semi-transparent "game/flashbomb" sprites at random points in an 800×600 area. Each sprite gets
 * a random opacity and scale and moves up and to the left. DrawParticles both advances and draws
 * them, so it should be called once per frame. Sprites that leave the window on the left are moved
 * back to a random spot beyond the right edge.
 */
using Microsoft.Xna.Framework;
using welviZo;
using welviZo.Graphics;
using welviZo.Utils;

namespace StickyMonster.GamePlay
{

    public class ParticleManager
    {
        private static ParticleManager _instance;
        public Vector2[] Directions;
        public Sprite[] Particles;

        public ParticleManager()
        {
            Particles = new Sprite[25];
            Directions = new Vector2[25];
            for (int i = 0; i < 25; i++)
            {
                Sprite particle = new Sprite("game/flashbomb");
                particle.Position = new Vector2(RandomHelper.RandomIntNumber(0, 800),
                    RandomHelper.RandomIntNumber(0, 600));
                particle.Opacity = RandomHelper.GetRandomFloat(0.1f, 0.65f);
                particle.Scale = new Vector2(RandomHelper.GetRandomFloat(.1f, .4f));
                Particles[i] = particle;
                // Every particle has the same unit direction, (-1,-1) normalized.
                Directions[i] = Vector2.Normalize(new Vector2(-1, -1));
            }
        }

        public static ParticleManager Instance
        {
            get { return _instance ?? (_instance = new ParticleManager()); }
        }

        public void DrawParticles()
        {
            for (int i = 0; i < Particles.Length; i++)
            {
                Sprite particle = Particles[i];
                particle.Update(Director.GameTime);

                // Speed is 25 units per second scaled by opacity, so fainter particles drift more
                // slowly. Example: at opacity 0.5, a particle moves 12.5 units per second along
                // the diagonal.
                particle.Position += Directions[i] * (float) Director.GameTime.ElapsedGameTime.TotalSeconds * 25 *
                                     particle.Opacity;

                // A particle is moved back only when it is left of x = 240 and its bounds no
                // longer touch the window.
                if (particle.Position.X < 240)
                {
                    if (!particle.GetAbsoluteBoundRectangle().Intersects(Director.WindowBounds))
                    {
                        if (RandomHelper.RandomBool())
                        {
                            particle.Position = new Vector2(RandomHelper.RandomIntNumber(800, 900),
                                RandomHelper.RandomIntNumber(480, 500));
                        }
                        else
                        {
                            particle.Position = new Vector2(RandomHelper.RandomIntNumber(800, 1000),
                                RandomHelper.RandomIntNumber(400, 600));
                        }
                    }
                    // randomise it's position
                }
            }
            // Drawing happens after all particles have moved, so every sprite is drawn at its
            // position for this frame.
            foreach (Sprite item in Particles)
                item.Draw();
        }
    }
}
