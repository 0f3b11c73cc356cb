/*
 * Runs the in-game scene as one shared instance that the Director also holds in its scene list.
 * Show calls StartGame, which uses State to choose between loading a fresh level and reopening a
 * restored one paused, and picks the tutorial or help note to open. Update steps the ModelUI level
 * only during play with no dialog open; in the other states it opens the matching dialog once.
 * CheckHud copies the score, stars, collected points and current power-up from ModelUI and the
 * settings into the HUD texts and icon. Draw paints the level before the HUD strip.
 */
using System;
using Farseer.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.DebugView;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo;
using welviZo.Audio;
using welviZo.Graphics;
using welviZo.SceneSystem;
using welviZo.SceneSystem.Menu;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Interface;
using RunTheShadow_Episode2.Dialogs;
using Button = welviZo.SceneSystem.Menu.Button;
using Stopwatch = System.Diagnostics.Stopwatch;

namespace RunTheShadow_Episode2
{
    /// <summary>
    /// The in-game scene: owns the HUD texts, the power-up button and the pause, win, game-over,
    /// power-up, tutorial and help dialogs, and turns GameState into which dialog is shown.
    /// </summary>
    public class GameWorld : Menu
	{
        public static bool GodMode;
        private static GameWorld _instance;
        public readonly Vector2 POWER_UP_COUNT = new Vector2(650, 32);
        public DebugViewXNA DebugFarseerView;
        private GameOverDialog gameOverDialog;
        private HelpDialog helpDialog;
        private PauseDialog pauseDialog;
        public Button Power;
        public SpriteText powerUpCount;
        public PowerUpDialog powerUpDialog;
        public NamedSprite PowerUpIcon;
        private SpriteText powerUpText;
        private SpriteText soulPoints;
        public SpriteText ScoreText;
        public SpriteText StarText;
        public GameState State;
        public TutorialDialog tutorialDialog;
        private WinDialog winDialog;

        public GameWorld() : base("GameWorld", 800, 480) { }

        public ModelUI Model
        {
            get { return ModelUI.Instance; }
        }

		/// <summary>
		/// The instance is created on first access, and GameControl adds this same instance to the
		/// scene list, so every caller shares one scene and its State.
		/// </summary>
		public static GameWorld Instance
		{
			get { return _instance ?? (_instance = new GameWorld()); }
		}

		/// <summary>
		/// True only on levels 1, 2, 3, 4, 6, 7, 8 and 19 while TutoriaShowed is false. One flag
		/// covers all of these levels, so level 5 or 20 never gets the tutorial, and once the flag
		/// is set no listed level does either.
		/// </summary>
		private static bool CanShowTutorial
		{
			get { return (gartaZaSettings.Instance.CurrentLevel == 1 || gartaZaSettings.Instance.CurrentLevel == 2 ||
					   gartaZaSettings.Instance.CurrentLevel == 3 || gartaZaSettings.Instance.CurrentLevel == 4 ||
					   gartaZaSettings.Instance.CurrentLevel == 6 || gartaZaSettings.Instance.CurrentLevel == 7 || gartaZaSettings.Instance.CurrentLevel == 8 || gartaZaSettings.Instance.CurrentLevel == 19) && !gartaZaSettings.Instance.TutoriaShowed; }
		}

        public override void Initialize()
        {
            // HUD positions are in the 800x480 virtual space; the right-aligned texts end at x 770
            // or 670.
            ScoreText = new SpriteText("font/arvo18") { Position = new Vector2(770, 11), Color = new Color(0xcc, 0xcc, 0xcc), FontAlign = FontAlign.Right};
            AddChild(ScoreText);
            powerUpCount = new SpriteText("font/arvo14")
            {
				Position = new Vector2(498, 41), Color = new Color(128, 128, 128), FontAlign = FontAlign.Center
            };
            AddChild(powerUpCount);
            StarText = new SpriteText("font/arvo14") { Position = new Vector2(670, 44), Color = new Color(128, 128, 128), FontAlign = FontAlign.Right};
            AddChild(StarText);
            soulPoints = new SpriteText("font/arvo14")
            {
                Position = new Vector2(770, 44),
                FontAlign = FontAlign.Right,
                Color = new Color(128, 128, 128)
            };
            AddChild(soulPoints);
            powerUpText = new SpriteText("font/arvo14")
            {               
                Position = new Vector2(520, 32),
                FontAlign = FontAlign.Right
            };
            // The icon sits on the Power button at the same point and is added after it.
            PowerUpIcon = new NamedSprite("powerup/flashbombicon", true) {Position = new Vector2(540, 38), Scale = new Vector2(0.35f)};
            Power = new Button("interface/circlebutton")
            {
                Position = new Vector2(540, 38),
                BaseScale = new Vector2(0.9f)
            };
            // The handler reads powerUpDialog at click time, so it may be assigned further down
            // this method.
            Power.Clicked += delegate
            {
                powerUpDialog.Show();
            };
            AddChild(Power);
            AddChild(PowerUpIcon);
            // The level model is initialised before the dialogs are built, and base.Initialize
            // runs last, once every child is added.
            ModelUI.Instance.Initialize();
            pauseDialog = new PauseDialog("PauseDialog");
            AddChild(pauseDialog);
            winDialog = new WinDialog("PauseDialog");
            AddChild(winDialog);
            gameOverDialog = new GameOverDialog("PauseDialog");
            AddChild(gameOverDialog);
            powerUpDialog = new PowerUpDialog("PauseDialog");
            AddChild(powerUpDialog);
            tutorialDialog = new TutorialDialog("tutorialDialog");
            AddChild(tutorialDialog);
            helpDialog = new HelpDialog("helpDialog");
            AddChild(helpDialog);
            base.Initialize();
        }

