/*
 * One debug console line: its text and a draw color that defaults to white.
 */
using Microsoft.Xna.Framework;

namespace welviZo.Utils
{
    public class ConsoleLine
    {
        public string Text;
        public Color Color = Color.White;
    }
}
