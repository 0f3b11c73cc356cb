/*
 * Draws a thin line from StartPoint to EndPoint whose opacity pulses, worked out each frame from
 * the total game time.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo;
using welviZo.Graphics;
using welviZo.Effects;
using RunTheShadow_Episode2.welvizo;

namespace RunTheShadow_Episode2.Game
{
    public class Laser : GraphicNode
    {
        public Vector2 StartPoint;

        public Vector2 EndPoint;

        public int Thiknes = 5;


        public Laser(string name)
            : base(name)
        {
            EndPoint = new Vector2(800, 480);
        }

        public override void Draw()
        {
            #region shader

            // s runs from 0 to 2 with a period of about 3.14 seconds, so opacity swings between
            // 0.2 and 0.4, inside the clamp range.
            float s = (float)Math.Sin(Director.GameTime.TotalGameTime.TotalSeconds * 2) + 1;

            Opacity = 0.2f + (s * 0.1f);
            Opacity = MathHelper.Clamp(Opacity, 0.1f, 0.75f);

            Primitives.DrawLine(Director.SpriteBatch, StartPoint, EndPoint, Color * Opacity, 2f);

            #endregion
        }
    }
}
