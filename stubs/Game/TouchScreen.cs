// Stand-in for the phone's touch screen: MonoGame DesktopGL hands its touch panel no mouse
// events, even with TouchPanel.EnableMouseTouchPoint set, so the left mouse button is fed to it
// as one finger. Touch points and gestures then come out of MonoGame's own touch panel.
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Stubs
{
	public class TouchScreen : DrawableGameComponent
	{
		private readonly object touchPanelState;
		private readonly MethodInfo addEvent;
		private bool down;

		public TouchScreen(Game game) : base(game)
		{
			touchPanelState = typeof(GameWindow).GetField("TouchPanelState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.Window);
			addEvent = touchPanelState.GetType().GetMethod("AddEvent", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
				null, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2), typeof(bool) }, null);
		}

		public override void Update(GameTime gameTime)
		{
			var mouse = Mouse.GetState();
			var pressed = mouse.LeftButton == ButtonState.Pressed;
			if (pressed || down)
			{
				var state = !pressed ? TouchLocationState.Released : down ? TouchLocationState.Moved : TouchLocationState.Pressed;
				addEvent.Invoke(touchPanelState, new object[] { 1, state, new Vector2(mouse.X, mouse.Y), true });
			}
			down = pressed;
		}
	}
}
