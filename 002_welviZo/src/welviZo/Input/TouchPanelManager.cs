/*
 * Turns each frame's cursor points into Touch objects with begin, move and end events for
 * ITouchListener objects. UpdateNewSystem matches points to known touches by Id. Begins go to
 * every listener, while moves and ends go to the list captured when each touch began. It also
 * keeps the raw TouchCollection from that update, which GetTouchCollection rescales.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using welviZo.Abstracts;
using welviZo.Tweener.Shims;

namespace welviZo.Input
{
    public class TouchPanelArgs : EventArgs
    {
        public TouchPanelArgs(TouchCollection touchCollection)
        {
            TouchCollection = touchCollection;
        }

        public TouchCollection TouchCollection { get; private set; }
    }

    public class TouchPanelManager
    {
        /// <summary>
        /// Listeners are grouped by priority; a listener added twice gets each event twice.
        /// </summary>
        private readonly Dictionary<int, List<ITouchListener>> listeners = new Dictionary<int, List<ITouchListener>>();
        private readonly List<Touch> newTouches = new List<Touch>();

        private readonly List<Touch> toBegin = new List<Touch>();

        private readonly List<Touch> toMove = new List<Touch>();

        /// <summary>
        /// Each live touch maps to the listener list that receives its moves and end; the entry is
        /// removed once its end is sent.
        /// </summary>
        private readonly Dictionary<Touch, List<ITouchListener>> touches = new Dictionary<Touch, List<ITouchListener>>();
        public List<Touch> toEnd = new List<Touch>();

        /// <summary>
        /// Set true while moves are sent and back to false after ends. It therefore reads true only
        /// inside MoveTouch and EndTouch calls of a frame with moves, and UpdateNewSystem always
        /// returns with it false.
        /// </summary>
        public bool isLocked;

        private MouseState lastMouseState;
        private MouseState mouseState;

        private TouchCollection touchCollection;

        internal TouchPanelManager()
        {
        }

        public void AddListener(ITouchListener listener, int priority = 0)
        {
            if (!listeners.ContainsKey(priority))
            {
                listeners[priority] = new List<ITouchListener>();
            }

            listeners[priority].Add(listener);
        }

        public void UpdateNewSystem(Vector2 scale)
        {
            touchCollection = TouchPanel.GetState();
            lastMouseState = this.mouseState;
            mouseState = Mouse.GetState();

            newTouches.Clear();
            toBegin.Clear();
            toMove.Clear();

            // Ищем новые касания
            var cursorPoints = CursorPoints.GetCursorPoints(scale);
            foreach (var cursorPoint in cursorPoints)
            {
                Touch touch = null;

                // Linear search by Id over the touches still live from earlier updates.
                foreach (var lastTouch in touches)
                {
                    if (lastTouch.Key.Id == cursorPoint.Id)
                    {
                        touch = lastTouch.Key;
                        break;
                    }
                }

                if (touch == null)
                {
                    touch = new Touch();
                    touch.Initialize(cursorPoint.Position, cursorPoint.Id);
                    toBegin.Add(touch);
                }
                else
                {
                    // Если позиции у них одинаковы, то они одинаковы
                    if (touch.Position != cursorPoint.Position)
                    {
                        toMove.Add(touch);
                    }
                    // Refresh runs after the position check, so moves are detected against the
                    // previous frame's position.
                    touch.Refresh(cursorPoint.Position);
                }

                newTouches.Add(touch);
            }

            // Ищем новые завершения касаний
            toEnd.Clear();
            foreach (var lastTouch in touches.Keys)
            {
                // Any known touch missing from this frame's points has ended, and it is marked
                // inactive before its end is sent.
                if (!newTouches.Contains(lastTouch))
                {
                    toEnd.Add(lastTouch);
                    lastTouch.Active = false;
                }
            }


            // Begins go out before moves and ends. A touch that begins this frame cannot also move
            // or end in it, because it was not yet in touches when those lists were built.
            SendBegin(toBegin);
            SendMove(toMove);
            SendEndAndRemove(toEnd);
        }


        private void SendBegin(List<Touch> toBegin)
        {
            if (toBegin.Count == 0) return;

            isLocked = false;
            foreach (var touch in toBegin)
            {
                // Ending and moving go only to priority 0 listeners; without any, to none.
                touches[touch] = listeners.TryGetValue(0, out var list) ? list : new List<ITouchListener>();
                SendBegin(touch);
            }
        }

        private void SendBegin(Touch touch)
        {
            // Begins reach every listener in every priority group, in dictionary order, not sorted
            // by priority.
            foreach (var list in listeners.Values)
            {
                foreach (var listener in list)
                {
                    listener.StartTouch(touch);
                }
            }
        }

        private void SendMove(List<Touch> toMove)
        {
            foreach (var touch in toMove)
            {
                isLocked = true;
                var list = touches[touch];
                SendMove(touch, list);
            }
        }

        private void SendMove(Touch touch, List<ITouchListener> listeners)
        {
            foreach (var listener in listeners)
            {
                listener.MoveTouch(touch);
            }
        }

        private void SendEndAndRemove(List<Touch> toEnd)
        {
            foreach (var touch in toEnd)
            {
                var list = touches[touch];

                foreach (var listener in list)
                {
                    listener.EndTouch(touch);
                }

                // Dropping the entry means a later point with the same Id starts a new Touch.
                touches.Remove(touch);
            }
            isLocked = false;
        }


		/// <summary>
		/// Divides current and previous positions by scale, so scale (2,2) maps (400,300) to
		/// (200,150). A location with no previous one gets state Invalid and position zero.
		/// </summary>
		public TouchCollection GetTouchCollection(Vector2 scale)
		{
			var scaled = new List<TouchLocation>();
			for (var i = 0; i < touchCollection.Count; ++i)
			{
				TouchLocation previousLocation;
				var hasPrevious = touchCollection[i].TryGetPreviousLocation(out previousLocation);
				var previous = previousLocation.Position;
				var position = new Vector2(touchCollection[i].Position.X / scale.X,
					touchCollection[i].Position.Y / scale.Y);
				if (hasPrevious)
				{
					previous = new Vector2(previous.X / scale.X, previous.Y / scale.Y);
				}
				scaled.Add(new TouchLocation(touchCollection[i].Id,
					touchCollection[i].State,
					position, hasPrevious ? previousLocation.State : TouchLocationState.Invalid,
					hasPrevious ? previous : Vector2.Zero));
			}

			return new TouchCollection(scaled.ToArray());
		}
    }
}
