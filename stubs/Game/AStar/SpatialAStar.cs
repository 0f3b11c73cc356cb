// Replacement of the SpatialAStar grid solver MySolver derives from: own code, only the members the game calls.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RunTheShadow_Episode2.Game.AStar
{
	public interface IPathNode<TUserContext>
	{
		bool IsWalkable(TUserContext inContext);
	}

	/// <summary>
	/// A* over the walkable cells of a grid, 8 neighbours; a diagonal step is only taken when
	/// both cells beside it are walkable, so paths never cut a wall's corner.
	/// </summary>
	public class SpatialAStar<TPathNode, TUserContext> where TPathNode : IPathNode<TUserContext>
	{
		public class PathNode
		{
			public int X;
			public int Y;
			public TPathNode UserContext;
			internal double G;
			internal PathNode Parent;
			internal int Visit;
			internal bool Closed;
		}

		private readonly PathNode[,] nodes;
		private readonly int width, height;
		private int visit;

		public SpatialAStar(TPathNode[,] inGrid)
		{
			width = inGrid.GetLength(0);
			height = inGrid.GetLength(1);
			nodes = new PathNode[width, height];
			for (int x = 0; x < width; x++)
				for (int y = 0; y < height; y++)
					nodes[x, y] = new PathNode { X = x, Y = y, UserContext = inGrid[x, y] };
		}

		protected virtual Double Heuristic(PathNode inStart, PathNode inEnd)
		{
			int dx = inStart.X - inEnd.X, dy = inStart.Y - inEnd.Y;
			return Math.Sqrt(dx * dx + dy * dy);
		}

		protected virtual Double NeighborDistance(PathNode inStart, PathNode inEnd)
		{
			return Heuristic(inStart, inEnd);
		}

		/// <summary>
		/// Cells from start to end, both included; null when either is blocked or no path exists.
		/// </summary>
		public LinkedList<TPathNode> Search(Point inStartNode, Point inEndNode, TUserContext inUserContext)
		{
			if (!Walkable(inStartNode.X, inStartNode.Y, inUserContext) || !Walkable(inEndNode.X, inEndNode.Y, inUserContext))
				return null;
			visit++;
			PathNode start = nodes[inStartNode.X, inStartNode.Y], end = nodes[inEndNode.X, inEndNode.Y];
			var open = new PriorityQueue<PathNode, double>();
			Touch(start, null, 0);
			open.Enqueue(start, Heuristic(start, end));
			while (open.Count > 0)
			{
				PathNode current = open.Dequeue();
				if (current.Closed)
					continue;
				if (current == end)
				{
					var path = new LinkedList<TPathNode>();
					for (PathNode n = end; n != null; n = n.Parent)
						path.AddFirst(n.UserContext);
					return path;
				}
				current.Closed = true;
				for (int dx = -1; dx <= 1; dx++)
					for (int dy = -1; dy <= 1; dy++)
					{
						int x = current.X + dx, y = current.Y + dy;
						if ((dx == 0 && dy == 0) || !Walkable(x, y, inUserContext))
							continue;
						if (dx != 0 && dy != 0 && (!Walkable(current.X + dx, current.Y, inUserContext) || !Walkable(current.X, current.Y + dy, inUserContext)))
							continue;
						PathNode next = nodes[x, y];
						double g = current.G + NeighborDistance(current, next);
						if (next.Visit == visit && (next.Closed || next.G <= g))
							continue;
						Touch(next, current, g);
						open.Enqueue(next, g + Heuristic(next, end));
					}
			}
			return null;
		}

		/// <summary>
		/// The point (clamped into the grid) if walkable, else the nearest walkable cell; the point
		/// itself when no cell is walkable.
		/// </summary>
		public Point GetWalkableNeighbour(Point point, TPathNode[,] grid)
		{
			int w = grid.GetLength(0), h = grid.GetLength(1);
			point = new Point(MathHelper.Clamp(point.X, 0, w - 1), MathHelper.Clamp(point.Y, 0, h - 1));
			for (int r = 0; r < Math.Max(w, h); r++)
			{
				Point best = point;
				int bestDist = int.MaxValue;
				for (int x = point.X - r; x <= point.X + r; x++)
					for (int y = point.Y - r; y <= point.Y + r; y++)
					{
						if (Math.Max(Math.Abs(x - point.X), Math.Abs(y - point.Y)) != r || x < 0 || y < 0 || x >= w || y >= h)
							continue;
						int d = (x - point.X) * (x - point.X) + (y - point.Y) * (y - point.Y);
						if (d < bestDist && grid[x, y].IsWalkable(default(TUserContext)))
						{
							best = new Point(x, y);
							bestDist = d;
						}
					}
				if (bestDist != int.MaxValue)
					return best;
			}
			return point;
		}

		/// <summary>
		/// The cell of a pixel position: node (x, y) sits at pixel (x, y) * CellHeight and owns the
		/// square right and below it, as AStarManager divides. Clamped into the grid.
		/// </summary>
		public Point GetGridCoordinates(Vector2 position)
		{
			return new Point(MathHelper.Clamp((int)Math.Floor(position.X / Variables.CellHeight), 0, width - 1),
							 MathHelper.Clamp((int)Math.Floor(position.Y / Variables.CellHeight), 0, height - 1));
		}

		private bool Walkable(int x, int y, TUserContext context)
		{
			return x >= 0 && y >= 0 && x < width && y < height && nodes[x, y].UserContext.IsWalkable(context);
		}

		private void Touch(PathNode node, PathNode parent, double g)
		{
			node.Visit = visit;
			node.Closed = false;
			node.Parent = parent;
			node.G = g;
		}
	}
}