        public override void OnBackPressed()
        {
            // Back pauses only active play with no dialog open; in any other state, or over an
            // open dialog, it is ignored here.
            if (State == GameState.Play && DialogActive == null)
                State = GameState.Pause;
        }

        public override void Show()
        {
            // StartGame runs before base.Show so that State is already set when the check below
            // reads it.
            StartGame();
            AudioManager.Instance.CheckSound();
            AudioManager.Instance.PlaySong();
            Director.AccentColor = new Color(35, 35, 35);
            base.Show();
            // Director.Update runs only the open dialog while the scene fades in, so a level shown
            // with a dialog (tutorial, a resumed level's pause) skips the fade it would stay under.
            if (DialogActive != null || State == GameState.Pause)
                TransitionState = TransitionState.Idle;
        }

        /// <summary>
        /// From Menu or Initialize (what the menus and dialogs set) a fresh level is loaded and play
        /// starts; a level restored on restart arrives as Resume and is opened paused, so the player is
        /// not dropped straight into action.
        /// </summary>
        public void StartGame()
        {
            if (State == GameState.Menu || State == GameState.Initialize)
            {
                ModelUI.Instance.LoadLevel();
                GameControl.ShowAdd();
                State = GameState.Play;
            }
            else if (State == GameState.Resume)
            {
                State = GameState.Pause;
            }
            // The shared menu background set in GameControl is hidden while a level is up.
            Director.Background.Visible = false;
			// Both notes require State to be Play, so a resumed level opened paused gets neither;
			// when both could apply, the tutorial wins over the help note.
			if (CanShowTutorial && State == GameState.Play)
			{
				tutorialDialog.Show();
			}
			// The first level's note, when its tutorial is not shown.
			else if (helpDialog.CanShow() && State == GameState.Play)
			{
				helpDialog.Show();
			}
            // Levels 1 to 6 gray out the power-up button and hide its icon and count. From level 7
            // on, a power-up is made current if none is set, starting with AudioTrap.
            if (gartaZaSettings.Instance.CurrentLevel < 7)
            {
                Power.State = ButtonStatus.NonClickableGray;
                PowerUpIcon.Visible = powerUpCount.Visible = false;

            } else
            {
                if (gartaZaSettings.Instance.PowerUpManager.CurrentPowerUp == null)
                {
                    gartaZaSettings.Instance.PowerUpManager.SetCurrentPowerUp("AudioTrap");
                }
                Power.State = ButtonStatus.Normal;
                PowerUpIcon.Visible = powerUpCount.Visible = true;
            }
            // This runs after the power-up choice so the icon and count match it.
            CheckHud();
        }

