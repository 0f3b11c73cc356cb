/*
 * One level's saved progress: unlock flag, scores, stars and time.
 */
using System;

namespace RunTheShadow_Episode2.Game
{
	public class PlayerData
	{
		public bool Enabled;

		public int HighScore;

		public int LevelID;

		public int LevelStars;

		public int Stars;

		public TimeSpan Time;
	}
}
