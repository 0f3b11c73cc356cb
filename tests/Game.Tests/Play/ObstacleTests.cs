/*
 * Plays levels through PlayLevel (disposed by using) and checks obstacles by dragging with Press,
 * Move and Lift. The checks cover where a dragged block ends up, how the path grid's walls follow
 * it, where its physics body sits, and how a laser gate connects and opens. Positions are in
 * screen pixels; points for World.TestPoint are converted to simulation units first.
 */
using FarseerPhysics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Game.Managers;
using Xunit;

namespace Game.Tests.Play
{
    [Collection("Game")]
    public class ObstacleTests(GameFixture f)
    {
        [Fact]
        public void DraggedBlockTakesAFreeCellWithItsBodyAndTheGrid()
        {
            using var l = new PlayLevel(f, 8);
            Obstacle block = l.Child<ObstacleManager>().Obstacles.First(s => s.Position == new Vector2(150, 270));
            // The block's starting cell is a wall in the path grid.
            Assert.True(l.Grid.PathGrid[9, 16].IsWall);
            l.Press(block.Position);
            l.Move(20, new Vector2(300, 300));
            // The block stays put while it is dragged; it moves only when released.
            Assert.Equal(new Vector2(150, 270), block.Position);
            l.Lift();
            // Dropped at (300, 300), it settles at (288, 288); the old cell stops being a wall and
            // the new one becomes one.
            Assert.Equal(new Vector2(288, 288), block.Position);
            Assert.False(l.Grid.PathGrid[9, 16].IsWall);
            Assert.True(l.Grid.PathGrid[18, 18].IsWall);
            // The body moved with the block: a point inside its new square finds it, and a point
            // outside finds nothing.
            Assert.Same(block.Body, l.Model.World.TestPoint(ConvertUnits.ToSimUnits(new Vector2(260, 260)))?.Body);
            Assert.Null(l.Model.World.TestPoint(ConvertUnits.ToSimUnits(new Vector2(340, 340))));
            l.Press(block.Position);
            l.Move(20, l.Player.Position);
            l.Lift();
            // Dropping the block on the player's position leaves it where it was.
            Assert.Equal(new Vector2(288, 288), block.Position);
        }

        [Fact]
        public void ASwitcherTurnedToTheBottomLeftIsFlippedAsTheRoundBlockIs()
        {
            using var l = new PlayLevel(f, 19);
            Obstacle switcher = l.Child<ObstacleManager>().Obstacles.Single(o => o.Name == "game/obstacles/switcher");
            // The switcher is drawn mirrored horizontally.
            Assert.Equal(SpriteEffects.FlipHorizontally, switcher.SpriteEffects);
        }

        [Fact]
        public void BlockOnItsNodeConnectsTheLaserAndStandingOnTheSwitchOpensTheGate()
        {
            using var l = new PlayLevel(f, 13);
            LaserGate gate = l.Child<ObstacleManager>().LaserGates.Single();
            Obstacle block = l.Child<ObstacleManager>().Obstacles.Single();
            Assert.False(gate.IsConnected);
            l.Press(block.Position);
            l.Move(20, new Vector2(448, 96));
            l.Lift();
            // The block placed at (448, 96) connects the laser, and the block's body becomes
            // static.
            Assert.True(l.Until(() => gate.IsConnected));
            Assert.True(block.Body.IsStatic);
            l.Press(l.Player.Position);
            // Drags the player along a path that ends near (400, 160), which starts the switch.
            l.Move(10, new Vector2(250, 200), new Vector2(395, 165), new Vector2(400, 160), new Vector2(405, 155));
            Assert.True(l.Until(() => gate.DuringSwitch));
            // Leaving the switch early breaks it.
            l.Move(10, new Vector2(300, 260));
            Assert.True(l.Until(() => !gate.DuringSwitch));
            // Leaving the switch early stops the switching without setting Switched.
            Assert.False(gate.Switched);
            l.Lift();
            l.Press(l.Player.Position);
            l.Move(10, new Vector2(395, 165), new Vector2(400, 160), new Vector2(405, 155));
            Assert.True(l.Until(() => gate.Switched));
            // Once switched, the gate's body is disabled and no longer blocks.
            Assert.False(gate.Gate.Body.Enabled);
            l.Lift();
        }
    }
}
