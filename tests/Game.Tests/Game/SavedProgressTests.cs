/*
 * Checks that game progress survives a save and a fresh start. One test saves achievements and
 * statistics and reads them back. The other buys power-ups through PowerUpDialog, which must
 * change points, counts and texts and write them to the settings file. Each test starts in a new
 * settings folder through Launch.
 */
using System.Reflection;
using Game.Tests.Engine;
using Microsoft.Xna.Framework.Graphics;
using RunTheShadow_Episode2;
using RunTheShadow_Episode2.Interface;
using welviZo;
using welviZo.Graphics;
using Xunit;

namespace Game.Tests.Game
{
    [Collection("Static")]
    public class SavedProgressTests
    {
        [Fact]
        public void AchievementsAndStatisticsComeBackOnTheNextLaunch()
        {
            Launch.NewFilesDir();
            var game = Launch.Start();
            // Earns one achievement, one game, three stars and 50 soul points, to compare after
            // reloading.
            game.AchivmentController.EarnAchivment("2Chapter");
            game.StatisticManager.EarnGame();
            game.StatisticManager.EarnStars(3);
            game.StatisticManager.EarnSoulPoint(50);
            // What StartScreen.SaveGame does.
            Settings.SaveComponentsData();
            Settings.Instance.GameSettings = game;
            Settings.SaveSettings();

            var next = Launch.Start();
            // The second Start builds a new settings object, so the values must come from the
            // file.
            Assert.NotSame(game, next);
            Assert.True(next.AchivmentController.Achievements["2Chapter"].IsAchived);
            // An achievement that was not earned stays false after the reload.
            Assert.False(next.AchivmentController.Achievements["1Chapter"].IsAchived);
            Assert.Equal((1, 3, 50), (next.StatisticManager.Games, next.StatisticManager.Stars, next.StatisticManager.SoulPoints));
        }

        // The dialog without its sprites: Buy and its Save/Refresh need only the three texts and the pages.
        private static PowerUpDialog Dialog(out SpriteText points, out SpriteText info)
        {
            // Built without loading content; the dialog's private text fields and pages are set by
            // reflection instead.
            var dialog = new PowerUpDialog("PowerUpDialog");
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            SpriteText Text(string field)
            {
                // Text with no font, enough to set and read Text.
                var text = new SpriteText(field, (SpriteFont)null);
                typeof(PowerUpDialog).GetField(field, flags).SetValue(dialog, text);
                return text;
            }
            points = Text("points");
            info = Text("info");
            Text("stars");
            // A single empty page, so refreshing the store has nothing to list.
            typeof(PowerUpDialog).GetField("pages", flags).SetValue(dialog, new[] { new List<StoreItem>() });
            return dialog;
        }

        [Fact]
        public void BuyingAPowerUpSpendsPointsAndIsRefusedWhenTooFew()
        {
            Launch.NewFilesDir();
            var game = Launch.Start();
            // 150 points is enough for one purchase but not for two.
            game.CollectedPoints = 150;
            var dialog = Dialog(out var points, out var info);
            var trap = game.PowerUpManager.AudioTrap;

            // First buy: 150 - 100 leaves 50 points, the trap count is 2, the points text reads 50
            // and the info text is empty.
            dialog.Buy(trap);
            Assert.Equal((50, 2, "50", ""), (game.CollectedPoints, trap.Count, points.Text, info.Text));
            // The second buy, with only 50 points, is refused: only the info message changes.
            dialog.Buy(trap);
            Assert.Equal((50, 2, "Not enough soul points"), (game.CollectedPoints, trap.Count, info.Text));

            // The purchase was saved.
            Settings.LoadSettings<gartaZaSettings>();
            var saved = (gartaZaSettings)Settings.Instance.GameSettings;
            Assert.Equal((50, 2), (saved.CollectedPoints, saved.PowerUpManager.AudioTrap.Count));
        }
    }
}
