/*
 * Shows the splash scene and performs the game's whole startup load. LoadContent queues a
 * scale-in, a hold and a callback on the splash image; the callback raises the static AssetsLoaded
 * flag that GameControl polls. LoadContent then synchronously registers every texture, sound, song
 * and font and loads levels, settings, component data and store listings. Update types a caption
 * one letter at a time with a keyboard click and then flickers its colour, and Draw fades the
 * caption with the image. SaveGame and LoadGame carry a level in progress across restarts through
 * Settings.GameData and the RunOnGamePage flag.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using gartaZa.Engine.Gui;
using welviZo;
using welviZo.Audio;
using welviZo.Effects;
using Effect = welviZo.Effects.Effect;
using welviZo.Graphics;
using welviZo.Utils;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.welvizo.Facebook;
using RunTheShadow_Episode2.welvizo.StoreHelper;
using RunTheShadow_Episode2.welvizo.Utils;

namespace RunTheShadow_Episode2
{
    public class StartScreen : SplashScreen
    {
        /// <summary>
        /// This flag is static and is raised by the splash image's effect callback rather than by
        /// the loads themselves; the loads have all finished by the time the effect runs in Update.
        /// </summary>
        public static bool AssetsLoaded;
        private readonly string fullText = "Best Games for You";
        /// <summary>
        /// GameControl sets this so that it reacts to AssetsLoaded a single time.
        /// </summary>
        public bool GameIsInitalized;
        public Color[] LogoColors =
        {
            new Color(0x40, 0x40, 0x40), new Color(0x60, 0x60, 0x60), new Color(0x80, 0x80, 0x80), Color.White,
        };
        private Color logoTextColor = Color.White;
        private int currentIndex;
        private TimeSpan timer;
        /// <summary>
        /// A letter appears only after more than 0.13 s has built up, and the timer then restarts
        /// at zero. At 60 frames a second a letter therefore takes 8 frames, about 0.133 s, and the
        /// 18 characters take about 2.4 s after the 1 s delay.
        /// </summary>
        private readonly TimeSpan timerPerLetter = TimeSpan.FromSeconds(0.13d);
        private TimeSpan delayTimer;

        public StartScreen() : base("SplashScreen", 800, 480)
        {

        }

        public override void LoadContent(ContentManager contentManager)
        {
            // This is set here, before GameControl constructs the menu scenes.
            GlobalSettings.DEFAULT_BUTTON_FONT = "font/ubuntu26";
            AddTexture("Splash");
            Image = new NamedSprite("Splash", true)
            {
                Position = new Vector2(Director.VirtualWidth / 2, Director.VirtualHeight / 2),
                Scale = Vector2.Zero,    
            };
            Image.SetCenterOrigin();
            AddChild(Image);
            var callMethod = new EffectCallMethod((s) =>
            {
                AssetsLoaded = true;
            });
            // Queued as one collection: an elastic scale-in to 0.99 over 1.35 s, a 2.25 s delay,
            // then the callback that lets GameControl leave the splash.
            Image.Actions.Add(new EffectCollection(new EaseElasticOut(new ScaleToTwo(TimeSpan.FromSeconds(1.35f), new Vector2(0.99f)), 0.5f), new Delay(TimeSpan.FromSeconds(2.25f)), callMethod));
            AddTexture("game/background");
            AddTexture("game/light512");
            AddTexture("game/glowring");
            AddTexture("game/alphaOne");
            AddTexture("game/player");
            AddTexture("game/linecircle");
            AddTexture("game/laserswitch");
            AddTexture("game/laserline");
            AddTexture("game/lasergate");
            AddTexture("game/lasernode");
            AddTexture("game/overlay");
            AddTexture("game/flashbomb");
            AddTexture("game/unvisible");
            AddTexture("game/obstacles/block64");
            AddTexture("game/obstacles/block96");
            AddTexture("game/obstacles/block128");
            AddTexture("game/obstacles/round64");
            AddTexture("game/obstacles/round96");
            AddTexture("game/obstacles/switcher");
            AddTexture("game/obstacles/wide256");
            AddTexture("game/obstacles/wide128");
            AddTexture("game/enemies/watchtower");
            AddTexture("game/enemies/towerweapon");
            AddTexture("game/enemies/enemy");
            AddTexture("game/enemies/halfenemy");
            AddTexture("game/enemies/doubleenemy");
            AddTexture("game/enemies/tripleenemy");
            AddTexture("game/lights/light60");
            AddTexture("game/lights/halflight");
            AddTexture("game/lights/doublelight60");
            AddTexture("game/lights/triplelight30");
            AddTexture("game/lights/light512");
            AddTexture("game/star");
            AddTexture("game/rotator");
            AddTexture("game/speedarrow");
            AddTexture("game/starblow");
            AddTexture("interface/menu");
            AddTexture("interface/play");
            AddTexture("interface/sound");
            AddTexture("interface/return");
            AddTexture("interface/ribbon");
            AddTexture("interface/headers");
            AddTexture("interface/dialog");
            AddTexture("interface/dialogoverlay");
            AddTexture("interface/soulhud");
            AddTexture("interface/gamehud");
            AddTexture("interface/circlebutton");
            AddTexture("interface/megapack");
            AddTexture("interface/fullgamedialog");
            AddTexture("interface/facebook");
            AddTexture("interface/twitter");
            AddTexture("interface/achivments");
            AddTexture("interface/achivbackground");
            AddTexture("interface/leaderboardoverlay");
            AddTexture("interface/review");
            AddTexture("tutorial/arrow");
            AddTexture("mainmenu/background");
            AddTexture("mainmenu/header");
            AddTexture("mainmenu/newgame");
            AddTexture("mainmenu/review");
            AddTexture("mainmenu/squarebutton");
            AddTexture("mainmenu/rectanglebutton");
            AddTexture("packmenu/chapter1");
            AddTexture("packmenu/chapter2");
            AddTexture("packmenu/chapter3");
            AddTexture("packmenu/chapter4");
            AddTexture("packmenu/chapter5");
            AddTexture("packmenu/lockchapter");
            AddTexture("powerup/audiotrapicon");
            AddTexture("powerup/buypowerup");
            AddTexture("powerup/flashbombicon");
            AddTexture("powerup/powerupbackground");
            AddTexture("powerup/unvisibleicon");
            AddTexture("powerup/plus");
            AddTexture("powerup/spbutton");
            AddTexture("powerup/starbutton");
            AddTexture("powerup/purchase");
            AddTexture("powerup/arrow");
            AddTexture("powerup/leavereview");
            AddTexture("powerup/buygame");
            AddTexture("powerup/exchange");
            AddTexture("powerup/reset");
            AddTexture("powerup/longer");
            AddTexture("levelmenu/levelclean");
            AddTexture("levelmenu/1star");
            AddTexture("levelmenu/2star");
            AddTexture("levelmenu/3star");
            AddTexture("windialog/winoverlay");
            AddTexture("windialog/finalscoreheader");
            AddTexture("windialog/scoreindicator");
            AddTexture("windialog/progress");
            AddSound("sound/click");
            AddSound("sound/keyboard");
            AddSound("sound/button2");
            AddSound("sound/movablehit");
            AddSound("sound/collision6");
            AddSound("sound/tada3");
            AddSound("sound/push");
            AddSound("sound/opendoor");
            // Songs and fonts are loaded through the shared content manager and stored under their
            // content paths, the keys used elsewhere to look them up.
            AssetsManager.Songs.Add("sound/background", Director.ContentManager.Load<Song>("sound/background"));
            AssetsManager.Fonts.Add("font/ubuntu26", Director.ContentManager.Load<SpriteFont>("font/ubuntu26"));
            AssetsManager.Fonts.Add("font/ubuntu18", Director.ContentManager.Load<SpriteFont>("font/ubuntu18"));
            AssetsManager.Fonts.Add("font/arvo18", Director.ContentManager.Load<SpriteFont>("font/arvo18"));
            AssetsManager.Fonts.Add("font/arvo26", Director.ContentManager.Load<SpriteFont>("font/arvo26"));
            AssetsManager.Fonts.Add("font/arvo14", Director.ContentManager.Load<SpriteFont>("font/arvo14"));
            AssetsManager.Fonts.Add("font/arvo11", Director.ContentManager.Load<SpriteFont>("font/arvo11"));
            LevelManager.Instance.Initialize();
            // Settings must be loaded before Init hands them to gartaZaSettings; the exception
            // report below reads CurrentChapter and CurrentLevel from them.
            welviZo.Settings.Instance.Initialize<gartaZaSettings>();
            gartaZaSettings.Init((gartaZaSettings)welviZo.Settings.Instance.GameSettings);
            // Init has just added the achievement controller to the writable components, so its
            // data is loaded here as well.
            welviZo.Settings.LoadComponentsData();
            LoadIAP();
            ExceptionEmail.CheckForPreviousException(string.Format("Pack:{0} Level:{1} {2}", gartaZaSettings.Instance.CurrentChapter, gartaZaSettings.Instance.CurrentLevel, Assembly.GetExecutingAssembly().FullName));
            // The culture is set after the settings are read, so only later number and date
            // formatting on this thread follows en-US.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        public void AddSound(string name)
        {
            // Each sound is wrapped in a SoundPool and stored under its content path.
            AssetsManager.SoundEffects.Add(name, new SoundPool(Director.ContentManager.Load<SoundEffect>(name)));
        }

        public static string AddTexture(string name)
        {
            // Returns whatever AssetsManager.AddTexture returns; the callers here ignore it.
            return AssetsManager.AddTexture(name);
        }

        public override void Leave()
        {
            // The image fades out over one second before OnLeaved is called. The caption fades
            // with it, because Draw multiplies its colour by Image.Opacity.
            var collection = new EffectCollection(new Effect[]
            {
                new FadeOut(TimeSpan.FromSeconds(1)),
                new EffectCallMethod(OnLeaved)
            });
            Image.Actions.Add(collection);
        }

        public void SaveGame()
        {
            // Only a level that is playing, paused or won is marked for resume; level state is
            // written into GameData in any GameWorld state. An earlier save's mark is dropped.
            gartaZaSettings.Instance.RunOnGamePage = false;
            if (Director.CurrentScene.Name == "GameWorld")
            {
                // The cast relies on the scene named GameWorld being of that class.
                var game = (GameWorld)Director.CurrentScene;
				if (game.State == GameState.Play || game.State == GameState.Pause || game.State == GameState.GameWin)
				{
					gartaZaSettings.Instance.RunOnGamePage = true;                     
				}
				ModelUI.Instance.SaveSettings(welviZo.Settings.Instance.GameData);
            }
            // Component data is saved first, then the live settings object is put back into
            // Settings, so the flag set above is the one written.
            welviZo.Settings.SaveComponentsData();
            welviZo.Settings.Instance.GameSettings = gartaZaSettings.Instance;
            welviZo.Settings.SaveSettings();
        }
        public void LoadGame()
        {
			try
			{
                // Restoring needs both the flag and saved level data. The level is built, its
                // content loaded and the saved state laid over it, in that order.
                if (gartaZaSettings.Instance.RunOnGamePage && welviZo.Settings.Instance.GameData.Count > 0)
                {
                    ModelUI.Instance.LoadLevel();
                    ModelUI.Instance.LoadContent(Director.ContentManager);
                    ModelUI.Instance.LoadSettings(welviZo.Settings.Instance.GameData);
                }
                else
                {
                    gartaZaSettings.Instance.RunOnGamePage = false;
                }
			}
			catch (Exception)
			{
				// Any failure while restoring clears the flag, so GameControl opens the main menu
				// instead of the game scene.
				gartaZaSettings.Instance.RunOnGamePage = false;
			}
			finally
			{
				// GameData is cleared in every case once it is read; the next SaveGame writes it
				// again.
				welviZo.Settings.Instance.GameData.Clear();
			}
        }
        
        public override void Update(GameTime gameTime)
        {
            // delayTimer keeps growing, but only its first second matters, since that is what
            // holds the caption back.
            delayTimer += gameTime.ElapsedGameTime;
            if (currentIndex < fullText.Length)
            {
                if (delayTimer.TotalSeconds > 1)
                {
                    timer += gameTime.ElapsedGameTime;
                    if (timer > timerPerLetter)
                    {
                        // Spaces are typed silently, and the click plays only if its sound is
                        // registered.
                        if (fullText[currentIndex] != ' ' && AssetsManager.SoundEffects.ContainsKey("sound/keyboard"))
                        {
                            AudioManager.Instance.PlayFX("sound/keyboard", 0.5f);
                        }
                        currentIndex++;
                        timer = TimeSpan.Zero;
                        // The clamp keeps currentIndex within the text length so that Substring in
                        // Draw stays in range.
                        currentIndex = MathHelper.Clamp(currentIndex, 0, fullText.Length);
                    }
                }
            }
            else
            {
                // After the last letter, LogoColors is sampled again every frame, so the caption
                // flickers among gray shades and white.
                logoTextColor = LogoColors[RandomHelper.RandomIntNumber(0, 4)];
            }


            base.Update(gameTime);
        }

        public override void Draw()
        {
            // The caption is drawn centered at y 400, and only when its font is registered.
            if (AssetsManager.Fonts.ContainsKey("font/ubuntu26"))
            {
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/ubuntu26"], fullText.Substring(0, currentIndex), new Vector2(Director.VirtualWidth / 2, 400), logoTextColor * Image.Opacity, FontAlign.Center);
            }
            base.Draw();
        }


        public void LoadIAP()
        {
            welvizo.Network.IAPHONE.Instance.Initialize();
            // Store listings are requested with a completion callback that does nothing.
            welvizo.Network.IAPHONE.Instance.LoadProductListings(() => { });
        }
    }
}
