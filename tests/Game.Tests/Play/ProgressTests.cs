/*
 * Checks that progress made in levels carries over: a chapter's last win unlocks the next
 * chapter's first level and an achievement, the menus show the stars earned, and stars, statistics
 * and unlocks survive a reload by Restart. The other two tests check the resume mark. Focus lost
 * inside a level saves its state, so the next start reopens it paused in the same place. Leaving
 * for the main menu and exiting the game drops the mark. The tests write straight into
 * LevelManager's player data and the settings, and drive the game through the Playing helpers.
 */
using Microsoft.Xna.Framework;
using ProjectAttack.Abstracts;
using RunTheShadow_Episode2;
using RunTheShadow_Episode2.Dialogs;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Interface;
using welviZo;
using welviZo.Graphics;
using welviZo.SceneSystem.Menu;
using Xunit;
using static Game.Tests.Play.Playing;

namespace Game.Tests.Play
{
    [Collection("Game")]
    public class ProgressTests
    {
        private readonly GameFixture f;

        public ProgressTests(GameFixture fixture) => f = fixture;

        private static Button LevelButton(int tag) =>
            Director.GetScene<LevelMenu>("LevelMenu").Children.OfType<Button>().Single(b => (int)b.Tag == tag);

        [Fact]
        public void ChapterEndsAndTheLastLevelUnlockAndProgressSurvivesARestart()
        {
            var levels = LevelManager.Instance.PlayerData;
            // Levels 1 to 10 are unlocked, with three stars on each of 1 to 9 and none on 10, so
            // the win below decides the last three.
            for (var i = 1; i <= 10; i++)
                (levels[i].Enabled, levels[i].Stars) = (true, i < 10 ? 3 : 0);
            f.PlayLevel(10);
            // Scores is indexed from zero by level, so [9] is level 10; one point over its third
            // threshold gives three stars.
            f.Win(GameVariables.Scores[9][2] + 1); // 3 stars: 30 of 30 in chapter one
            // The win on level 10 unlocks level 11 only and moves the current chapter to two.
            Assert.Equal((true, false, 2), (levels[11].Enabled, levels[12].Enabled, G.CurrentChapter));
            Assert.True(G.AchivmentController.Achievements["1Chapter"].IsAchived);
            f.Tap(540, 420); // menu
            Director.RunTheScene("ChapterMenu");
            f.Shows<ChapterMenu>();
            f.Tap(400, 220); // chapter two
            f.Shows<LevelMenu>();
            // In chapter two, the first button is playable with white text and the second is still
            // locked and grayed.
            Assert.Equal((ButtonStatus.Normal, ButtonStatus.NonClickableGray, Color.White), (LevelButton(1).State, LevelButton(2).State, LevelButton(1).Text.Color));
            f.Back();
            f.Shows<ChapterMenu>();
            f.Tap(160, 220); // chapter one
            f.Shows<LevelMenu>();
            // Level 10's button now shows three stars.
            Assert.Equal("levelmenu/3star", LevelButton(10).Name);

            for (var i = 11; i <= 49; i++)
                levels[i].Enabled = true;
            f.PlayLevel(49);
            // One point over level 49's first threshold gives the single star checked after the
            // restart.
            f.Win(GameVariables.Scores[48][0] + 1);
            f.Back(); // the win dialog's back leads to the main menu
            Director.RunTheScene("ChapterMenu");
            f.Shows<ChapterMenu>();
            var chapters = Director.CurrentScene.Children.OfType<Button>().Where(b => b.Name.StartsWith("packmenu/chapter")).ToList();
            // Five of the chapter buttons are playable with levels up to 50 unlocked.
            Assert.Equal(5, chapters.Count(b => b.State == ButtonStatus.Normal));
            Assert.Equal("30 / 30 stars.", chapters[0].GetChildByName<SpriteText>("ChapterOne").Text);
            G.CurrentChapter = 4;
            // 40 is the last level of chapter four, so moving on gives level 41 and chapter five.
            Assert.Equal((41, 5), (LevelManager.Instance.MoveToNextLevel(40), G.CurrentChapter));

            // Taken before the reload, so the values read after Restart must come from saved data.
            var (games, stars) = (G.StatisticManager.Games, G.CollectedStars);
            Restart();
            levels = LevelManager.Instance.PlayerData;
            // Level 50 is unlocked by the win on 49.
            Assert.Equal((3, 1, true, games, stars, true), (levels[10].Stars, levels[49].Stars, levels[50].Enabled,
                G.StatisticManager.Games, G.CollectedStars, G.AchivmentController.Achievements["1Chapter"].IsAchived));
            f.Back();
            f.Shows<MainMenu>();
        }

