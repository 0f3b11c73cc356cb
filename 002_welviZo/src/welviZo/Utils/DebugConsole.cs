using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo.Graphics;

namespace welviZo.Utils
{
    /// <summary>
    /// A text node that shows the frame rate plus a shared, static log of colored lines. Update
    /// turns the frames counted by Draw over each second into the frame rate. Draw rebuilds the
    /// header text every frame and draws the log under it. AddNewTextToConsole pushes new lines
    /// onto the front of the log.
    /// </summary>
    public class DebugConsole : SpriteText
    {

        #region Fields

        public static string AdditionalString = "";
        public static string LineOne = "";
        public static string LineTwo = "";
        public static string LineThree = "";

        private float _elapsedTime;
        private int _frameCounter, _frameRate;

        /// <summary>
        /// This list is static, so every DebugConsole instance draws the same lines.
        /// </summary>
        public static List<ConsoleLine> Console = new List<ConsoleLine>();
        #endregion

        #region Initialization

        public DebugConsole(string name, SpriteFont font)
            : base(name, font)
        {



        }

        public override void Update(GameTime gameTime)
        {
            _elapsedTime += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Subtracting one second keeps the remainder. For example, 1.02 s leaves 0.02 s, so
            // the next measuring window is not shortened.
            if (_elapsedTime > 1)
            {
                _elapsedTime -= 1;
                _frameRate = _frameCounter;
                _frameCounter = 0;
            }
            base.Update(gameTime);
        }

        #endregion

        #region Draw

        public override void Draw()
        {
            // Frames are counted even while the console is hidden, so the frame rate stays
            // correct.
            _frameCounter++;

            Text = string.Format("FPS: {0}, RAM: {1} \r\n", _frameRate, 0);


            Text += AdditionalString;


            if (Visible)
            {
                // Log lines start 15 px below the node and are 10 px apart, drawn at half font
                // scale.
                int y = 15;
                foreach (var line in Console)
                {
                    Director.SpriteBatch.DrawString(Font, line.Text, new Vector2(Position.X, Position.Y + (y)), line.Color, 0,
                                                       Vector2.Zero, 0.5f, SpriteEffects.None, 0);
                    y += 10;

                }
            }


            base.Draw();
        }

        public static void AddNewTextToConsole(string text)
        {
            // When the list holds 16 lines, the one at index 15 is dropped before the insert.
            // Lines added only through this method therefore never exceed 16, newest first, each
            // in a random color.
            if (Console.Count() > 15)
                Console.RemoveAt(15);
            
             
            Console.Insert(0, new ConsoleLine { Color =RandomHelper.RandomColor() , Text = text});

        }

        
        #endregion
    }
}
