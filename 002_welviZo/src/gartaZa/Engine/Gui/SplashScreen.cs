using welviZo.Graphics;
using welviZo.SceneSystem.Menu;

namespace gartaZa.Engine.Gui
{
    /// <summary>
    /// The first scene: a logo image shown while the game loads. The Director draws no background
    /// behind it.
    /// </summary>
    public class SplashScreen : Menu
    {
        public NamedSprite Image;

        public SplashScreen(string name, int baseWidth, int baseHeight) : base(name, baseWidth, baseHeight)
        {
        }
    }
}
