/*
 * Clicks through the store, the ad banner, the main menu links, the review prompt and the power-up
 * store in the running game, and checks what reaches the Stubs objects, the activity's started
 * intents and the settings. Taps go straight to a layer's StartTouch and EndTouch rather than
 * through the touch panel. Go runs a scene by name and waits for its transition to go idle.
 * StartLevel and Pause bring level 1 to its pause dialog. Several tests set the shared settings
 * they changed again before returning, and Ask sets them directly to test the review rules.
 */
using Microsoft.Xna.Framework;
using Newtonsoft.Json.Linq;
using RunTheShadow_Episode2;
using RunTheShadow_Episode2.Dialogs;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Interface;
using Game.Tests.Play;
using welviZo;
using welviZo.Input;
using welviZo.SceneSystem;
using welviZo.SceneSystem.Menu;
using welviZo.Utils;
using Xunit;

namespace Game.Tests.Store
{
    /// <summary>Store, ads, links, review prompt and power-up store, clicked in the running game.</summary>
    [Collection("Game")]
    public class StoreTests
    {
        private readonly GameFixture f;
        private static gartaZaSettings S => gartaZaSettings.Instance;

        public StoreTests(GameFixture fixture) => f = fixture;

        private void Tap(ClickableLayer layer, float x, float y)
        {
            // Start and end at one point make a tap with no movement; 25 frames then let its
            // result play out.
            var touch = new Touch();
            touch.Initialize(new Vector2(x, y), 7);
            layer.StartTouch(touch);
            layer.EndTouch(touch);
            f.Frames(25);
        }

        private T Go<T>(string name) where T : Menu
        {
            Director.RunTheScene(name);
            // On timeout the message gives the current scene's name and transition state.
            Assert.True(f.RunUntil(() => Director.CurrentScene is T m && m.Name == name && m.TransitionState == TransitionState.Idle),
                Director.CurrentScene?.Name + " " + (Director.CurrentScene as Menu)?.TransitionState);
            return (T)Director.CurrentScene;
        }

        private GameWorld StartLevel()
        {
            // CurrentLevel is set to 1 first, then CurrentChapter takes the same value.
            S.CurrentChapter = S.CurrentLevel = 1;
            S.TutoriaShowed = true;
            Go<ChapterMenu>("ChapterMenu");
            Tap(Go<Menu>("LevelMenu"), 135, 220);
            // The tapped level button must lead to the world in Play.
            Assert.True(f.RunUntil(() => Director.CurrentScene == GameWorld.Instance && GameWorld.Instance.State == GameState.Play));
            // Level 1 opens its help note; Back closes it.
            GameWorld.Instance.DialogActive?.OnBackPressed();
            f.Frames(5);
            return GameWorld.Instance;
        }

        private Dialog Pause(GameWorld world)
        {
            // Back from the world opens the pause dialog; 90 frames let it show before the visible
            // one is picked.
            world.OnBackPressed();
            f.Frames(90);
            return world.Children.OfType<PauseDialog>().Single(d => d.Visible);
        }

