/*
 * Starts a chosen level through the settings and the director, then plays it with one finger whose
 * last position is kept, so Press, Move and Lift act as one continuous gesture. Each finger event
 * is fed to the fixture and followed by a frame, so the game sees it on its next update. Until
 * pumps frames through the fixture until a condition holds or 900 frames pass.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using ProjectAttack.Abstracts;
using RunTheShadow_Episode2;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Game.AStar;
using RunTheShadow_Episode2.Game.Managers;
using welviZo;
using Xunit;

namespace Game.Tests.Play
{
    /// <summary>A level started as LevelMenu starts it (tutorial off), played with one finger fed to the
    /// window's touch panel as the touch screen feeds it; Dispose goes back to the main menu.</summary>
    public sealed class PlayLevel : IDisposable
    {
        private readonly GameFixture f;
        /// <summary>
        /// Read in the field initializer, before the constructor forces the flag on, so Dispose can
        /// put back the value the settings had.
        /// </summary>
        private readonly bool tutorial = gartaZaSettings.Instance.TutoriaShowed;
        /// <summary>
        /// Starts at Vector2.Zero, so Move is only meaningful after a Press has placed the finger.
        /// </summary>
        private Vector2 finger;
        public readonly ModelUI Model = ModelUI.Instance;

        public PlayLevel(GameFixture fixture, int level)
        {
            f = fixture;
            // Ten levels per chapter: level 21 gives (20 / 10) + 1 = 3, and level 10 gives 9 / 10
            // + 1 = 1.
            gartaZaSettings.Instance.CurrentChapter = (level - 1) / 10 + 1;
            gartaZaSettings.Instance.CurrentLevel = level;
            // With the tutorial marked as shown, no tutorial dialog opens, which the wait below
            // needs because it requires DialogActive to be null.
            gartaZaSettings.Instance.TutoriaShowed = true;
            GameWorld.Instance.State = GameState.Initialize;
            Director.RunTheScene("GameWorld");
            Assert.True(Until(() => Director.CurrentScene == GameWorld.Instance && GameWorld.Instance.Enabled && GameWorld.Instance.DialogActive == null));
        }

        public Player Player => Model.Player;

        /// <summary>
        /// Enemy index 0 of the level's EnemyManager; this fails if the level has no enemies.
        /// </summary>
        public BaseEnemy Guard => Child<EnemyManager>().Enemies[0];

        public AStarManager Grid => Playing.Grid;

        /// <summary>
        /// First throws when the model has no child of that type.
        /// </summary>
        public T Child<T>() => Model.Children.OfType<T>().First();

        public bool Until(Func<bool> condition, int frames = 900) => f.RunUntil(condition, frames);

        private void Finger(TouchLocationState state, Vector2 at, int frames = 1)
        {
            // The field is updated before the event is fed, so the next Move starts from this
            // point. A frame count of 0 queues the event without running the game.
            f.Touch(state, finger = at);
            f.Frames(frames);
        }

        public void Press(Vector2 at) => Finger(TouchLocationState.Pressed, at);

        public void Move(int step, params Vector2[] points)
        {
            // Each step moves the finger step units toward the target and snaps onto it once it is
            // within one step, so the exact equality in the loop is reached. Example: from (300,
            // 245) to (300, 100) with step 10 takes 14 steps down to (300, 105), then one snap,
            // for 15 frames.
            foreach (Vector2 to in points)
                while (finger != to)
                    Finger(TouchLocationState.Moved, Vector2.Distance(finger, to) <= step ? to : finger + Vector2.Normalize(to - finger) * step);
        }

        public void Lift() => Finger(TouchLocationState.Released, finger);

        public void DoubleTap(Vector2 at)
        {
            Press(at);
            // The release runs no frame, so the second press follows the first with only the first
            // press's frame in between.
            Finger(TouchLocationState.Released, at, 0);
            Press(at);
            Lift();
        }

        public void Dispose()
        {
            gartaZaSettings.Instance.TutoriaShowed = tutorial;
            // A scene cannot leave under an open dialog (won, lost).
            GameWorld.Instance.State = GameState.Menu;
            // Does nothing when no dialog is open.
            GameWorld.Instance.DialogActive?.Leave();
            Director.RunTheScene("MainMenu");
            // The result is not asserted, so Dispose does not fail a test when the menu takes
            // longer than the default frame limit.
            f.RunUntil(() => Director.CurrentScene?.Name == "MainMenu" && Director.CurrentScene.Enabled);
        }
    }
}
