using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using welviZo.Utils;

namespace RunTheShadow_Episode2.Game
{
	/// <summary>
	/// Lazily created singleton that holds the loaded level and per-level progress.
	/// </summary>
	public class LevelManager
	{
		private static LevelManager _instance;

		public LevelData CurrentLevel;

		public PlayerData CurrentPlayerData;

		public Dictionary<int, PlayerData> PlayerData;

		public static LevelManager Instance
		{
			get
			{
				if (_instance == null)
					_instance = new LevelManager();
				return _instance;
			}
		}

		/// <summary>
		/// Finds the first chapter that has a locked level; if another level in that chapter is
		/// unlocked that chapter counts as available, otherwise the previous one. Returns the last
		/// chapter when every level is unlocked.
		/// </summary>
		public int AvailbleChapter
		{
			get
			{
				for (int i = 0; i < GameVariables.Chapters.Count(); i++)
				{
					for (int j = 0; j < GameVariables.Chapters[i].Count(); j++)
						if (!PlayerData[GameVariables.Chapters[i][j]].Enabled)
							if (PlayerData.Any(s => s.Value.Enabled && GameVariables.Chapters[i].Contains(s.Value.LevelID)))
								return i;
							else
								return i - 1;
				}
				return GameVariables.Chapters.Count() - 1;
			}
		}

		/// <summary>
		/// Reads the saved progress; without one, creates progress for levels 1 to 100 with only
		/// level 1 unlocked and saves it at once.
		/// </summary>
		public void Initialize()
		{
			// Progress saved by an earlier start comes back.
			PlayerData = FileSystem.JsonDeserializer<Dictionary<int, PlayerData>>(FileSystem.ReadLocalData(FileSystem.PlayerPath + "player_data.json"));
			if (PlayerData != null)
				return;
			PlayerData = new Dictionary<int, PlayerData>();
			for (int i = 1; i < 101; i++)
				PlayerData.Add(i, new RunTheShadow_Episode2.Game.PlayerData
				{
					Enabled = false,
					HighScore = 0,
					LevelID = i,
					Stars = 0
				});
			PlayerData[1].Enabled = true;
			SavePlayerData();
		}

		public void SetCurrentLevel(int levelID)
		{
			// Level files are named by level ID, for example 7.json.
			CurrentLevel = JsonConvert.DeserializeObject<LevelData>(FileSystem.ReadTextFromFile("Content/leveldata/json/" + levelID + ".json"));
			CurrentPlayerData = PlayerData[levelID];
		}

		public int GetLevelID(int chapter, int levelInChapter)
		{
			return levelInChapter;
		}

		/// <summary>
		/// Example: with 10 levels per chapter, chapter 2 level 3 gives 23.
		/// </summary>
		public int GetAbsoluteLevelID(int chapter, int levelInChapter)
		{
			return (chapter * gartaZaSettings.Instance.LevelPerChapter) + levelInChapter;
		}

		/// <summary>
		/// The chapter is ignored by GetLevelID, so this is a lookup by level ID; it returns null
		/// for an unknown ID.
		/// </summary>
		public PlayerData GetPlayerData(int levelID)
		{
			levelID = GetLevelID(gartaZaSettings.Instance.CurrentChapter, levelID);
			return PlayerData.Where(s => s.Value.LevelID == levelID).Select(v => v.Value).SingleOrDefault();
		}

		public void SavePlayerData()
		{
			FileSystem.WriteLocalFile(FileSystem.PlayerPath + "player_data.json", FileSystem.JsonSerializer(PlayerData));
		}

		public bool CheckSwapChapter(int levelID)
		{
			// CurrentChapter is treated as 1-based here, so chapter 1 uses Chapters[0].
			return (levelID >= GameVariables.Chapters[gartaZaSettings.Instance.CurrentChapter - 1].Last());
		}

		public int MoveToNextLevel(int levelID)
		{
			if (CheckSwapChapter(levelID) && gartaZaSettings.Instance.CurrentChapter < GameVariables.Chapters.Count())
				gartaZaSettings.Instance.CurrentChapter++;

			// The last level of the last chapter returns itself, so there is never a level after
			// the end.
			if (GameVariables.Chapters.Last().Last() == levelID)
				return levelID;
			else
				return levelID + 1;
		}

		public int GetStarsForLevels(params int[] levels)
		{
			int count = 0;
			foreach (int i in levels)
				count += GetPlayerData(i).Stars;
			return count;
		}
	}
}