        [Fact]
        public void FullGameIsNotBoughtUnlessTheStoreAnswersPaid()
        {
            S.ExtraChapterPurchased = S.AdsFree = S.PowerUpManager.ExtraLevels.Used = false;
            // The recorded purchase ids are cleared, so the assert below counts only this test's
            // taps.
            Stubs.Store.Purchases.Clear();
            var menu = Go<MainMenu>("MainMenu");
            var fullGame = menu.GetChildsByType<Button>().Single(b => b.Caption == "Buy Full Game");
            // The main menu's full-game tap also requests the purchase, which makes the first of
            // the two recorded ids.
            Tap(menu, 300, 442);
            var chapters = Go<ChapterMenu>("ChapterMenu");
            Tap(chapters, 400, 390);
            var dialog = chapters.GetChildByName<Dialog>("BuyGame");
            Assert.True(dialog.Visible);
            Tap(dialog, 400, 425);
            Assert.Equal(new[] { "FULL_GAME", "FULL_GAME" }, Stubs.Store.Purchases);
            // An unpaid answer changes no purchase flag and leaves the dialog open and the button
            // clickable.
            Assert.False(S.ExtraChapterPurchased || S.AdsFree || S.PowerUpManager.ExtraLevels.Used);
            Assert.True(dialog.Visible);
            Assert.Equal(ButtonStatus.Normal, fullGame.State);
            Stubs.Store.Paid = true;
            try
            {
                Tap(dialog, 400, 425);
                // A paid answer sets all three flags, closes the dialog and grays the full-game
                // button.
                Assert.True(S.ExtraChapterPurchased && S.AdsFree && S.PowerUpManager.ExtraLevels.Used);
                Assert.False(dialog.Visible);
                Assert.Equal(ButtonStatus.NonClickableGray, fullGame.State);
            }
            finally
            {
                Stubs.Store.Paid = false;
                S.AdsFree = S.PowerUpManager.ExtraLevels.Used = false;
                // Leaves the extra chapter bought with ads and extra levels off, and saves that to
                // the settings file.
                S.ExtraChapterPurchased = true;
                Settings.SaveSettings();
                Go<MainMenu>("MainMenu");
            }
        }

        [Fact]
        public void TheBannerShowsInMenusAndPlayAndHidesForDialogsUnlessAdsFree()
        {
            Go<ChapterMenu>("ChapterMenu");
            Go<MainMenu>("MainMenu");
            Assert.True(Stubs.AdBanner.Shown);
            var world = StartLevel();
            Assert.True(Stubs.AdBanner.Shown);
            var pause = Pause(world);
            // The banner hides while the pause dialog is open and returns once the tap resumes
            // play.
            Assert.False(Stubs.AdBanner.Shown);
            Tap(pause, 400, 400);
            f.Frames(60);
            Assert.True(Stubs.AdBanner.Shown && world.State == GameState.Play);
            world.State = GameState.GameOver;
            f.Frames(2);
            Assert.False(Stubs.AdBanner.Shown);
            // Menu state first, then Leave, because a scene cannot leave under an open lost
            // dialog.
            world.State = GameState.Menu;
            world.DialogActive.Leave();
            S.AdsFree = true;
            Go<MainMenu>("MainMenu");
            // Ad-free hides the banner in the menus too.
            Assert.False(Stubs.AdBanner.Shown);
            S.AdsFree = false;
        }

        [Fact]
        public void PlusBuysACountWithPointsAndTheSettingsFileKeepsThem()
        {
            var world = StartLevel();
            // The tap opens the power-up store, which the wait below checks.
            Tap(Pause(world), 675, 445);
            var store = world.powerUpDialog;
            Assert.True(f.RunUntil(() => store.Visible));
            var trap = S.PowerUpManager.AudioTrap;
            // The tuple sets the points to 500 and records it along with the trap's count.
            var (points, count) = (S.CollectedPoints = 500, trap.Count);
            Tap(store, 230, 210);
            // One purchase costs the trap's Cost and adds one: with a cost of c, 500 becomes 500 -
            // c.
            Assert.Equal((points - trap.Cost, count + 1), (S.CollectedPoints, trap.Count));
            // The purchase is written to the local settings file right away, so the file shows the
            // new points and count.
            var saved = JObject.Parse(FileSystem.ReadLocalData(GlobalSettings.LOCAL_SETTINGS_NAME))["GameSettings"];
            Assert.Equal(points - trap.Cost, (int)saved["CollectedPoints"]);
            Assert.Equal(count + 1, (int)saved["PowerUpManager"]["AudioTrap"]["Count"]);
            Tap(store, 400, 425);
            world.State = GameState.Menu;
            Go<MainMenu>("MainMenu");
        }

