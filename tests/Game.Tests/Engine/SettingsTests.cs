/*
 * Checks settings persistence across simulated launches. Each test points Context.FilesDir at a
 * new temporary folder, then runs the startup sequence that loads or creates the settings file,
 * and inspects defaults, saved values and the launch counter.
 */
using Android.Content;
using RunTheShadow_Episode2;
using welviZo;
using Xunit;

namespace Game.Tests.Engine
{
    // Settings live in Context.FilesDir; each test starts a fresh folder, as on a new phone.
    internal static class Launch
    {
        public static string NewFilesDir()
        {
            // Directory.CreateTempSubdirectory makes a new uniquely named folder on each call, so
            // no test sees another test's file.
            Context.FilesDir = Directory.CreateTempSubdirectory("rts-settings").FullName;
            // Returns the path the settings file will have; the file is not created here.
            return Path.Combine(Context.FilesDir, GlobalSettings.LOCAL_SETTINGS_NAME);
        }

        // What StartScreen.LoadContent does with the settings.
        public static gartaZaSettings Start()
        {
            // Initialize has to run first, because Init reads the GameSettings it leaves on
            // Settings.Instance.
            Settings.Instance.Initialize<gartaZaSettings>();
            gartaZaSettings.Init((gartaZaSettings)Settings.Instance.GameSettings);
            Settings.LoadComponentsData();
            return gartaZaSettings.Instance;
        }
    }

    [Collection("Static")]
    public class SettingsTests
    {
        [Fact]
        public void FirstLaunchGivesDefaultsAndWritesTheFile()
        {
            var file = Launch.NewFilesDir();
            var game = Launch.Start();
            Assert.True(Settings.Instance.FirstRun);
            // A first launch counts as launch 0.
            Assert.Equal(0, Settings.Instance.GameLunched);
            Assert.True(Settings.Instance.MusicIsEnabled);
            Assert.Equal(1000, game.CollectedPoints);
            // A new player id is 16 characters long.
            Assert.Equal(16, Settings.Instance.PlayerId.Length);
            // The file has already been written after the first Start.
            Assert.Contains("\"GameLunched\": 0", File.ReadAllText(file));
        }

        [Fact]
        public void LaterLaunchKeepsValuesAndCountsLaunches()
        {
            Launch.NewFilesDir();
            var game = Launch.Start();
            var id = Settings.Instance.PlayerId;
            Settings.Instance.MusicIsEnabled = false;
            game.CollectedPoints = 42;
            // The changed game settings are put back before saving so that they are written.
            Settings.Instance.GameSettings = game;
            Settings.SaveSettings();

            // The second Start reads the file written above: FirstRun is false and the counter is
            // 1.
            game = Launch.Start();
            Assert.False(Settings.Instance.FirstRun);
            Assert.Equal(1, Settings.Instance.GameLunched);
            Assert.False(Settings.Instance.MusicIsEnabled);
            Assert.Equal(42, game.CollectedPoints);
            Assert.Equal(id, Settings.Instance.PlayerId);
            // Each further Start adds one launch.
            Launch.Start();
            Assert.Equal(2, Settings.Instance.GameLunched);
        }

        // An empty file (write cut short) and one that reads as null fall back to the defaults.
        [Theory]
        [InlineData("")]
        [InlineData("null")]
        public void DamagedFileFallsBackToDefaults(string content)
        {
            var file = Launch.NewFilesDir();
            // Written before Start, so the damaged file is what Start reads.
            File.WriteAllText(file, content);
            var game = Launch.Start();
            Assert.True(Settings.Instance.FirstRun);
            Assert.Equal(0, Settings.Instance.GameLunched);
            Assert.Equal(1000, game.CollectedPoints);
            // After the fallback, the defaults are written back over the damaged file.
            Assert.Contains("\"FirstRun\": true", File.ReadAllText(file));
        }
    }
}
