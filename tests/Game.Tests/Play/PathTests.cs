/*
 * Drives the player's drawn path on real levels through PlayLevel. A press on the player followed
 * by stepped moves draws the path, and the tests check its length cap, the speed arrow, the score
 * lost on hitting a wall, the score floor, and a win at the exit. Each test holds its PlayLevel in
 * a using block and lifts the finger it pressed, so the game is back on the main menu for the next
 * test.
 */
using Microsoft.Xna.Framework;
using RunTheShadow_Episode2;
using welviZo.Graphics;
using Xunit;

namespace Game.Tests.Play
{
    [Collection("Game")]
    public class PathTests(GameFixture f)
    {
        [Fact]
        public void PathIsFollowedUpToPathLengthAndTheSpeedArrowSpeedsItUp()
        {
            using var l = new PlayLevel(f, 21);
            // Pressing on the player starts a path; Move then drags the finger in 10-unit steps,
            // one frame per step, through each listed point in turn.
            l.Press(l.Player.Position);
            l.Move(10, new Vector2(300, 245), new Vector2(300, 100), new Vector2(700, 100));
            Assert.True(l.Player.Position.X > 150);
            // The drag is longer than the path may grow, so the control point count ends at
            // exactly PathLength.
            Assert.Equal(gartaZaSettings.Instance.PathLength, l.Player.SplinePath.ControlPoint.Count);
            var arrow = l.Model.Children.OfType<NamedSprite>().Single(s => s.Name == "game/speedarrow");
            Assert.True(arrow.Visible);
            l.Lift();
            // Lifting the finger alone leaves fast movement off; a press on the visible speed
            // arrow turns it on.
            Assert.False(l.Player.CanMoveFastOnPath);
            l.Press(arrow.Position);
            Assert.True(l.Player.CanMoveFastOnPath);
            l.Lift();
        }

        [Fact]
        public void WallHitResetsThePathCostsScoreAndSendsTheGuardAlongAStar()
        {
            using var l = new PlayLevel(f, 21);
            l.Press(l.Player.Position);
            l.Move(20, new Vector2(120, 245), new Vector2(120, 2), new Vector2(160, 2));
            // Waiting for any change from 1000 relies on the level starting at that score. The hit
            // then takes 200 of it, leaving the 800 asserted below.
            Assert.True(l.Until(() => l.Model.CurrentScore != 1000));
            Assert.Equal(800, l.Model.CurrentScore);
            Assert.Empty(l.Player.SplinePath.ControlPoint);
            // A patrolling guard has a looped path. After the hit it follows a non-looped A* path
            // whose last waypoint lies within 24 units of the player.
            Assert.False(l.Guard.Path.Looped);
            Assert.InRange(Vector2.Distance(l.Guard.Path.Waypoints.Last(), l.Player.Position), 0, 24);
            l.Lift();
        }

        [Fact]
        public void ScoreNeverGoesBelowZeroOnAHit()
        {
            using var l = new PlayLevel(f, 4);
            // Starting at 150, a hit costing as much as the 200 in the wall test would go to -50;
            // the score must stop at 0 instead.
            l.Model.CurrentScore = 150;
            l.Press(l.Player.Position);
            l.Move(20, new Vector2(300, 250));
            Assert.True(l.Until(() => l.Model.CurrentScore != 150));
            Assert.Equal(0, l.Model.CurrentScore);
            l.Lift();
        }

        [Fact]
        public void StarsAddScoreAndTheExitWins()
        {
            using var l = new PlayLevel(f, 2);
            l.Press(l.Player.Position);
            l.Move(10, new Vector2(400, 60));
            // The drag toward (400, 60) must pass one star and end on the exit, as the asserts
            // below require.
            Assert.True(l.Until(() => GameWorld.Instance.State == GameState.GameWin));
            Assert.Equal(1, l.Model.CollectedStars);
            // 1100 is 100 over the 1000 the level starts with, once one star is collected and the
            // level is won.
            Assert.Equal(1100, l.Model.CurrentScore);
            Assert.True(l.Model.LevelTime > TimeSpan.Zero);
            l.Lift();
        }
    }
}
