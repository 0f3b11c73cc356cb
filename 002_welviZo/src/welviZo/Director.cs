/*
 * Holds the game's shared graphics objects, camera, input and scene list in static members, and
 * runs one current scene at a time. The game control calls an Initialize overload once, assigns
 * SpriteBatch, then calls Update and Draw each frame, so SpriteBatch must be set before the first
 * Draw. Scenes are registered and switched through RunTheScene and looked up by name, so names
 * must stay unique or the SingleOrDefault lookups throw. StartClip and StopClipping restart the
 * sprite batch during drawing, with or without a scissor test. OnResize refreshes the sizes and
 * notifies every scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using gartaZa.Engine.Gui;
using welviZo.Base;
using welviZo.Graphics;
using welviZo.Input;
using welviZo.SceneSystem;
using welviZo.SceneSystem.Menu;
using welviZo.Utils;
using Camera = welviZo.Base.Camera;
using gartaZa.Engine.Input;

namespace welviZo
{
    public class Director 
    {
        public static gartaZaGameControl Game { get; set; }
        public static ContentManager ContentManager { get; set; }
        public static GraphicsDevice GraphicsDevice { get; set; }
        public static GraphicsDeviceManager GraphicsDeviceManager { get; set; }
        public static SpriteBatch SpriteBatch { get; set; }
        public static Menu CurrentScene { get; set; }
        public static List<Menu> SceneList { get; set; }
        public static InputHelper Input { get; set; }

        /// <summary>
        /// Fixed design size used by VirtualCenter; unlike Width and Height, it is not changed by
        /// any Initialize overload or by OnResize.
        /// </summary>
        public static int VirtualWidth = 800;

        public static int VirtualHeight = 480;

        /// <summary>
        /// Default window rectangle; the back-buffer Initialize overload replaces it with the
        /// measured size, and the other two overloads leave it unchanged.
        /// </summary>
        public static Rectangle WindowBounds = new Rectangle(0, 0, 1366, 768);

        /// <summary>
        /// Current screen size in pixels, set from the back buffer or viewport and refreshed by
        /// OnResize; Center is derived from it.
        /// </summary>
        public static int Width;
        public static int Height;

        public static Color AccentColor = Color.Black;

        public static Camera Camera { get; set; }

        public static Vector2 VirtualCenter
        {
            // Integer division happens before the conversion: with 800 by 480 this gives (400,
            // 240), and an odd size drops the half pixel.
            get { return new Vector2(VirtualWidth / 2, VirtualHeight / 2); }
        }

        public static Vector2 Center;

        public static bool IsDebug { get; set; }

        public static NamedSprite Background;

        /// <summary>
        /// Target scene name, read by the IsEnd handler when the leaving scene finishes, so the
        /// latest RunTheScene call decides where that handler switches.
        /// </summary>
        private static string _currentSceneName = "";

        /// <summary>
        /// Used when clipping is off; ClippingRaster differs only by enabling the scissor test,
        /// which is what makes GraphicsDevice.ScissorRectangle take effect.
        /// </summary>
        private static RasterizerState normalRaster;
        public static RasterizerState ClippingRaster { get; set; }

        public static bool ExitGame { get; set; }
        /// <summary>
        /// Picks which rasterizer state Draw, StartClip and StopClipping pass to SpriteBatch.Begin.
        /// </summary>
        private static bool Clip = false;

        /// <summary>
        /// Set by OnResize when the width is exactly 320; Draw then shows a rotate-device message
        /// instead of the scene.
        /// </summary>
        public static bool IsSnappedView;
        /// <summary>
        /// Updated and drawn by Director itself, not by the XNA game's own component collection.
        /// </summary>
        public static List<GameComponent> Components = new List<GameComponent>();

        public static GameTime GameTime;
        public static TouchPanelManager InputManager;

        /// <summary>
        /// Sizes come from the preferred back buffer here, and Center uses float division, so 1366
        /// wide gives 683 and 1365 gives 682.5. game.GraphicsDevice must already exist, because the
        /// camera reads its viewport.
        /// </summary>
        public static void Initialize(gartaZaGameControl game, GraphicsDeviceManager graphicsDeviceManager)
        {
            Game = game;
            ContentManager = game.Content;
            GraphicsDevice = game.GraphicsDevice;
            Camera = new Camera(GraphicsDevice.Viewport);
            SceneList = new List<Menu>();
            TextureGenerator.Initalize(GraphicsDevice);
            Input = new InputHelper();

            Camera.VirtualWidth = Width = graphicsDeviceManager.PreferredBackBufferWidth;
            Camera.VirtualHeight = Height = graphicsDeviceManager.PreferredBackBufferHeight;

            Center = new Vector2(Width / 2f, Height / 2f);
            Camera.UpdateMatrix = true;
            InputManager = new TouchPanelManager();
            normalRaster = new RasterizerState();
            ClippingRaster = new RasterizerState();
            ClippingRaster.ScissorTestEnable = true;

            WindowBounds = new Rectangle(0, 0, Width, Height);
            Director.GraphicsDeviceManager = graphicsDeviceManager;
        }

        /// <summary>
        /// Used by the game control. Sizes come from the current viewport, and Center uses integer
        /// division, so an odd width drops half a pixel. WindowBounds and GraphicsDeviceManager are
        /// left unchanged.
        /// </summary>
        public static void Initialize(gartaZaGameControl game, ContentManager content, GraphicsDevice graphicsDevice)
        {
            Game = game;
            ContentManager = content;
            GraphicsDevice = graphicsDevice;
            Camera = new Camera(GraphicsDevice.Viewport);
            SceneList = new List<Menu>();
            TextureGenerator.Initalize(GraphicsDevice);
            Input = new InputHelper();

            Camera.VirtualWidth = Width = GraphicsDevice.Viewport.Width;
            Camera.VirtualHeight = Height = GraphicsDevice.Viewport.Height;

            Center = new Vector2(Width / 2, Height / 2);
            Camera.UpdateMatrix = true;
            InputManager = new TouchPanelManager();
            normalRaster = new RasterizerState();

            ClippingRaster = new RasterizerState();
            ClippingRaster.ScissorTestEnable = true;
        }

       
        /// <summary>
        /// Sets up the shared objects and the background only; Width, Height, Center, the camera's
        /// virtual size and both raster states are left as they were.
        /// </summary>
        public static void Initialize(gartaZaGameControl game, GraphicsDeviceManager graphicsDeviceManager, NamedSprite background)
        {
            Game = game;
            ContentManager = game.Content;
            GraphicsDevice = game.GraphicsDevice;
            Camera = new Camera(GraphicsDevice.Viewport);
            SceneList = new List<Menu>();
            TextureGenerator.Initalize(GraphicsDevice);
            Input = new InputHelper();

            Background = background;
            InputManager = new TouchPanelManager();
            Director.GraphicsDeviceManager = graphicsDeviceManager;
        }
        public static void InitializeComponent()
        {
            foreach (var component in Components)
            {
            }

            foreach (var scene in SceneList)
            {
                scene.Initialize();
            }
        }

        /// <summary>
        /// The loop starts at index 1, so the scene at index 0 does not get LoadContent from here.
        /// </summary>
        public static void LoadContent()
        {
            for (int i = 1; i < SceneList.Count; i++)
            {
                SceneList[i].LoadContent(ContentManager);
            }
        }

        public static void Draw()
        {
            GraphicsDevice.Clear(AccentColor);

            // Background, then the scene or the snapped-view message, are all drawn inside one
            // batch using the current scene's transform; the snapped view begins without a
            // transform or raster state, so its fixed rectangles are in screen pixels.
            if (IsSnappedView)
            SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            else
            SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null,
                Clip ? ClippingRaster : normalRaster, null, CurrentScene?.Transform);

            // The splash screen is drawn without the shared background, matching Update, which
            // also skips updating it then.
            if (!(CurrentScene is SplashScreen) && Background != null)
            {
                Background.Draw();
            }

            if (CurrentScene != null)
            {


                if (IsSnappedView)
                {
                    // Darkens a 480 by 800 area and centres the two message lines at x 160.
                    TextureGenerator.DrawRectangle(SpriteBatch, new Rectangle(0, 0, 480, 800), Color.Black*0.6f);

                    SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/cartoon22"], "Please switch to a landspace", new Vector2(160, 400),
                       Color.Wheat, FontAlign.Center);

                    SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/cartoon22"], "view to continue playing.", new Vector2(160, 430),
                      Color.Wheat, FontAlign.Center);
                }
                else
                {
                    CurrentScene.Draw();
                }
            }
            SpriteBatch.End();

            // Components are drawn after the batch ends, so each must begin its own batch; a
            // component that is not drawable is skipped.
            for (int i = 0; i < Components.Count; i++)
            {
                (Components[i] as DrawableGameComponent)?.Draw(GameTime);
            }
        }

        /// <summary>
        /// Must be called while Draw's batch is open, because it ends that batch and begins a new
        /// one. Sprites queued so far are flushed without clipping, and everything drawn afterwards
        /// is cut to rec. CurrentScene must not be null here. Pair it with StopClipping before Draw
        /// ends the batch.
        /// </summary>
        public static void StartClip(Rectangle rec)
        {
            Clip = true;
            SpriteBatch.End();
            GraphicsDevice.ScissorRectangle = rec;
            SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null,
               Clip ? ClippingRaster : normalRaster, null, CurrentScene.Transform);
        }
        /// <summary>
        /// Flushes the clipped sprites, then reopens the batch with the normal raster state so
        /// later drawing is unclipped.
        /// </summary>
        public static void StopClipping()
        {
            SpriteBatch.End();

            Clip = false;

            SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null,
                Clip ? ClippingRaster : normalRaster, null, CurrentScene.Transform);
           
        }
        /// <summary>
        /// runs the scene
        /// </summary>
        /// <param name="scene"></param>
        public static void RunTheScene(Menu scene)
        {
            // A scene with a new name is added. One whose name is already registered replaces the
            // old entry at the same index, which keeps names unique for the SingleOrDefault
            // lookups.
            if (SceneList.Any(s => s.Name == scene.Name) == false)
            {
                SceneList.Add(scene);
            }
            else
            {
                var existingScene = SceneList.SingleOrDefault(s => s.Name == scene.Name);
                SceneList[SceneList.IndexOf(existingScene)] = scene;
            }
            RunTheScene(scene.Name);

        }

        /// <summary>
        /// runs the scene by scene's name
        /// </summary>
        /// <param name="sceneName"></param>
        public static void RunTheScene(string sceneName)
        {
            _currentSceneName = sceneName;
            // An unknown name throws NullReferenceException with the name in the message. With no
            // current scene, the target is shown at once. Otherwise the current scene is asked to
            // Leave, and the switch happens only when it raises IsEnd. The handler is attached
            // only if IsEnd has none yet, and it looks up _currentSceneName when it fires, not
            // now.
            if (SceneList.SingleOrDefault(s => s.Name == sceneName) != null)
            {
                if (CurrentScene != null)
                {
                    if (CurrentScene.IsEnd == null)
                    {
                        CurrentScene.IsEnd += () =>
                        {
                            CurrentScene = SceneList.SingleOrDefault(s => s.Name == _currentSceneName);
                            CurrentScene.Show();
                        };
                    }
                    CurrentScene.Leave();
                }
                else
                {
                    CurrentScene = SceneList.SingleOrDefault(s => s.Name == _currentSceneName);
                    CurrentScene.Show();
                }
            }
            else
                throw new NullReferenceException(sceneName + "Is not member of SceneList Collection");
        }

        public static void Update(GameTime gameTime)
        {
            // Background and components update every frame even without a scene; input, camera and
            // scene updates need a current scene. GameTime is stored only in that case, and Draw
            // passes it to drawable components.
            if (!(CurrentScene is SplashScreen) && Background != null )
            {
                Background.Update(gameTime);
            }

            for (int i = 0; i < Components.Count; i++)
            {
                var component = Components[i];
                if (component.Enabled)
                    component.Update(gameTime);
            }

            if (CurrentScene != null)
            {
                GameTime = gameTime;

				Input.Update((float)gameTime.ElapsedGameTime.TotalSeconds);
                InputManager.UpdateNewSystem(CurrentScene.Scale);

                Camera.Update(gameTime);


                // While a dialog is set and the scene is in a transition state other than Idle,
                // only the dialog is updated and the scene itself is paused.
                if (CurrentScene.DialogActive != null && CurrentScene.TransitionState != TransitionState.Idle)
                {
                    CurrentScene.DialogActive.Update(gameTime);
                }
                else
                {
                    CurrentScene.Update(gameTime);
                }

            }
        }


        /// <summary>
        /// get the scene by scene name 
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Layer GetScene(string name)
        {
            // Returns null for an unknown name; the result is typed as Layer.
            return SceneList.SingleOrDefault(s => s.Name == name);
        }

        public static T GetScene<T>(string name) where T: Menu
        {
            // The cast throws InvalidCastException when the named scene is not a T; an unknown
            // name gives null.
            return (T)SceneList.SingleOrDefault(s => s.Name == name);
        }

        public static void OnBackPressed()
        {
            // Every enabled scene in the list gets the back press, not just the current one,
            // followed by each enabled Dialog among its children.
            foreach (var scene in SceneList)
            {
                if (scene is Menu && scene.Enabled)
                {
                    scene.OnBackPressed();
                    foreach (var d in scene.Children.Where(s => s is Dialog && (s as Dialog).Enabled))
                    {
                        (d as Dialog).OnBackPressed();
                    }
                }
            }
        }

        public static void OnResize(object sender, EventArgs eventArgs)
        {
            // A resize can arrive before Initialize has built the camera; nothing is updated in
            // that case.
            if (Camera == null) return; 
            Camera.VirtualWidth = Width = GraphicsDevice.Viewport.Width; 
            Camera.VirtualHeight = Height = GraphicsDevice.Viewport.Height; 

            Center = new Vector2(Width / 2, Height / 2);
            Camera.UpdateMatrix = true;
            // A width of exactly 320 pixels is treated as the snapped layout; any other width
            // clears it.
            if (Width == 320)
            {
                IsSnappedView = true;
            }
            else
            {
                IsSnappedView = false;
            }


            // Resize can be raised before SceneList exists, hence the null check; each scene then
            // recalculates its own layout.
            if (SceneList != null)
                foreach (var scene in SceneList)
                {
                    scene.OnResize();
                }
        }

        public static void ShowMessageBox()
        {
        }

    }
}
