/*
 * Boots the game: it fixes an 800x480 virtual screen and tap gestures, registers the splash, menu,
 * chapter, level and game scenes with the Director, and starts on the splash. StartScreen loads
 * the assets and settings and may restore a saved level. Update polls its flags once, then leaves
 * the splash for the game scene when a level was restored, or for the main menu otherwise. The
 * game is saved whenever the window is deactivated or the game exits.
 */
using System;
using Farseer.Xna.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using welviZo;
using welviZo.Animation;
using welviZo.Audio;
using welviZo.Input;
using welviZo.Graphics;
using welviZo.SceneSystem;
using welviZo.SceneSystem.Menu;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Interface;
using RunTheShadow_Episode2.welvizo.Facebook;
using RunTheShadow_Episode2.welvizo.StoreHelper;
using Button = welviZo.SceneSystem.Menu.Button;
using Extensions = welviZo.Extensions;

namespace RunTheShadow_Episode2
{
    public class GameControl : gartaZaGameControl
    {
        public StartScreen StartScreen;

        protected override void Initialize()
        {
            Content.RootDirectory = "Content";           
            TouchPanel.EnabledGestures = GestureType.Tap | GestureType.DoubleTap;
            Button.SOUND_NAME = "sound/click";          
            // The scenes built in LoadContent pass this same 800x480 size, and the background is
            // centered from these values.
            Director.VirtualWidth = 800;
            Director.VirtualHeight = 480;
            base.Initialize();
            
        }

        protected override void LoadContent()
        {
            base.LoadContent();
            StartScreen = new StartScreen();
            // StartScreen.LoadContent runs before the other scenes are built, because it sets the
            // default button font and loads the assets and settings first.
            StartScreen.LoadContent(Content);
            Director.SceneList.Add(StartScreen);
            // This name matches the one StartScreen passes to its base constructor.
            Director.RunTheScene("SplashScreen");
            Director.SceneList.Add(new Interface.MainMenu("MainMenu"));
            Director.SceneList.Add(new ChapterMenu("ChapterMenu", 800, 480));
            Director.SceneList.Add(new LevelMenu("LevelMenu", 800, 480));
            Director.SceneList.Add(GameWorld.Instance);
            Director.InitializeComponent();
            Director.LoadContent();
            // Restoring a saved level is tried only after every scene is registered and loaded;
            // LoadGame leaves RunOnGamePage true only when the restore succeeds.
            StartScreen.LoadGame();
            Director.Background = new NamedSprite("mainmenu/background", true)
            {
                Position = new Vector2(Director.VirtualWidth / 2, Director.VirtualHeight / 2)
            };
        }

        protected override void Update(GameTime gameTime)
        {
            if (StartScreen.AssetsLoaded && !StartScreen.GameIsInitalized)
            {
                // The flag is set at once so the scene switch below happens a single time.
                StartScreen.GameIsInitalized = true;
                if (gartaZaSettings.Instance.RunOnGamePage)
                {
                    Director.RunTheScene(GameWorld.Instance);
                    // RunOnGamePage is cleared once it is used, so it does not reopen the level on
                    // a later start unless SaveGame sets it again.
                    gartaZaSettings.Instance.RunOnGamePage = false;
                }
                else
                {
                    Director.RunTheScene("MainMenu");
                }
            }
            base.Update(gameTime);
        }

        public static void ShowAdd()
        {
            if (!gartaZaSettings.Instance.AdsFree)
                Stubs.AdBanner.Show();
        }

        public static void HideAdd()
        {
            Stubs.AdBanner.Hide();
        }

        protected override void OnActivated(object sender, EventArgs args)
        {

        }


        protected override void OnDeactivated(object sender, EventArgs args)
        {
            base.OnDeactivated(sender, args);
            StartScreen.SaveGame();

        }

        /// <summary>
        /// Android pauses an activity before it finishes; a desktop window closes without losing
        /// focus, so the same save runs when the game exits.
        /// </summary>
        protected override void OnExiting(object sender, ExitingEventArgs args)
        {
            base.OnExiting(sender, args);
            StartScreen.SaveGame();
        }

       
    }
}
