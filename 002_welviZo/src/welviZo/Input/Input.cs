/*
 * Polls the touch panel and the first gamepad once per frame and exposes the results as per-frame
 * flags and positions. Update clears the touched, tapped and double-tap flags, reads only the
 * first active touch, drains the gesture queue for taps and double taps, and tracks a sweep that
 * starts when a pressed touch begins to move. Initialise must run first so the touch panel
 * produces those gestures. GestureTest reads from the same queue, so it and Update compete for the
 * same gestures.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace welviZo.Input
{
    public class Input
    {
        private GamePadState m_GamePadState;
        private GamePadState m_LastGamePadState;
        public bool BackClicked { get; private set; }
        public bool DoubleTap { get; private set; }
        private const double DoubleTapTime = 0.4;
        private Vector2 m_LastTouchPosition;
        private TouchLocationState m_LastTouchState;
        private double m_SweepTimer;
        private int m_TapIndex;
        private readonly DateTime[] m_TapTimer = new DateTime[2];
        private const double TapTime = 0.2;
        public Vector2 LastTouchPosition => m_LastTouchPosition;
        public bool ScreenSweeping { get; private set; }

        public bool ScreenTapped { get; private set; }
        public bool ScreenTouched { get; private set; }
        private Vector2 m_TouchPosition;
        public Vector2 TouchPosition => m_TouchPosition;
        private TouchCollection _touchState;

        public TouchCollection TouchState
        {
            get { return _touchState; }
            set { _touchState = value; }
        }

        private TouchLocationState m_TouchState;


        /// <summary>
        /// Reads gestures until one of the requested type turns up; any other gestures read on the
        /// way are dropped, and false means the queue ran dry.
        /// </summary>
        public bool GestureTest(GestureType gesture, ref GestureSample sample)
        {
            while (TouchPanel.IsGestureAvailable)
            {
                var gestureSample = TouchPanel.ReadGesture();
                if (gestureSample.GestureType == gesture)
                {
                    sample = gestureSample;
                    return true;
                }
            }

            return false;
        }

        public void Initialise()
        {
            TouchPanel.EnabledGestures = GestureType.Tap | GestureType.DoubleTap;
        }

        private void SetTouchPosition(Vector2 touchPosition, out Vector2 position)
        {
            position = touchPosition;
        }

        public void Update(double elapsed)
        {
            ScreenTouched = false;
            ScreenTapped = false;
            DoubleTap = false;

            // Only the first touch drives the flags below; further fingers are ignored.
            _touchState = TouchPanel.GetState();

            if (_touchState.Count > 0)
            {
                var state = _touchState.First();
                TouchLocation previousLocation;
                m_LastTouchState = m_TouchState;
                m_TouchState = state.State;

                // If there is no previous location, the out value is a default location whose
                // state is Invalid, so no sweep can start.
                state.TryGetPreviousLocation(out previousLocation);

                if (state.State == TouchLocationState.Moved || state.State == TouchLocationState.Pressed)
                {
                    ScreenTouched = true;
                    SetTouchPosition(state.Position, out m_TouchPosition);
                    m_TapTimer[m_TapIndex] = DateTime.Now;
                }

                // Gestures are drained only on frames with at least one touch, and a tap overrides
                // the touch position with the gesture's position.
                while (TouchPanel.IsGestureAvailable)
                {
                    var gesture = TouchPanel.ReadGesture();

                    if (gesture.GestureType == GestureType.Tap)
                    {
                        m_TouchPosition = gesture.Position;
                        ScreenTapped = true;
                    }

                    if (gesture.GestureType == GestureType.DoubleTap)
                        DoubleTap = true;
                }

                // A sweep starts on the first move after a press and restarts its timer; it ends
                // only when the first touch reports Released.
                if (state.State == TouchLocationState.Moved && previousLocation.State == TouchLocationState.Pressed)
                {
                    ScreenSweeping = true;
                    m_SweepTimer = 0;
                }

                if (ScreenSweeping)
                {
                    if (state.State == TouchLocationState.Released)
                    {
                        ScreenSweeping = false;
                    }
                    else
                    {
                        SetTouchPosition(previousLocation.Position, out m_LastTouchPosition);
                        SetTouchPosition(state.Position, out m_TouchPosition);

                        m_SweepTimer += elapsed;
                    }
                }
            }

            m_LastGamePadState = m_GamePadState;
            m_GamePadState = GamePad.GetState(PlayerIndex.One);
            // Edge detection: BackClicked is true only on the frame Back changes from Released to
            // Pressed, not while it is held.
            BackClicked = false;
            if (m_GamePadState.Buttons.Back == ButtonState.Pressed)
            {
                if (m_LastGamePadState.Buttons.Back == ButtonState.Released)
                {
                    BackClicked = true;
                }
            }
        }
    }
}
