/*
 * Implements an on-screen virtual stick: a ring texture at Position and a knob drawn at
 * CurrentButtonPosition that rests at ButtonPosition. TapAndDrag turns a tap point into a
 * JoystickReading with distance and angle from the rest point. The knob follows the point but is
 * held on the ring at MaxExtents. TapAndDragChecked first filters points by a tolerance box around
 * the ring, and Recenter clears the reading and returns the knob to rest.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo.Assets;
using welviZo.Graphics;
using welviZo.SceneSystem;

namespace welviZo.Input
{
    public class Joystick : Node
    {
        /// <summary>
        ///   If true extensions can be more than MaxExtents (ring/button way x)
        /// </summary>
        public bool AllowOverExtend;

        public Vector2 ButtonPosition;
        public string ButtonTexture;
        public Vector2 CurrentButtonPosition;
        public int DefaultExtent;
        public int DefaultSize;
        public bool Enabled;
        public int FallOffTolerance;

        public JoystickReading LastReading;
        public int MaxExtents;
        public int MovePing;
        /// <summary>
        /// Counts down by one per accepted drag; it starts at 0, so the first drag pings.
        /// </summary>
        private int MovePingDelay;
        public Vector2 Position;
        public string ShapeTexture;
        public int Size;


        public Joystick(string name) : base(name)
        {
            Position = new Vector2(20, 300);
            // The rest point is Position plus MaxExtents on both axes: (20+83, 300+83) = (103,
            // 383), the centre of the 166-pixel square.
            ButtonPosition = new Vector2(103, 383);
            CurrentButtonPosition = new Vector2(103, 383);
            Enabled = true;
            MaxExtents = 83;
            DefaultExtent = 83;

            DefaultSize = 166;
            Size = 166;
            FallOffTolerance = 48;
            ShapeTexture = "interface/joyMove";
            ButtonTexture = "interface/joyButton";
            AllowOverExtend = true;
            LastReading = new JoystickReading(true);
            MovePing = 10;
        }

        public Joystick(string button, string shape, string name) : base(name)
        {
            Position = new Vector2(620, 300);
            ButtonPosition = new Vector2(703, 383);
            CurrentButtonPosition = new Vector2(703, 383);
            Enabled = true;
            MaxExtents = 83;
            DefaultExtent = 83;
            DefaultSize = 166;
            Size = 166;
            FallOffTolerance = 48;
            AllowOverExtend = true;
            LastReading = new JoystickReading(true);
            ButtonTexture = button;
            ShapeTexture = shape;
            MovePing = 10;
        }


        public override void Draw()
        {
            if (Enabled)
            {
                // The ring is drawn at half alpha from its top-left corner. The knob texture is
                // placed with its point (24,24) on CurrentButtonPosition.
                Director.SpriteBatch.Draw(AssetsManager.Textures[ShapeTexture], Position, null, Color.White*0.5f, 0, new Vector2(0, 0),
                    1, SpriteEffects.None, 0.99f);

                Director.SpriteBatch.Draw(AssetsManager.Textures[ButtonTexture], CurrentButtonPosition, null, Color.White, 0,
                    new Vector2(24f, 24f), 1f, SpriteEffects.None, 1f);
            }
        }

        public void Move(float xadd, float yadd)
        {
            // Shifting all three points together keeps the knob's offset from the rest point.
            Position = new Vector2(Position.X + xadd, Position.Y + yadd);
            ButtonPosition = new Vector2(ButtonPosition.X + xadd, ButtonPosition.Y + yadd);
            CurrentButtonPosition = new Vector2(CurrentButtonPosition.X + xadd, CurrentButtonPosition.Y + yadd);
        }

        public void PlaceLowLeft()
        {
            // pl shifts a shrunk joystick down and right. With Size 166 the ring sits at (4,310)
            // and rests at (87,393); with Size 120, pl is 46 and the ring sits at (50,356).
            var pl = DefaultSize - Size;
            Position = new Vector2(4 + pl, 310 + pl);
            CurrentButtonPosition = ButtonPosition = new Vector2(Position.X + MaxExtents, Position.Y + MaxExtents);
        }

        public void PlaceLowRight()
        {
            var pl = DefaultSize - Size;
            Position = new Vector2(630 + pl, 310 + pl);
            CurrentButtonPosition = ButtonPosition = new Vector2(Position.X + MaxExtents, Position.Y + MaxExtents);
        }

        public void Recenter()
        {
            LastReading = new JoystickReading(true);
            CurrentButtonPosition = ButtonPosition;
        }

        public static float AngleDEG(Vector2 p1, Vector2 p2)
        {
            return AngleRAD(p1, p2)*180f/((float) Math.PI);
        }

        /// <summary>
        /// Returns the angle from p1 to p2 in [0, 2π), measured from +X toward +Y. For example, dx
        /// -1 and dy 1 give atan(-1)+π = 3π/4, and dx 1 and dy -1 give atan(-1)+2π = 7π/4. Equal
        /// points give 0.
        /// </summary>
        public static float AngleRAD(Vector2 p1, Vector2 p2)
        {
            var dx = p2.X - p1.X;
            var dy = p2.Y - p1.Y;
            var pi = (float) Math.PI;

            if (dx == 0)
            {
                if (dy == 0) return 0f;
                return dy > 0 ? pi/2 : pi*3/2;
            }

            if (dy == 0)
            {
                return dx > 0 ? 0 : pi;
            }

            if (dx < 0)
                return (float) Math.Atan(dy/dx) + pi;

            if (dy < 0)
                return (float) Math.Atan(dy/dx) + 2*pi;

            return (float) Math.Atan(dy/dx);
        }

        public JoystickReading TapAndDrag(float x, float y)
        {
            // Every call starts from a fresh reading marked outside, so only the ping counter
            // carries over between calls.
            LastReading = new JoystickReading(true);

            if (Enabled)
            {
                LastReading.TapPoint = new Vector2(x, y);
                LastReading.ButtonCenter = ButtonPosition;
                LastReading.Distance = (LastReading.TapPoint - LastReading.ButtonCenter).Length();

                CurrentButtonPosition = ButtonPosition;
                // Beyond MaxExtents with over-extension disallowed, the reading stays marked
                // outside with a zero angle, and the knob stays at rest.
                if (LastReading.Distance > MaxExtents && !AllowOverExtend)
                {
                    return LastReading;

                    //outside ring or button extends
                }
                LastReading.Angle = AngleRAD(LastReading.ButtonCenter, LastReading.TapPoint);
                LastReading.DegreesAngle = AngleDEG(LastReading.ButtonCenter, LastReading.TapPoint);
                LastReading.IsOutside = false;

                // With MovePing 10, a ping is flagged on the first drag and then on every tenth
                // call that gets this far; MovePing 0 turns pinging off.
                if (MovePing != 0)
                {
                    MovePingDelay--;

                    if (MovePingDelay <= 0)
                    {
                        MovePingDelay = MovePing;
                        LastReading.MovePinged = true;
                    }
                }


                if (LastReading.Distance < MaxExtents)
                {
                    CurrentButtonPosition = LastReading.TapPoint;
                }
                else
                {
                    // Clamps the knob onto the ring along the drag angle. Rest (103,383) and tap
                    // (303,383) give distance 200, angle 0 and knob (186,383).
                    var dx = -(float) Math.Cos(LastReading.Angle)*MaxExtents;
                    var dy = -(float) Math.Sin(LastReading.Angle)*MaxExtents;
                    CurrentButtonPosition = new Vector2(ButtonPosition.X - dx, ButtonPosition.Y - dy);
                }
            }
            return LastReading;
        }


        public JoystickReading TapAndDragChecked(float x, float y)
        {
            // The box spans the ring square plus FallOffTolerance on each side. With the first
            // constructor, X runs from -28 to 234 and Y from 252 to 514. Points outside get an
            // outside reading without changing LastReading or the knob.
            if (x >= Position.X - FallOffTolerance && x <= Position.X + Size + FallOffTolerance &&
                y >= Position.Y - FallOffTolerance && y <= Position.Y + Size + FallOffTolerance)
            {
                return TapAndDrag(x, y);
            }
            else return new JoystickReading(true);
        }
    }

    public struct JoystickReading
    {
        public bool IsOutside;
        public Vector2 TapPoint;
        public Vector2 ButtonCenter;
        public float Distance;
        public float Angle;
        public float DegreesAngle;
        public bool MovePinged;

        public JoystickReading(bool isoutside)
        {
            IsOutside = isoutside;
            TapPoint = new Vector2(0, 0);
            ButtonCenter = new Vector2(0, 0);
            Distance = 0;
            Angle = 0;
            DegreesAngle = 0;
            MovePinged = false;
        }

        /// <summary>
        /// True for a fresh reading; IsOutside and MovePinged are not checked.
        /// </summary>
        public bool IsEmpty()
        {
            return Angle == 0 && DegreesAngle == 0 && TapPoint.X == 0 && TapPoint.Y == 0 && Distance == 0;
        }
    }
}
