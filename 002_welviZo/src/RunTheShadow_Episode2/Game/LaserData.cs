/*
 * Describes one laser gate: gate and switch positions, a horizontal flag, and ordered square
 * nodes, each an integer point with a SquareOrientation, convertible to Point or Vector2.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RunTheShadow_Episode2.Game
{
	public class LaserData
	{
		public Vector2 GatePosition;

		public bool HorizontalGate;

		public List<OrientPoint> SquareNodes = new List<OrientPoint>();

		public Vector2 SwitchPosition;

		public class OrientPoint
		{
			public SquareOrientation Orientation;

			public int X;

			public int Y;

			public Point ToPoint()
			{
				return new Point(X, Y);
			}

			public Vector2 ToVector()
			{
				return new Vector2(X, Y);
			}
		}
	}
}
