/*
 * One obstacle's orientation, position and type, as plain fields.
 */
using Microsoft.Xna.Framework;

namespace RunTheShadow_Episode2.Game
{
	public class ObstacleData
	{
		public SquareOrientation Orientation;

		public Vector2 Position;

		public ObstacleType Type;
	}
}
