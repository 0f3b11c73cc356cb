/*
 * Tests how enemies react to the player on real levels: a patrolling guard that sees, chases and
 * catches the player, walls that block the guard's raycast, a static guard that is already
 * alerted, a laser tower and a tower projectile that each call the guard, and the power-ups fired
 * by a double tap. A guard counts as sent once its path is no longer looped. Where the target is
 * known, the last waypoint must lie within 24 units of it.
 */
using Microsoft.Xna.Framework;
using ProjectAttack.Abstracts;
using RunTheShadow_Episode2;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Game.Light;
using RunTheShadow_Episode2.Game.Managers;
using welviZo.SceneSystem.Menu;
using Xunit;

namespace Game.Tests.Play
{
    [Collection("Game")]
    public class WatcherTests(GameFixture f)
    {
        [Fact]
        public void GuardPatrolsSeesChasesAndCatchesThePlayer()
        {
            using var l = new PlayLevel(f, 2);
            Vector2 start = l.Guard.Position;
            f.Frames(20);
            Assert.True(l.Guard.Position.X > start.X);
            // The patrol is horizontal: Y stays 420 when compared to one decimal place.
            Assert.Equal(420, l.Guard.Position.Y, 1);
            l.Press(l.Player.Position);
            // The drag ends on the guard's own patrol line at Y 420.
            l.Move(10, new Vector2(565, 420));
            LightSource light = l.Guard.Children.OfType<LightSource>().Single();
            // The guard's light turns Salmon once it has seen the player, and the game is lost
            // later when it catches up.
            Assert.True(l.Until(() => light.Color == Color.Salmon));
            Assert.True(l.Until(() => GameWorld.Instance.State == GameState.GameOver));
            l.Lift();
        }

        [Fact]
        public void WallsBlockTheGuardsSight()
        {
            using var l = new PlayLevel(f, 12);
            l.Player.Position = new Vector2(470, 380);
            // The raycast is called directly after each move, with no frame run in between.
            Assert.False(l.Guard.CanAttackRaycast());
            l.Player.Position = new Vector2(600, 380);
            Assert.True(l.Guard.CanAttackRaycast());
        }

        [Fact]
        public void AStaticGuardSeeingThePlayerSendsTheStandingGuardsAndNoTypelessEnemyIsKept()
        {
            using var l = new PlayLevel(f, 14);
            var manager = l.Child<EnemyManager>();
            (manager.FreezeEnemy, l.Player.Unvisible) = (false, false);
            // The static guard has a single path point. The second Single requires the level to
            // have exactly one other enemy.
            BaseEnemy post = manager.Enemies.Single(e => e.EnemyData.PathData.Count == 1), patrol = manager.Enemies.Single(e => e != post);
            // The public State field is set by reflection.
            post.GetType().GetField("State").SetValue(post, EnemyState.SeekPlayer); // already alerted
            l.Player.Position = post.Position - new Vector2(0, 50);
            f.Frames(2);
            Assert.False(patrol.Path.Looped);

            // An enemy of type None is not created.
            Assert.Null(manager.CreateEnemy(new EnemyData { EnemyType = EnemyType.None }));
            manager.FreezeAllEnemy();
            manager.FreezeEnemy = false;
        }

        [Fact]
        public void LaserTowerSpottingThePlayerSendsTheGuard()
        {
            using var l = new PlayLevel(f, 22);
            l.Press(l.Player.Position);
            l.Move(10, new Vector2(250, 130));
            // The guard is still on its loop when the drag ends and is sent off it within 900
            // frames.
            Assert.True(l.Guard.Path.Looped);
            Assert.True(l.Until(() => !l.Guard.Path.Looped));
            l.Lift();
        }

        [Fact]
        public void TowerProjectileHittingThePlayerSendsTheGuard()
        {
            using var l = new PlayLevel(f, 10);
            var projectiles = l.Child<ProjectileManager>().Projectiles;
            // The drag starts only once a projectile is in flight above Y 400, so the path down to
            // Y 260 can cross it.
            Assert.True(l.Until(() => projectiles.Any(s => s.Position.Y < 400)));
            l.Press(l.Player.Position);
            l.Move(10, new Vector2(200, 200), new Vector2(200, 240), new Vector2(200, 250), new Vector2(200, 260));
            Assert.True(l.Until(() => !l.Guard.Path.Looped));
            l.Lift();
        }

        [Fact]
        public void DoubleTapFiresTheCurrentPowerUpAndTheHudCountsIt()
        {
            using var l = new PlayLevel(f, 8);
            PowerUpManager manager = gartaZaSettings.Instance.PowerUpManager;
            PowerUp current = manager.CurrentPowerUp;
            Assert.Equal(ButtonStatus.Normal, GameWorld.Instance.Power.State);
            var trap = new Vector2(600, 300);
            foreach (PowerUp power in new[] { manager.AudioTrap, manager.Unvisible, manager.FlashBomb })
            {
                // Each power-up gets a count of 1, is selected and refreshes the HUD. The double
                // tap must spend it, show 0, and then the saved count is put back.
                int count = power.Count;
                power.Count = 1;
                manager.SetCurrentPowerUp(power.Id);
                GameWorld.Instance.CheckHud();
                l.DoubleTap(trap);
                Assert.Equal(0, power.Count);
                Assert.Equal("0", GameWorld.Instance.powerUpCount.Text);
                power.Count = count;
            }
            manager.CurrentPowerUp = current;
            // Each of the three power-ups fired above leaves an effect: the guard walks to the
            // trap point, the player is unseen, and enemies are frozen.
            Assert.False(l.Guard.Path.Looped);
            Assert.InRange(Vector2.Distance(l.Guard.Path.Waypoints.Last(), trap), 0, 24);
            Assert.True(l.Player.Unvisible);
            Assert.True(l.Child<EnemyManager>().FreezeEnemy);
        }
    }
}
