/*
 * Plays levels in the shared running game through the fixture and checks each in-level dialog:
 * win, game over, pause with its store, tutorial and help, and Back at the main menu. Each test
 * sets up and checks through global singletons (LevelManager, World.State, ModelUI, the settings)
 * and then taps screen points or presses Back, stepping frames until the awaited state holds.
 * Tests end at a menu, and the tutorial test sets its flag back, so the next test starts from a
 * known place in the one game they all share.
 */
using Microsoft.Xna.Framework;
using RunTheShadow_Episode2;
using RunTheShadow_Episode2.Dialogs;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Interface;
using welviZo;
using Xunit;
using static Game.Tests.Play.Playing;

namespace Game.Tests.Play
{
    [Collection("Game")]
    public class DialogTests
    {
        private readonly GameFixture f;

        public DialogTests(GameFixture fixture) => f = fixture;

        [Fact]
        public void WinDialogGivesStarsByTheThresholdsKeepsTheBestAndLeadsOn()
        {
            // Level 5's save data and the fifth entry of GameVariables.Scores, whose first two
            // values are used below as star thresholds.
            var (level, settings, scores) = (LevelManager.Instance.PlayerData[5], G, GameVariables.Scores[4]);
            (level.Stars, level.HighScore, level.LevelStars) = (0, 0, 0);
            var (games, points) = (settings.StatisticManager.Games, settings.CollectedPoints);
            f.PlayLevel(5);
            // Scoring one above the second threshold gives 2 stars, sets the high score and
            // unlocks level 6.
            f.Win(scores[1] + 1);
            var dialog = Dialog<WinDialog>();
            Assert.Equal((scores[1] + 1, 2, scores[1] + 1, true), (dialog.TotalPoint, level.Stars, level.HighScore, LevelManager.Instance.PlayerData[6].Enabled));
            // Collected points grow by the score divided by 100 with integer division; for
            // example, 2501 adds 25.
            Assert.Equal((games + 1, points + (scores[1] + 1) / 100), (settings.StatisticManager.Games, settings.CollectedPoints));
            // Recorded to show that the weaker second win leaves soul points unchanged.
            var souls = settings.StatisticManager.SoulPoints;
            f.Tap(640, 420); // retry
            // The score back at 1000 shows the level has restarted.
            f.Until(() => World.State == GameState.Play && !dialog.Visible && ModelUI.Instance.CurrentScore == 1000);
            f.Win(scores[0] + 1);
            // The dialog shows the new, lower total, but stars and high score keep the first,
            // better result.
            Assert.Equal((scores[0] + 1, 2, scores[1] + 1, souls), (dialog.TotalPoint, level.Stars, level.HighScore, settings.StatisticManager.SoulPoints));
            f.Tap(740, 420); // next
            f.Until(() => settings.CurrentLevel == 6 && World.State == GameState.Play && !dialog.Visible);
            f.ToMainMenu();
        }

        [Fact]
        public void GameOverDialogRetriesAndLeavesToTheMainMenu()
        {
            f.PlayLevel(5);
            var dialog = Dialog<GameOverDialog>();
            // The score is zeroed before game over is forced.
            ModelUI.Instance.CurrentScore = 0;
            World.State = GameState.GameOver; // what the level sets when a guard catches the hero
            f.Until(() => dialog.Visible);
            f.Tap(336, 380); // retry
            f.Until(() => World.State == GameState.Play && !dialog.Visible && ModelUI.Instance.CurrentScore == 1000);
            World.State = GameState.GameOver;
            f.Until(() => dialog.Visible);
            f.Tap(464, 380); // menu
            f.Shows<MainMenu>();
            // Leaving to the menu resets the game state to Initialize.
            Assert.Equal(GameState.Initialize, World.State);
        }

        [Fact]
        public void PauseDialogResumesTogglesSoundOpensTheStoreAndLeavesToTheChapters()
        {
            f.PlayLevel(5);
            var (pause, store) = (Dialog<PauseDialog>(), Dialog<PowerUpDialog>());
            (bool, bool) Sound() => (Settings.Instance.SoundFxEnabled, Settings.Instance.MusicIsEnabled);
            void Pause()
            {
                f.Back(); // Escape
                f.Until(() => World.State == GameState.Pause && pause.Visible);
                f.Frames(60);
            }
            Pause();
            var sound = Sound();
            f.Tap(520, 400);
            // Only checks that at least one of the two sound settings changed.
            Assert.NotEqual(sound, Sound());
            f.Tap(400, 400); // resume
            f.Until(() => World.State == GameState.Play && !pause.Visible);
            Pause();
            f.Tap(675, 445); // power ups
            // The store replaces the pause dialog while the game state is Resume.
            f.Until(() => store.Visible && !pause.Visible && World.State == GameState.Resume);
            f.Back();
            // Back from the store returns straight to play, not to the pause dialog.
            f.Until(() => !store.Visible && World.State == GameState.Play);
            Pause();
            f.Back(); // closes the dialog
            f.Until(() => World.State == GameState.Play && !pause.Visible);
            Pause();
            f.Tap(280, 400); // menu
            // The pause menu button leads to the chapter menu, and Back from there leads to the
            // main menu.
            f.Shows<ChapterMenu>();
            f.Back();
            f.Shows<MainMenu>();
        }

        [Fact]
        public void TutorialHoldsAFirstPlayUntilATapAndTheHelpNoteShowsWhenItDoesNot()
        {
            // With this flag false, the first play of level 1 opens the tutorial.
            G.TutoriaShowed = false;
            f.PlayLevel(1);
            var (tutorial, model) = (Dialog<TutorialDialog>(), ModelUI.Instance);
            var (start, time) = (model.Player.Position, model.LevelTime);
            Assert.True(tutorial.Visible);
            f.Frames(120); // the sample path is drawn over the held level
            // For 120 frames neither the player's position nor the level time changes, so the
            // level is held while the tutorial shows.
            Assert.Equal((start, time), (model.Player.Position, model.LevelTime));
            f.Tap(600, 100);
            f.Until(() => !tutorial.Visible);
            f.Frames(60);
            // After the tap, the level time runs while the player stays within 1 unit of the
            // start.
            Assert.True((model.Player.Position - start).Length() < 1 && model.LevelTime > time);

            // With the flag true, the help note appears instead of the tutorial.
            G.TutoriaShowed = true;
            f.PlayLevel(1);
            var help = Dialog<HelpDialog>();
            f.Until(() => help.Visible);
            f.Frames(60);
            f.Tap(400, 300);
            f.Until(() => !help.Visible);
            G.TutoriaShowed = false;
            f.ToMainMenu();
        }

        [Fact]
        public void BackAtTheMainMenuLeavesTheGame()
        {
            f.ToMainMenu();
            // MonoGame's private flag that records a requested exit.
            var shouldExit = typeof(Microsoft.Xna.Framework.Game).GetField("_shouldExit", Any);
            try
            {
                Director.OnBackPressed(); // then the next frame's update
                // GameControl's Update is called directly with an empty GameTime, so the exit
                // request can be read from _shouldExit afterwards.
                typeof(GameControl).GetMethod("Update", Any).Invoke(f.Game, new object[] { new GameTime() });
                Assert.True((bool)shouldExit.GetValue(f.Game));
            }
            finally
            {
                // Both flags are cleared so the shared game keeps running for later tests.
                Director.ExitGame = false;
                shouldExit.SetValue(f.Game, false);
            }
        }
    }
}
