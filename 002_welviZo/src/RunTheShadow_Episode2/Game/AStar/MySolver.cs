/*
 * Gives the spatial A* search a Manhattan distance, |dx| + |dy|, and uses that same value as the
 * cost of stepping to a neighbour, so a diagonal step costs 2.
 */
using System;

namespace RunTheShadow_Episode2.Game.AStar
{
	public class MySolver<TPathNode, TUserContext> : SpatialAStar<TPathNode, TUserContext> where TPathNode : IPathNode<TUserContext>
	{
		public MySolver(TPathNode[,] inGrid)
			: base(inGrid)
		{
		}

		protected override Double Heuristic(PathNode inStart, PathNode inEnd)
		{
			return Math.Abs(inStart.X - inEnd.X) + Math.Abs(inStart.Y - inEnd.Y);
		}

		protected override Double NeighborDistance(PathNode inStart, PathNode inEnd)
		{
			return Heuristic(inStart, inEnd);
		}
	}
}