        [Fact]
        public void ALevelLeftByFocusLossOpensWhereItWasOnTheNextStart()
        {
            f.PlayLevel(18);
            var model = ModelUI.Instance;
            // Ten values in a fixed order: player, patrolling guard and movable box positions,
            // then score, stars, bonuses left, and level time in seconds at index 9.
            float[] State()
            {
                // The patrolling guard is the one enemy whose path has more than one point.
                var (guard, box) = (model.GetAllRecursiveChildren<BaseEnemy>().Single(e => e.EnemyData.PathData.Count > 1), Box());
                return new[] { model.Player.Position.X, model.Player.Position.Y, guard.Position.X, guard.Position.Y, box.Position.X, box.Position.Y,
                    model.CurrentScore, model.CollectedStars, model.Children.OfType<Bonus>().Count(), (float)model.LevelTime.TotalSeconds };
            }
            Obstacle Box() => model.GetAllRecursiveChildren<Obstacle>().Single(o => o.Movable);
            f.Frames(90); // the guard walks
            // Placing the hero on the first bonus collects it on a later update.
            model.Player.Position = model.Children.OfType<Bonus>().First().Position;
            f.Until(() => model.CollectedStars == 1); // the hero took a star
            // The box is moved 64 units up so its new place can be checked in the path grid after
            // the reload.
            Box().Position += new Vector2(0, -64);
            f.Frames(10);
            var saved = State();
            // Losing focus inside a level saves its state and sets RunOnGamePage.
            f.LoseFocus();

            Restart();
            Assert.True(G.RunOnGamePage);
            f.Game.StartScreen.LoadGame(); // GameControl.LoadContent; its Update then decides
            f.Game.StartScreen.GameIsInitalized = false;
            // The saved level reopens in Pause with the pause dialog shown.
            f.Until(() => Dialog<PauseDialog>().Visible && World.State == GameState.Pause && World.TransitionState == TransitionState.Idle);
            // Each of the ten values must match to within 0.01.
            Assert.All(saved.Zip(State()), v => Assert.Equal(v.First, v.Second, 0.01));
            var grid = Grid.PathGrid;
            Assert.Equal((true, false), (grid[25, 16].IsWall, grid[25, 24].IsWall)); // the box's cells moved with it
            // The mark is cleared once the level has reopened.
            Assert.False(G.RunOnGamePage);
            f.Frames(60);
            f.Tap(400, 400); // resume
            // Level time rising past the saved value shows that the clock runs again after resume.
            f.Until(() => World.State == GameState.Play && State()[9] > saved[9]);

            f.LoseFocus();
            f.ToMainMenu();
            f.LoseFocus(); // away from a level the earlier mark is dropped
            Restart();
            Assert.False(G.RunOnGamePage);
        }

        [Fact]
        public void ALevelLeftForTheMenuIsNotResumedOnceTheGameExits()
        {
            f.PlayLevel(2);
            // PlayLevel leaves the world in Play, where focus loss sets the resume mark.
            f.LoseFocus(); // the level is marked for resume
            f.ToMainMenu();
            try
            {
                Director.OnBackPressed(); // back on the main menu exits the game
                f.Frames(1);
            }
            finally
            {
                // Reset in finally so the game does not stay set to exit for the tests that
                // follow.
                Director.ExitGame = false;
            }
            Restart();
            // Exiting from the main menu dropped the mark set by the earlier focus loss.
            Assert.False(G.RunOnGamePage);
        }
    }
}
