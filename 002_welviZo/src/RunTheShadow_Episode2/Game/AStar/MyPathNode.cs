using Microsoft.Xna.Framework;

namespace RunTheShadow_Episode2.Game.AStar
{
	/// <summary>
	/// One node of the path grid; X and Y are its pixel position (cell index times CellHeight).
	/// </summary>
	public class MyPathNode : IPathNode<object>
	{
		public bool IsWall;

		public bool IsStaticWall;

		public int X;

		public int Y;

		public bool IsWalkable(object inContext)
		{
			return !IsWall;
		}

		public Vector2 ToPosition()
		{
			return new Vector2(X, Y);
		}
	}
}
