/*
 * Drives the main menu's leaderboard dialog in the shared running game, with the global
 * ScoreManager swapped for one that talks to a score server started on a free local port. Tap
 * hands a touch straight to a ClickableLayer and then steps frames until the awaited effect shows.
 * Open builds on Tap: it shows the dialog, waits for the private downloading flag to clear, and
 * reads the private lines list by reflection. ConsoleInput stands in for Console.In, so the
 * dialog's name prompt reads a scripted line. Every global each test changes (manager, player
 * name, console input, level high score) is put back in finally blocks, because the game and its
 * settings are shared across the whole "Game" collection.
 */
using System.Reflection;
using Game.Tests.Play;
using Microsoft.Xna.Framework;
using RunTheShadow_Episode2;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Interface;
using welviZo;
using welviZo.Input;
using welviZo.SceneSystem;
using welviZo.Utils;
using Xunit;

namespace Game.Tests.Leaderboard
{
    // The main menu's Leaderboards dialog in the running game, its ScoreManager pointed at the stand-in.
    [Collection("Game")]
    public class LeaderboardDialogTests
    {
        private readonly GameFixture f;
        public LeaderboardDialogTests(GameFixture fixture) => f = fixture;

        /// <summary>
        /// Reads a private instance field by reflection. If no field has that name, GetField
        /// returns null and the call throws NullReferenceException; a field of another type throws
        /// InvalidCastException.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        // A touch on the layer at (x, y), then frames until the click has done what is awaited.
        private void Tap(ClickableLayer layer, float x, float y, Func<bool> done)
        {
            var t = new Touch();
            t.Initialize(new Vector2(x, y), 7);
            layer.StartTouch(t);
            layer.EndTouch(t);
            // Fails the test if the awaited effect has not appeared within 1200 frames.
            Assert.True(f.RunUntil(done, 1200));
        }

        // Opens the dialog and waits for its download; the rows it then holds.
        private List<string> Open(LeaderboardDialog dialog)
        {
            // The tap goes to the current scene, the main menu, which holds the dialog as a child;
            // waiting on Visible alone is not enough to read rows.
            Tap((ClickableLayer)Director.CurrentScene, 460, 442, () => dialog.Visible);
            // The dialog is already visible while its download runs, so reading lines any earlier
            // could give rows that are empty or stale.
            Assert.True(f.RunUntil(() => !Field<bool>(dialog, "downloading"), 1200));
            // Returns the dialog's own list object as it stands now, not a copy.
            return Field<List<string>>(dialog, "lines");
        }

        // The console the keyboard stand-in reads; Asked once the dialog's input read from it.
        private sealed class ConsoleInput : StringReader
        {
            public bool Asked;
            public ConsoleInput(string typed) : base(typed) { }
            /// <summary>
            /// Asked is set before reading, so it turns true even when the reader is empty and
            /// ReadLine returns null.
            /// </summary>
            public override string ReadLine() { Asked = true; return base.ReadLine(); }
        }

