/*
 * Checks the grid path search on small text maps. Each map character becomes one node, and a
 * search returns a linked list of nodes from start to goal, or null when there is no route.
 * Helpers convert between a node's pixel coordinates and its grid cell. The tests cover the shape
 * and total cost of a found path, goals that cannot be reached, snapping a blocked or outside
 * point to a walkable cell, and mapping a pixel inside a cell back to that cell.
 */
using Microsoft.Xna.Framework;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Game.AStar;
using Xunit;

namespace Game.Tests.AStar
{
    public class SpatialAStarTests
    {
        // Built as Model.BuildLevelGrid does: node (x, y) at pixel (x, y) * CellHeight; '#' is a wall.
        private static MyPathNode[,] Grid(params string[] rows)
        {
            // The array is indexed [x, y], so the width comes from the first row's length and the
            // height from the row count; every row must be as long as the first or rows[y][x]
            // throws.
            var grid = new MyPathNode[rows[0].Length, rows.Length];
            for (int x = 0; x < grid.GetLength(0); x++)
                for (int y = 0; y < grid.GetLength(1); y++)
                    grid[x, y] = new MyPathNode { IsWall = rows[y][x] == '#', X = x * Variables.CellHeight, Y = y * Variables.CellHeight };
            return grid;
        }

        /// <summary>
        /// Integer division undoes the scaling in Grid, so a node at pixel (3 * CellHeight, 2 *
        /// CellHeight) gives cell (3, 2).
        /// </summary>
        private static Point Cell(MyPathNode n) => new Point(n.X / Variables.CellHeight, n.Y / Variables.CellHeight);

        [Fact]
        public void FindsShortestWayRoundWallWithoutCuttingCorners()
        {
            var grid = Grid(
                "......#..#",
                "#.##...#.#",
                "......##..",
                "....#..#..",
                ".#.......#",
                ".....#...#");
            var path = new MySolver<MyPathNode, object>(grid).Search(new Point(0, 4), new Point(9, 2), null);

            Assert.NotNull(path);
            Assert.Equal(new Point(0, 4), Cell(path.First.Value));
            Assert.Equal(new Point(9, 2), Cell(path.Last.Value));
            int cost = 0;
            // Walks consecutive pairs of nodes; the loop stops on the last node because it has no
            // Next.
            for (var n = path.First; n.Next != null; n = n.Next)
            {
                Point a = Cell(n.Value), b = Cell(n.Next.Value);
                int dx = b.X - a.X, dy = b.Y - a.Y;
                // Each step must move to one of the eight neighbouring cells and may not stay in
                // place.
                Assert.True(Math.Abs(dx) <= 1 && Math.Abs(dy) <= 1 && (dx != 0 || dy != 0));
                Assert.False(n.Next.Value.IsWall);
                // On a diagonal step both orthogonal cells it passes must be open; on a straight
                // step one term is the current cell and the other the next cell, which are already
                // open, so the check still holds.
                Assert.False(grid[a.X + dx, a.Y].IsWall || grid[a.X, a.Y + dy].IsWall, "diagonal cuts a wall corner");
                // Adding |dx| + |dy| makes a diagonal cost 2 and a straight step 1, so the sum
                // equals the 4-neighbour length of the same route.
                cost += Math.Abs(dx) + Math.Abs(dy);
            }
            // MySolver's costs (a diagonal step is 2); 13 is the 4-neighbour BFS distance on this grid.
            Assert.Equal(13, cost);
        }

        [Fact]
        public void FindsNoPathThroughWallsOrDiagonalGaps()
        {
            var solver = new MySolver<MyPathNode, object>(Grid(
                ".#.#.",
                "#..#.",
                "...#.",
                "...#."));
            // (1,1) reaches (0,3) down column 1 and then along the open lower-left area.
            Assert.NotNull(solver.Search(new Point(1, 1), new Point(0, 3), null));
            // (0,0) is open but shut in: (1,0) and (0,1) are walls, and the diagonal to (1,1)
            // would cut both of those corners.
            Assert.Null(solver.Search(new Point(0, 0), new Point(1, 1), null));
            // Column 3 is a wall in every row, so the right-hand column cannot be reached from the
            // left.
            Assert.Null(solver.Search(new Point(0, 3), new Point(4, 0), null));
            // A goal that is itself a wall cell also gives null.
            Assert.Null(solver.Search(new Point(0, 3), new Point(3, 0), null));
        }

        [Fact]
        public void SnapsToNearestWalkableCellAndMapsPixelsToCells()
        {
            var grid = Grid(
                ".####",
                "#####",
                "####.",
                "#####");
            var solver = new MySolver<MyPathNode, object>(grid);

            // A walkable cell maps to itself.
            Assert.Equal(new Point(0, 0), solver.GetWalkableNeighbour(new Point(0, 0), grid));
            // (3,2) is a wall; its open neighbour (4,2) is the nearest walkable cell.
            Assert.Equal(new Point(4, 2), solver.GetWalkableNeighbour(new Point(3, 2), grid));
            // A point outside the grid still snaps to an open cell; (4,2) is nearer to (9,-3) than
            // (0,0) is.
            Assert.Equal(new Point(4, 2), solver.GetWalkableNeighbour(new Point(9, -3), grid));
            // Adds CellHeight - 1 to both coordinates of the node's position, giving the last
            // pixel still inside cell (3,2), which must map back to (3,2).
            Assert.Equal(new Point(3, 2), solver.GetGridCoordinates(grid[3, 2].ToPosition() + new Vector2(Variables.CellHeight - 1)));
        }
    }
}
