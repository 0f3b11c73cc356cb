/*
 * Builds a ParticleSystem with one emitter whose spawn interval, life and budget are set per test,
 * placed at (10, 20), and steps it in 0.05 second updates. The assertions show how each particle
 * works: it starts 5 units right of the system, moves right at 100 units per second, grows from
 * size 1 to 9, and its red channel falls from 255 to 0 over its life. One test checks that the
 * budget caps how many particles are alive at once; the other checks every live particle against
 * these linear formulas on every update.
 */
using gartaZa.Engine.Particles;
using Microsoft.Xna.Framework;
using Xunit;

namespace Game.Tests.Particles
{
    public class ParticleSystemTests
    {
        /// <summary>
        /// Each Update advances 0.05 seconds.
        /// </summary>
        private static readonly GameTime Step = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(0.05));

        private static ParticleSystem System(float secPerSpawn, float life, int budget)
        {
            var system = new ParticleSystem("ParticleSystem");
            system.AddEmitter(new Vector2(secPerSpawn), Vector2.Zero, Vector2.Zero, new Vector2(life), new Vector2(1), new Vector2(9),
                              Color.White, Color.White, Color.Black, Color.Black, new Vector2(100), new Vector2(100), budget,
                              new Vector2(5, 0), null);
            system.Initialize();
            system.Position = system.LastPos = new Vector2(10, 20);
            return system;
        }

        [Fact]
        public void EmitterNeverExceedsItsBudget()
        {
            // Spawning every 0.1 seconds with a 10 second life would keep about 30 alive over 60
            // steps (3 seconds), so only the budget of 3 limits the count.
            var system = System(0.1f, 10, 3);
            int max = 0;
            for (int i = 0; i < 60; i++)
            {
                system.Update(Step);
                max = Math.Max(max, system.Emitters[0].Particles.Count);
            }
            // Equal to 3 shows the budget was both reached and never exceeded.
            Assert.Equal(3, max);
        }

        [Fact]
        public void ParticlesMoveFadeAndDieAfterTheirLife()
        {
            // With one spawn every 0.2 seconds and a 0.5 second life, at most 3 particles can be
            // alive together.
            var system = System(0.2f, 0.5f, 10);
            for (int i = 0; i < 40; i++)
            {
                system.Update(Step);
                var particles = system.Emitters[0].Particles;
                Assert.InRange(particles.Count, 0, 3);
                foreach (var p in particles)
                {
                    Assert.True(p.Age < p.Life);
                    // x = 10 (system) + 5 (offset) + 100 × age; for example, age 0.2 gives 35.
                    Assert.Equal(15 + 100 * p.Age, p.Position.X, 2);
                    Assert.Equal(20, p.Position.Y, 2);
                    // Size runs linearly from 1 to 9 over the life; at half life it is 5.
                    Assert.Equal(1 + 8 * p.Age / p.Life, p.Size, 3);
                    // Red falls linearly from 255 at birth to 0 at death, allowing ±1 for
                    // rounding.
                    Assert.InRange((float)p.Color.R, 255 * (1 - p.Age / p.Life) - 1, 255 * (1 - p.Age / p.Life) + 1);
                }
            }
            // Spawning continues, so particles are still alive after 40 steps.
            Assert.NotEmpty(system.Emitters[0].Particles);
        }
    }
}
