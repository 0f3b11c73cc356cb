/*
 * Records which achievements have been earned and stores that set through the ISettings Load/Save
 * pair; StatisticManager keeps running totals. The controller creates one achievement per entry in
 * GameVariables.Chapters. Load marks earned the ids it finds under the "Achivments" key, and Save
 * writes the earned ids back under that key, so the key and the id format must stay the same on
 * both sides.
 */
using System.Collections.Generic;
using System.Linq;
using welviZo.Utils;
using RunTheShadow_Episode2.welvizo.Intarface;

namespace RunTheShadow_Episode2.Game.Achivments
{
    public class Achievement
    {
        public string Name;
        public string Description;
        public bool IsAchived;
    }

    /// <summary>
    /// The achievements in the order of the rows of the "interface/achivments" sheet; which ones
    /// are earned is kept in Settings.CompontentData.
    /// </summary>
    public class AchivmentController : ISettings
    {
        private const string DataKey = "Achivments";

        public Dictionary<string, Achievement> Achievements = new Dictionary<string, Achievement>();

        public AchivmentController()
        {
            for (var chapter = 1; chapter <= GameVariables.Chapters.Length; chapter++)
            {
                // The key is the chapter number followed by "Chapter": with three chapters they
                // are 1Chapter, 2Chapter and 3Chapter.
                Achievements.Add(chapter + "Chapter", new Achievement
                {
                    Name = "Chapter " + chapter,
                    Description = "All 30 stars of chapter " + chapter
                });
            }
        }

        public void EarnAchivment(string id)
        {
            // An unknown id throws KeyNotFoundException; Load checks ContainsKey before it calls
            // this.
            Achievements[id].IsAchived = true;
        }

        public void Load(Dictionary<string, object> data)
        {
            object earned;
            // If the key is absent, the current flags stay as they are.
            if (!data.TryGetValue(DataKey, out earned))
                return;
            // Serializes the stored value and reads it back as List<string>; ids that have no
            // matching achievement are skipped instead of throwing.
            foreach (var id in FileSystem.JsonDeserializer<List<string>>(FileSystem.JsonSerializer(earned)))
            {
                if (Achievements.ContainsKey(id))
                    EarnAchivment(id);
            }
        }

        public void Save(Dictionary<string, object> data)
        {
            // Only earned ids are written, and this overwrites whatever the key held before.
            data[DataKey] = Achievements.Where(s => s.Value.IsAchived).Select(s => s.Key).ToList();
        }
    }

    /// <summary>
    /// Totals over all games; saved with gartaZaSettings.
    /// </summary>
    public class StatisticManager
    {
        public int Games;
        public int Stars;
        public int SoulPoints;

        public void EarnGame()
        {
            Games++;
        }

        public void EarnStars(int stars)
        {
            Stars += stars;
        }

        public void EarnSoulPoint(int points)
        {
            SoulPoints += points;
        }
    }
}
