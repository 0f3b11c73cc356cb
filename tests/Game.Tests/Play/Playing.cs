/*
 * Extension helpers that play the shared game through the engine's singletons: taps and Back
 * presses followed by fixed frame counts, focus loss through the framework's deactivation hook,
 * and waits that fail the test on timeout. On top of these they open a level from its level menu,
 * force a win with a chosen score, reload saved progress as a fresh launch would, and return to
 * the main menu. The helpers hold no state of their own, so each call acts on whatever scene and
 * settings the previous call left.
 */
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using RunTheShadow_Episode2;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Game.AStar;
using RunTheShadow_Episode2.Interface;
using welviZo;
using welviZo.SceneSystem.Menu;
using Xunit;

namespace Game.Tests.Play
{
    // Plays the shared game: taps go into MonoGame's touch panel as the TouchScreen stand-in feeds it.
    internal static class Playing
    {
        public static GameWorld World => GameWorld.Instance;

        public static gartaZaSettings G => gartaZaSettings.Instance;

        public static T Dialog<T>() => World.Children.OfType<T>().Single();

        /// <summary>
        /// Public and non-public instance members, for the reflection lookups below.
        /// </summary>
        public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        // The level's path grid, which the model keeps to itself.
        public static AStarManager Grid => (AStarManager)typeof(Model).GetField("AStarManager", Any).GetValue(ModelUI.Instance);

        /// <summary>
        /// The touch is held for 2 frames, then 40 frames run after the release so the tapped
        /// button's scene change or dialog can settle.
        /// </summary>
        public static void Tap(this GameFixture f, float x, float y)
        {
            f.Touch(TouchLocationState.Pressed, new Vector2(x, y));
            f.Frames(2);
            f.Touch(TouchLocationState.Released, new Vector2(x, y));
            f.Frames(40);
        }

        public static void Back(this GameFixture f)
        {
            Director.OnBackPressed();
            f.Frames(40);
        }

        // What the host does when the window loses focus.
        public static void LoseFocus(this GameFixture f) => typeof(Microsoft.Xna.Framework.Game).GetMethod("OnDeactivated", Any)
            .Invoke(f.Game, new object[] { f.Game, EventArgs.Empty });

        /// <summary>
        /// Uses the fixture's default frame limit and turns a timeout into a failed assertion.
        /// </summary>
        public static void Until(this GameFixture f, Func<bool> condition) => Assert.True(f.RunUntil(condition));

        /// <summary>
        /// Waits until the current scene is of type T and enabled.
        /// </summary>
        public static void Shows<T>(this GameFixture f) where T : Menu =>
            f.Until(() => Director.CurrentScene is T && Director.CurrentScene.Enabled);

        /// <summary>
        /// ToList copies the open dialogs first, so Leave is never called while Children is being
        /// enumerated.
        /// </summary>
        private static void CloseDialogs() => World.Children.OfType<Dialog>().Where(d => d.Enabled).ToList().ForEach(d => d.Leave());

        // As the level's button in its chapter's level menu.
        public static void PlayLevel(this GameFixture f, int level)
        {
            // Open dialogs are closed first; Dispose in PlayLevel shows that a scene cannot leave
            // while a dialog is open.
            CloseDialogs();
            G.CurrentChapter = (level - 1) / 10 + 1;
            // Gives the level's place in its chapter: level 49 is in chapter 5 at index (48 % 10)
            // + 1 = 9.
            Director.GetScene<LevelMenu>("LevelMenu").PlayLevel((level - 1) % 10 + 1);
            // The level counts as started only once the world is enabled, its transition is idle
            // and it is in Play.
            f.Until(() => Director.CurrentScene == World && World.Enabled && World.TransitionState == TransitionState.Idle && World.State == GameState.Play);
        }

        // The hero reaches the exit: this score, no stars, no time points (600 s).
        public static void Win(this GameFixture f, int score)
        {
            var model = ModelUI.Instance;
            (model.CurrentScore, model.CollectedStars, model.LevelTime) = (score, 0, TimeSpan.FromSeconds(600));
            // Moving the hero onto the exit's centroid triggers the win on the next update.
            model.Player.Position = model.CurrentLevel.Exit.GetCentroid();
            f.Until(() => Dialog<WinDialog>().Visible);
        }

        // A new start: what StartScreen.LoadContent reads.
        public static void Restart()
        {
            // The order here follows the comment above: level data first, then settings, then the
            // gartaZaSettings instance built from them, then component data.
            LevelManager.Instance.Initialize();
            Settings.Instance.Initialize<gartaZaSettings>();
            gartaZaSettings.Init((gartaZaSettings)Settings.Instance.GameSettings);
            Settings.LoadComponentsData();
        }

        public static void ToMainMenu(this GameFixture f)
        {
            CloseDialogs();
            // The world is set back to Initialize, and the main menu runs only when it is not
            // already current.
            World.State = GameState.Initialize;
            if (!(Director.CurrentScene is MainMenu))
                Director.RunTheScene("MainMenu");
            f.Shows<MainMenu>();
        }
    }
}
