/*
 * Draws a progress bar as a single tinted line from Position, using a 1x1 white texture made in
 * LoadContent, which must run before Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using welviZo.Effects;
using welviZo.Graphics;
using welviZo.Utils;

namespace welviZo.SceneSystem.Menu
{
    public class ProgressBar : GraphicNode
    {
        public float CurrentPercent;
        public float Lenght;
        public Texture2D LineTexture;

        public ProgressBar(string name) : base(name)
        {
        }

        public override void LoadContent(ContentManager contentManager)
        {
            LineTexture = new Texture2D(Director.GraphicsDevice, 1, 1, false, SurfaceFormat.Color);
            LineTexture.SetData(new[] { Color.White });
            base.LoadContent(contentManager);
        }
        public override void Draw()
        {
            // The line shrinks as progress grows: Lenght 200 at CurrentPercent 0.25 ends 150 units
            // right of Position, and 1 gives zero length.
            var drawLenght = Lenght * CurrentPercent;

            TextureGenerator.DrawLine(Director.SpriteBatch, Position,
                new Vector2(Position.X + Lenght - drawLenght, Position.Y), ref LineTexture, Color * Opacity);
        }
    }
}