        [Fact]
        public void MainMenuLinksStartTheirIntents()
        {
            // Creates the activity when none is current, so the intents can be recorded.
            var activity = RunTheShadowAE.Activity1.Current ??= new RunTheShadowAE.Activity1();
            activity.StartedIntents.Clear();
            var menu = Go<MainMenu>("MainMenu");
            foreach (var (x, y) in new[] { (110, 430), (750, 340), (750, 250), (110, 360) })
                Tap(menu, x, y);
            // The intents must come in the order of the four taps.
            Assert.Equal(new[]
            {
                "android.intent.action.VIEW amzn://apps/android?p=com.studio.runtheshadow2 [NewTask]",
                "android.intent.action.VIEW https://www.facebook.com/ExampleStudioGames",
                "android.intent.action.VIEW https://twitter.com/ExampleStudioGames",
                "android.intent.action.VIEW http://studio.example/"
            }, activity.StartedIntents.Select(i => i.ToString()));
            // Cleared so the review tests start from not reviewed.
            S.CheckReview = false;
        }

        [Fact]
        public void TheReviewPromptOpensOverTheShownMenuAndRates()
        {
            var activity = RunTheShadowAE.Activity1.Current ??= new RunTheShadowAE.Activity1();
            activity.StartedIntents.Clear();
            var launched = Settings.Instance.GameLunched;
            (Settings.Instance.GameLunched, S.CheckReview, ReviewHelper.Instance.AlreadyAsked) = (9, false, false);
            Go<ChapterMenu>("ChapterMenu");
            // Running the main menu again from the chapter menu shows it anew, so it opens the
            // review prompt.
            Director.RunTheScene("MainMenu");
            var menu = Director.GetScene<MainMenu>("MainMenu");
            var dialog = menu.GetChildByName<Dialog>("ReviewDialog");
            Assert.True(f.RunUntil(() => dialog.Visible && menu.TransitionState == TransitionState.Idle));
            // Rating marks the review as done and starts exactly one intent, with the store
            // address.
            Tap(dialog, 600, 350);
            Assert.True(S.CheckReview);
            Assert.Equal("amzn://apps/android?p=com.studio.runtheshadow2", activity.StartedIntents.Single().Data.ToString());
            Tap(dialog, 200, 360);
            Assert.False(dialog.Visible);
            (Settings.Instance.GameLunched, S.CheckReview) = (launched, false);
        }

        private static ReviewState Ask(int launch, bool reviewed, int level, bool followed = false, bool tweeted = false)
        {
            (Settings.Instance.GameLunched, S.CheckReview, S.CurrentLevel, S.CheckFacebook, S.CheckTwitter) = (launch, reviewed, level, followed, tweeted);
            var helper = new ReviewHelper();
            // A fresh helper reads the values just set; when it cannot show a dialog, the result
            // is None.
            return helper.CanShowDialog() ? helper.State : ReviewState.None;
        }

        [Fact]
        public void ReviewRulesAtTheirEdges()
        {
            var (launched, level) = (Settings.Instance.GameLunched, S.CurrentLevel);
            // Launch 9 asks for a review and launch 6 does not. Once reviewed, level 15 shows
            // nothing and level 16 shows the Facebook prompt. At level 26 with that followed, the
            // Twitter prompt shows, and with both done nothing does.
            Assert.Equal(ReviewState.Review, Ask(9, false, 1));
            Assert.Equal(ReviewState.None, Ask(6, false, 1));
            Assert.Equal(ReviewState.None, Ask(10, true, 15));
            Assert.Equal(ReviewState.Facebook, Ask(10, true, 16));
            Assert.Equal(ReviewState.Twitter, Ask(10, true, 26, true));
            Assert.Equal(ReviewState.None, Ask(10, true, 26, true, true));
            (Settings.Instance.GameLunched, S.CheckReview, S.CurrentLevel, S.CheckFacebook, S.CheckTwitter) = (launched, false, level, false, false);
        }
    }
}