        public override void Update(GameTime gameTime)
        {
            // The level holds while a dialog is open in Play (the tutorial).
            if (State == GameState.Play && DialogActive == null)
            {
                ModelUI.Instance.Update(gameTime);
                if (gartaZaSettings.Instance.CurrentLevel == 7)
                {
                    // Level 7 pulses the icon: sin(2t) + 0.35 lies between -0.65 and 1.35, so the
                    // scale swings between 0.3175 and 0.4175 around the base of 0.35, one cycle
                    // every pi seconds.
                    var result = (float) Math.Sin(Director.GameTime.TotalGameTime.TotalSeconds * 2) + 0.35f;
                    PowerUpIcon.Scale = new Vector2(0.35f + result * 0.05f);
                }
                // The HUD is rewritten only when the score has moved; CheckHud then makes
                // DisplayScore equal again.
                if (Model.DisplayScore != Model.CurrentScore)
                {
                    CheckHud();
                }
            }
            else if (State == GameState.Pause)
            {
                // The Visible checks open each dialog once instead of every frame; for a win this
                // also keeps the sound from replaying.
                if (!pauseDialog.Visible)
                    pauseDialog.Show();
            }
            else if (State == GameState.GameWin)
            {
                if (!winDialog.Visible)
                {
                    AudioManager.Instance.PlayFX("sound/tada3", .25f);
                    GameControl.HideAdd();
                    winDialog.Show();
                }
            }
            else if (State == GameState.GameOver)
            {
                if (!gameOverDialog.Visible)
                {
					GameControl.HideAdd();
                    gameOverDialog.Show();
                }
            }
            // base.Update runs in every state, not only during play.
            base.Update(gameTime);
        }

        public override void Draw()
        {
            // The level is drawn first, then the HUD strip centered at (623, 38), then base.Draw.
            ModelUI.Instance.Draw();
            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["interface/gamehud"], new Vector2(623, 38), Color.White);

            base.Draw();
        }
        
        public void LoadDebug()
        {
            // The Farseer debug view is built once for the model's physics world and reused on
            // later calls.
            if (DebugFarseerView == null)
            {
                DebugFarseerView = new DebugViewXNA(ModelUI.Instance.World);
                DebugFarseerView.DefaultShapeColor = Color.White;
                DebugFarseerView.SleepingShapeColor = Color.LightGray;
                DebugFarseerView.LoadContent(Director.GraphicsDevice, Director.ContentManager);
            }
            DebugFarseerView.Enabled = true;
            Director.IsDebug = false;
        }
        public void DrawDebug()
        {
            Director.IsDebug = false;
            if (Director.IsDebug)
            {
                ModelUI.Instance.AStarManager.Draw();
                // The projection is orthographic, the size of the screen in simulation units with
                // Y flipped, and the view is shifted by (400, 240) in simulation units.
                Matrix projection = Matrix.CreateOrthographic(ConvertUnits.ToSimUnits(Director.Width), -1 * ConvertUnits.ToSimUnits(Director.Height), 0.0f, 1000.0f);
                Matrix view = Matrix.CreateTranslation(new Vector3(-1 * ConvertUnits.ToSimUnits(400), -1 * ConvertUnits.ToSimUnits(240), 0.0f));
                DebugFarseerView.RenderDebugData(ref projection, ref view);
                ModelUI.Instance.AStarManager.Draw();
            }
        }

        public void CheckHud()
        {
            // DisplayScore is synced first; this is what stops Update from calling this method
            // again until the score changes.
            Model.DisplayScore = Model.CurrentScore;
            ScoreText.Text = Model.DisplayScore.ToString();
            if (gartaZaSettings.Instance.PowerUpManager.CurrentPowerUp != null)
            {
                powerUpCount.Text = gartaZaSettings.Instance.PowerUpManager.CurrentPowerUp.Count.ToString();
            }
            else
            {
                // With no current power-up the count shows 0 and the icon keeps its last texture.
                powerUpCount.Text = "0";
            }
            soulPoints.Text = gartaZaSettings.Instance.CollectedPoints.ToString();
            StarText.Text = gartaZaSettings.Instance.CollectedStars.ToString();
            if (gartaZaSettings.Instance.PowerUpManager.CurrentPowerUp != null)
            {
                string name;
                // "Unvisible" and "FlashBomb" each pick their own icon; any other id, AudioTrap
                // included, gets the audio-trap icon.
                if (gartaZaSettings.Instance.PowerUpManager.CurrentPowerUp.Id.Equals("Unvisible"))
                {
                    name = "powerup/unvisibleicon";                    
                }
                else if (gartaZaSettings.Instance.PowerUpManager.CurrentPowerUp.Id.Equals("FlashBomb"))
                {
                    name = "powerup/flashbombicon";
                }
                else
                {
                    name = "powerup/audiotrapicon";
                }
                PowerUpIcon.Name = name;
                powerUpText.Text = gartaZaSettings.Instance.PowerUpManager.CurrentPowerUp.Count.ToString();
            }
			// The icon and text are shown only from level 7 with a power-up set, matching the rule
			// in StartGame.
			if (gartaZaSettings.Instance.PowerUpManager.CurrentPowerUp != null && gartaZaSettings.Instance.CurrentLevel >= 7)
			{
				PowerUpIcon.Visible = powerUpText.Visible = true;
			}
			else
			{
				PowerUpIcon.Visible = powerUpText.Visible = false;
			}
        }
    }
}
