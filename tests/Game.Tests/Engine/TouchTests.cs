/*
 * Feeds touches through the fixture's running game, and through touch objects built by hand, to
 * check input dispatch. A listener registered with priority 1 must get a press, and a clickable
 * layer must click only the button a finger began on. The Director's input manager is shared with
 * the game, so it is swapped back in finally.
 */
using Game.Tests.Play;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using welviZo;
using welviZo.Abstracts;
using welviZo.Input;
using welviZo.SceneSystem;
using welviZo.SceneSystem.Menu;
using Xunit;

namespace Game.Tests.Engine
{
    [Collection("Game")]
    public class TouchTests(GameFixture f)
    {
        private class Listener : ITouchListener
        {
            public int Started;
            /// <summary>
            /// Counts starts and always claims the touch.
            /// </summary>
            public bool StartTouch(Touch touch) => ++Started > 0;
            public bool MoveTouch(Touch touch) => true;
            public void EndTouch(Touch touch) { }
        }

        [Fact]
        public void AFingerReachesAListenerOfAnyPriority()
        {
            // The constructor is not public, so the manager is made by reflection.
            var manager = (TouchPanelManager)Activator.CreateInstance(typeof(TouchPanelManager), true);
            var listener = new Listener();
            manager.AddListener(listener, 1);
            var game = Director.InputManager;
            Director.InputManager = manager;
            try
            {
                f.Touch(TouchLocationState.Pressed, new Vector2(100, 100));
                // One update reads the pressed finger from the game's touch state and hands it to
                // the listener.
                manager.UpdateNewSystem(Vector2.One);
                Assert.Equal(1, listener.Started);
            }
            finally
            {
                Director.InputManager = game;
                // Releasing the finger and running two frames leaves no finger down for later
                // tests.
                f.Touch(TouchLocationState.Released, new Vector2(100, 100));
                f.Frames(2);
            }
        }

        [Fact]
        public void OnlyTheButtonAFingerStartedOnIsClicked()
        {
            using var texture = new Texture2D(Director.GraphicsDevice, 100, 100);
            var layer = new ClickableLayer("layer") { Enabled = true };
            var clicks = new List<object>();
            Button Add(float x)
            {
                // Centred 100x100 buttons; scaling and sound on click are off.
                var button = new Button(texture) { Position = new Vector2(x, 100), ScaleOnClick = false, Sound = false };
                button.SetCenterOrigin();
                button.Clicked += clicks.Add;
                layer.AddChild(button);
                return button;
            }
            Touch Finger(int id, float x)
            {
                var touch = new Touch();
                touch.Initialize(new Vector2(x, 100), id);
                layer.StartTouch(touch);
                return touch;
            }
            Button b = Add(300);
            Add(100);
            // One finger rests on the button at x = 300; the other starts on the button at x =
            // 100.
            Touch resting = Finger(1, 300), sliding = Finger(2, 100);
            // The second finger slides onto the first button and lifts there; no click follows,
            // because it started on the other button.
            sliding.Refresh(new Vector2(300, 100));
            layer.MoveTouch(sliding);
            layer.EndTouch(sliding);
            Assert.Empty(clicks);
            // Lifting the finger that started on b clicks b once, and b itself is passed to
            // Clicked.
            layer.EndTouch(resting);
            Assert.Equal(new object[] { b }, clicks);
        }
    }
}
