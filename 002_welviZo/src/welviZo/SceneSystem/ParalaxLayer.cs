/*
 * Extends Layer with a Paralax factor, which starts at one on both axes, and an IsSeamless flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace welviZo.SceneSystem
{
    public class ParalaxLayer: Layer
    {
        public ParalaxLayer(string name) : base(name)
        {
            Paralax = Vector2.One;
        }

        public Vector2 Paralax { get; set; }
        public bool IsSeamless { get; set; }
    
    }
}