        [Fact]
        public void ChangeNameSendsTheTypedNameSavesItAndReloadsTheBoardAndACancelChangesNothing()
        {
            var port = Scores.FreePort();
            using var server = new ScoreServer.Server(port);
            var m = Scores.Manager(port);
            // Captures the globals this test changes so the finally block can restore them.
            var (saved, name, input) = (gartaZaSettings.Instance.ScoreManager, gartaZaSettings.Instance.PlayerName, Console.In);
            var dialog = Director.CurrentScene.GetChildByName<LeaderboardDialog>("LeaderBoard");
            // The raw text of the local settings file, used to check what was saved and, later,
            // that nothing was saved.
            string Saved() => FileSystem.ReadLocalData(GlobalSettings.LOCAL_SETTINGS_NAME);
            // The player's id; downloads with it return the page around the player's row.
            var me = GlobalSettings.GetWindowsLiveAnonymousID();
            try
            {
                gartaZaSettings.Instance.ScoreManager = m;
                Open(dialog);
                // The trailing newline makes ReadLine return exactly "Night Walker".
                Console.SetIn(new ConsoleInput("Night Walker\n"));
                // Waits until the reloaded board shows the new name as the first row on this new
                // server.
                Tap(dialog, 150, 445, () => Field<List<string>>(dialog, "lines").Any(l => l.StartsWith("1|Night Walker|")));
                Assert.Equal("Night Walker", gartaZaSettings.Instance.PlayerName);
                Assert.Contains("\"PlayerName\": \"Night Walker\"", Saved());
                // Asks the server directly, so this proves the name was sent under the player's
                // id, not only shown in the dialog.
                Assert.StartsWith("1|Night Walker|", Scores.Download(m, 0, me));

                // An empty reader makes ReadLine return null, the cancelled prompt.
                var cancelled = new ConsoleInput("");
                Console.SetIn(cancelled);
                var before = Saved();
                // Waits only until the prompt has been read.
                Tap(dialog, 150, 445, () => cancelled.Asked);
                // The extra 30 frames give any save or reload a chance to happen before the check
                // that nothing changed.
                f.Frames(30);
                // Compares the whole settings file text, so any rewrite with changed content fails
                // the test.
                Assert.Equal(("Night Walker", before), (gartaZaSettings.Instance.PlayerName, Saved()));
                Tap(dialog, 740, 420, () => !dialog.Visible);
            }
            finally
            {
                // Reached with the dialog still open only when an assertion failed partway.
                if (dialog.Visible)
                    dialog.Leave();
                Console.SetIn(input);
                gartaZaSettings.Instance.ScoreManager = saved;
                gartaZaSettings.Instance.PlayerName = name;
            }
        }

        [Fact]
        public void ShowsTheTopListSendsThePlayersScoreFindsThePlayerAndNoRowsWithoutServer()
        {
            var port = Scores.FreePort();
            // Not wrapped in using, because the test disposes it partway through to take the
            // server away; finally disposes it again in case the test failed earlier.
            var server = new ScoreServer.Server(port);
            var m = Scores.Manager(port);
            var saved = gartaZaSettings.Instance.ScoreManager;
            var level = LevelManager.Instance.PlayerData[1];
            var dialog = Director.CurrentScene.GetChildByName<LeaderboardDialog>("LeaderBoard");
            var me = GlobalSettings.GetWindowsLiveAnonymousID();
            try
            {
                // Eleven other entries scoring 100 to 1100, sent directly rather than through the
                // dialog.
                for (int i = 1; i <= 11; i++)
                    Assert.True(Scores.Send(m, "o" + i, "Other " + i, i * 100));
                gartaZaSettings.Instance.ScoreManager = m;
                // The test expects 150 to be the sum the dialog sends, which holds while the other
                // levels' high scores add nothing.
                level.HighScore = 150;

                var top = Open(dialog);
                // Twelve entries exist (eleven others plus the player's 150), but the first page
                // holds ten: Other 11 with 1100 down to Other 2 with 200.
                Assert.Equal(10, top.Count);
                Assert.Equal("1|Other 11|1100|o11", top[0]);
                Assert.Equal("10|Other 2|200|o2", top[9]);

                // The dialog sent the sum of the level high scores under the player's id, the one rows are coloured by.
                Assert.True(SpinWait.SpinUntil(() => Scores.Download(m, 0, me)?.Contains(me) == true, 10000));
                // This tap switches to the page around the player: 150 ranks 11th, above Other 1's
                // 100 in 12th, so two rows remain.
                Tap(dialog, 400, 445, () => Field<List<string>>(dialog, "lines").Count == 2);
                Assert.Equal(new[] { $"11|{gartaZaSettings.Instance.PlayerName}|150|{me}", "12|Other 1|100|o1" },
                    Field<List<string>>(dialog, "lines"));

                Tap(dialog, 740, 420, () => !dialog.Visible);
                server.Dispose();
                // With the server gone, reopening the dialog leaves no rows at all.
                Assert.Empty(Open(dialog));
                Tap(dialog, 740, 420, () => !dialog.Visible);
            }
            finally
            {
                server.Dispose();
                gartaZaSettings.Instance.ScoreManager = saved;
                // Level 1's high score is set back to 0 rather than to a saved value.
                level.HighScore = 0;
            }
        }
    }
}
