/*
 * The XNA Game that hosts Director: it sets up a full-screen back buffer, forwards window resizes
 * to Director, initializes Director with its content and device, and hands each Update and Draw to
 * it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo;
using RunTheShadow_Episode2.welvizo.Engine.Ads;
using gartaZa.Engine.Gui;
using welviZo.SceneSystem.Menu;
using RunTheShadow_Episode2.welvizo.Engine.Xml;

namespace welviZo
{
    public class gartaZaGameControl : Game
    {
        GraphicsDeviceManager graphics;

        public gartaZaGameControl()
        { 
            graphics = new GraphicsDeviceManager(this); 
            // The back buffer starts at the window's client size before switching to full screen.
            graphics.PreferredBackBufferWidth = Window.ClientBounds.Width;
            graphics.PreferredBackBufferHeight = Window.ClientBounds.Height;
            graphics.ToggleFullScreen();
            Content.RootDirectory = "Assets";
            Window.ClientSizeChanged += Director.OnResize; 
        }

       

        protected override void Initialize()
        {
            // GraphicsDevice exists by this point, so Director can read its viewport; SpriteBatch
            // must be assigned before the first Draw uses it.
            Director.Initialize(this, Content, GraphicsDevice);
            Director.SpriteBatch = new SpriteBatch(GraphicsDevice);
            base.Initialize();
        }

        protected override void LoadContent()
        {


            base.LoadContent();
        }

        protected override void Update(GameTime gameTime)
        {
            // MainMenu's back press asks to leave the game.
            if (Director.ExitGame)
                Exit();
            // base.Update is not called, so the game's own component collection is not updated
            // here; Director updates its own list. Exit takes effect after this frame, which still
            // runs Director.Update.
            Director.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            Director.Draw(); 
        }
    }
}
