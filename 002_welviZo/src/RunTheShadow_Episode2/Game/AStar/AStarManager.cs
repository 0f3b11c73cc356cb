/*
 * Maps world positions to grid cells and runs an A* search between them over a grid handed in
 * once. In debug mode it marks every grid node with a small square, coloured by whether the node
 * is a wall.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using welviZo;
using welviZo.Utils;
using RunTheShadow.Game;
using Color = Microsoft.Xna.Framework.Color;

namespace RunTheShadow_Episode2.Game.AStar
{
	public class AStarManager
	{
		public MySolver<MyPathNode, object> AStar;

		public MyPathNode[,] PathGrid;

		/// <summary>
		/// Must run before GeneratePathToPosition. The solver is built over the same array kept in
		/// PathGrid, so both share one grid.
		/// </summary>
		public void Initialize(MyPathNode[,] grid)
		{
			PathGrid = grid;

			AStar = new MySolver<MyPathNode, object>(PathGrid);
		}

		/// <summary>
		/// Each point becomes a cell by dividing X and Y by Variables.CellHeight and truncating, so
		/// (100, 70) with a cell height of 32 gives (3, 2). The stored AStar and PathGrid do the
		/// search.
		/// </summary>
		public LinkedList<MyPathNode> GeneratePathToPosition(Vector2 start, Vector2 stop, MyPathNode[,] pathGrid = null, MySolver<MyPathNode, object> aStar = null)
		{
			return AStar.Search(AStar.GetWalkableNeighbour(
				new Point((int)(start.X / Variables.CellHeight), (int)(start.Y / Variables.CellHeight)), PathGrid),
								AStar.GetWalkableNeighbour(
									new Point((int)(stop.X / Variables.CellHeight), (int)(stop.Y / Variables.CellHeight)), PathGrid), null);
		}


		public void Draw()
		{
			if (Director.IsDebug && PathGrid != null)
			{
				foreach (MyPathNode node in PathGrid)
				{
					if (node.IsWall)
					{
						// Squares are 4x4 and centred on the node's X and Y, at 30% alpha: red for
						// walls, light green otherwise.
						TextureGenerator.DrawRectangle(Director.SpriteBatch, new Rectangle(node.X - 2, node.Y - 2, 4, 4),
													   Color.Red * 0.3f);
					}
					else
					{
						TextureGenerator.DrawRectangle(Director.SpriteBatch, new Rectangle(node.X - 2, node.Y - 2, 4, 4),
													   Color.LightGreen * 0.3f);
					}
				}

			}
		}

	}
}
