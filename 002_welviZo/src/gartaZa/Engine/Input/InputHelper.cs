using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using welviZo;

namespace gartaZa.Engine.Input
{
    /// <summary>
    /// Per-frame input read by the scenes: the gestures of this frame, and the phone's back button
    /// (GamePad Back, or Escape on a keyboard).
    /// </summary>
    public class InputHelper
    {
        public List<GestureSample> Gestures = new List<GestureSample>();
        public bool HorizontalDrag;
        private bool backWasDown;

        public void Update(float dt)
        {
            Gestures.Clear();
            while (TouchPanel.IsGestureAvailable)
            {
                Gestures.Add(TouchPanel.ReadGesture());
            }
            HorizontalDrag = Gestures.Any(g => g.GestureType == GestureType.HorizontalDrag || g.GestureType == GestureType.Flick);

            // A back press is delivered once, through Director.OnBackPressed, as the Android
            // activity's back key is.
            var backDown = GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape);
            if (backDown && !backWasDown)
            {
                Director.OnBackPressed();
            }
            backWasDown = backDown;
        }

        /// <summary>
        /// The back press already reached every scene through Director.OnBackPressed, so the
        /// scenes' own polling gets no second press.
        /// </summary>
        public bool IsMenuCancel()
        {
            return false;
        }
    }
}
