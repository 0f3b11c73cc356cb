/*
 * Polls the touch panel, tap gestures and the Back button once per Update and exposes the results
 * as per-frame flags. Only the first touch location is used. It drives ScreenTouched, the touch
 * positions, and a sweep state that starts when that touch goes from Pressed to Moved and ends
 * when it is seen Released. Back is reported only on the update where it changes from released to
 * pressed.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using welviZo.Abstracts;

namespace welviZo.Input
{
    public class WP7Input
    {
        private const double DoubleTapTime = 0.4;
        private const double TapTime = 0.2;

        private readonly DateTime[] m_TapTimer = new DateTime[2];
        private TouchCollection _touchState;

        private GamePadState m_GamePadState;
        private GamePadState m_LastGamePadState;
        private Vector2 m_LastTouchPosition;
        private TouchLocationState m_LastTouchState;
        private double m_SweepTimer;
        private int m_TapIndex;
        private Vector2 m_TouchPosition;

        private TouchLocationState m_TouchState;

        public WP7Input()
        {
        }

        public bool BackClicked { get; private set; }

        public bool DoubleTap { get; private set; }

        public Vector2 LastTouchPosition
        {
            get { return m_LastTouchPosition; }
        }

        public bool ScreenSweeping { get; private set; }

        public bool ScreenTapped { get; private set; }

        public bool ScreenTouched { get; private set; }

        public Vector2 TouchPosition
        {
            get { return m_TouchPosition; }
        }

        public TouchCollection TouchState
        {
            get { return _touchState; }
            set { _touchState = value; }
        }

        /// <summary>
        /// Reads gestures until one of the requested type is found. Gestures of other types read on
        /// the way are discarded and no longer available to Update.
        /// </summary>
        public bool GestureTest(GestureType gesture, ref GestureSample sample)
        {
            while (TouchPanel.IsGestureAvailable)
            {
                var readGesture = TouchPanel.ReadGesture();
                if (readGesture.GestureType != gesture) continue;

                sample = readGesture;
                return true;
            }

            return false;
        }

        public void Initialise()
        {
            // The tap and double-tap flags in Update stay false unless these gestures are enabled
            // here first.
            TouchPanel.EnabledGestures = GestureType.Tap | GestureType.DoubleTap;
        }

        private void SetTouchPosition(Vector2 touchPosition, out Vector2 position)
        {
            position = touchPosition;
        }

        public void Update(double elapsed)
        {
            // These flags reset every update, so each holds only for the frame it was set in;
            // ScreenSweeping is not reset here.
            ScreenTouched = false;
            ScreenTapped = false;
            DoubleTap = false;

            _touchState = TouchPanel.GetState();

            if (_touchState.Count > 0)
            {
                TouchLocation prevLocation;
                var curLocation = _touchState.First();

                m_LastTouchState = m_TouchState;
                m_TouchState = curLocation.State;

                // If there is no previous location, prevLocation stays at its default, whose state
                // is Invalid, so no sweep starts.
                curLocation.TryGetPreviousLocation(out prevLocation);

                if (curLocation.State == TouchLocationState.Pressed
                    || curLocation.State == TouchLocationState.Moved)
                {
                    ScreenTouched = true;
                    SetTouchPosition(curLocation.Position, out m_TouchPosition);
                    m_TapTimer[m_TapIndex] = DateTime.Now;
                }

                // Gestures are read only on frames with at least one touch location, and all
                // pending ones are drained.
                while (TouchPanel.IsGestureAvailable)
                {
                    var gesture = TouchPanel.ReadGesture();
                    if (gesture.GestureType == GestureType.Tap)
                    {
                        m_TouchPosition = gesture.Position;
                        ScreenTapped = true;
                    }
                    if (gesture.GestureType == GestureType.DoubleTap)
                    {
                        DoubleTap = true;
                    }
                }

                if (curLocation.State == TouchLocationState.Moved
                    && prevLocation.State == TouchLocationState.Pressed)
                {
                    ScreenSweeping = true;
                    m_SweepTimer = 0;
                }

                // During a sweep, LastTouchPosition holds the previous point and m_SweepTimer adds
                // the elapsed time. The sweep is cleared only when the first touch is seen
                // Released.
                if (ScreenSweeping)
                {
                    if (curLocation.State == TouchLocationState.Released)
                    {
                        ScreenSweeping = false;
                    }
                    else
                    {
                        SetTouchPosition(prevLocation.Position, out m_LastTouchPosition);
                        SetTouchPosition(curLocation.Position, out m_TouchPosition);

                        m_SweepTimer += elapsed;
                    }
                }
            }

            m_LastGamePadState = m_GamePadState;
            m_GamePadState = GamePad.GetState(PlayerIndex.One);
            BackClicked = false;

            // Edge detection: BackClicked is true only on the update where Back goes from Released
            // to Pressed.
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
