/*
 * Plain fields for one enemy: its type, its light's size and type, a list of path points, a range,
 * and rotation flags with start and stop angles.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RunTheShadow_Episode2.Game.Light;
using RunTheShadow_Episode2.Game.Managers;

namespace RunTheShadow_Episode2.Game
{
	public class EnemyData
	{
		public bool AutoRotation;

		public bool CCWRotation;

		public EnemyType EnemyType;

		public LightSize LightSize;

		public LightType LightType;

		public List<Vector2> PathData;

		public bool RandomRotation;

		public float Range;

		public float StartRotation;

		public float StopRotation;
	}
}
