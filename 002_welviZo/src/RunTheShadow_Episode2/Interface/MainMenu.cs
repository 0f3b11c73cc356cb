/*
 * Main menu scene. Initialize builds the buttons for new game, rating, sound, leaderboards, more
 * games, full-game purchase, achievements and the two social links, and adds four dialogs as
 * children that the buttons and ShowReviewDialog open. Show displays an ad, starts the music, sets
 * the accent colour and refreshes the purchase button. The sound button cycles through three audio
 * modes and saves the choice. Back exits the game only while the menu is focused, and Update runs
 * the review check once the menu has finished its transition.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using welviZo;
using welviZo.Audio;
using welviZo.Effects;
using welviZo.Graphics;
using welviZo.Network;
using welviZo.SceneSystem;
using welviZo.SceneSystem.Menu;
using welviZo.Timers;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.welvizo;
using RunTheShadow_Episode2.welvizo.Network;
using global::StickyMonster.GamePlay;
using global::StickyMonster.Interface;
using System;

namespace RunTheShadow_Episode2.Interface
{
    public class MainMenu : Menu
    {
        /// <summary>
        /// Centre point of the header texture drawn in Draw.
        /// </summary>
        private readonly Vector2 HEADER = new Vector2(400, 95);

        private AchivmentDialog achivmentDialog;

        internal BuyGameDialog BuyGameDialog;
        private Button facebook;
        private Button fullGame;
        private Button leaderbaord;
        private Button achievements;
        private Button Help;
        private bool isPromo;
        private LeaderboardDialog leaderboardDialog;
        private Button moreGammes;
        private Button NewGame;
        private Button Review;
        private ReviewDialog reviewDialog;
        private Button Sound;
        private SpriteText soundInfoText;
        private Button twitter;
        private Button continueButton;

        public MainMenu(string name) : base(name, 800, 480)
        {
        }

        public override void Initialize()
        {
            var node = new GraphicNode("ship1");
            var bullet = new GraphicNode("bullet");


            node.BoundRectangle = new Rectangle(50, 50, 100, 40);
            bullet.BoundRectangle = new Rectangle(50, 50, 100, 40);
            NewGame = new Button("mainmenu/newgame")
            {
                IsEnabled = true,
                Position = new Vector2(400, 255)
            };
            NewGame.SetCenterOrigin();
            // New game goes to chapter selection, not straight into a level.
            NewGame.Clicked += s =>
            {
               
                
                    Director.RunTheScene("ChapterMenu");

                
            };
            AddChild(NewGame);
       
            Review = new Button("mainmenu/review")
            {
                IsEnabled = true,
                Position = new Vector2(110, 430),
                BaseScale = new Vector2(0.75f)
            };
            Review.SetCenterOrigin();
            Review.Clicked +=
                s => { ReviewHelper.RateGame(); };
            AddChild(Review);

            Sound = new Button("mainmenu/squarebutton")
            {
                IsEnabled = true,
                Position = new Vector2(750, 430),
                BaseScale = new Vector2(0.75f)
            };
            var spriteSound = new NamedSprite("interface/sound");
            Sound.AddChildAndControlByParent(spriteSound);
            Sound.SetCenterOrigin();
            // Advances the audio mode, shows its label, then sets the button's look from the new
            // settings.
            Sound.Clicked +=
                s =>
                {
                    CheckButtonSoundState(true, soundInfoText);
                    CheckTogleSoundState(Sound);
                };
            AddChild(Sound);


            leaderbaord = new Button("mainmenu/rectanglebutton", "Leaderboards", "font/arvo14")
            {
                IsEnabled = true,
                Position = new Vector2(460f, 442f),
                BaseScale = new Vector2(0.6f, 0.5f)
            };
            leaderbaord.SetCenterOrigin();

            AddChild(leaderbaord);


            leaderbaord.Clicked +=
                s =>
                {
                    // The leaderboard dialog's Show sends the score and starts a download each
                    // time it opens.
                    leaderboardDialog.Show();
                };



            var moreGames = new Button("mainmenu/rectanglebutton", @"More Games", "font/arvo14")
            {
                IsEnabled = true,
                Position = new Vector2(110, 360),
                BaseScale = new Vector2(0.55f, 0.55f),
                ScaleOnClick = false
            };
            moreGames.SetCenterOrigin();
            moreGames.Clicked +=
                s =>
                {

                    ReviewHelper.ShowDeveloperPage();
                };
            AddChild(moreGames);
            fullGame = new Button("mainmenu/rectanglebutton", "Buy Full Game", "font/arvo14")
            {
                IsEnabled = true,
                Position = new Vector2(300, 442f),
                BaseScale = new Vector2(0.6f, 0.5f)
            };
            fullGame.SetCenterOrigin();
            fullGame.Clicked +=
                s =>
                {

                    // On success the purchase unlocks the extra chapter, marks the extra levels as
                    // used, turns ads off, saves settings, and calls Refresh to grey the button.
                    // On failure nothing changes.
                    IAPHONE.Instance.PurchaseProduct("FULL_GAME", succes => {
                        if (succes)
                        {
                            gartaZaSettings.Instance.ExtraChapterPurchased = true;
                            gartaZaSettings.Instance.PowerUpManager.ExtraLevels.Used = true;
                            gartaZaSettings.Instance.AdsFree = true;
                            Settings.SaveSettings();
                            Refresh();
                        }


                    });
                };
            AddChild(fullGame);


            achievements = new Button("mainmenu/rectanglebutton", "Achievements", "font/arvo14")
            {
                IsEnabled = true,
                Position = new Vector2(620f, 442f),
                BaseScale = new Vector2(0.6f, 0.5f)
            };
            achievements.SetCenterOrigin();
            achievements.Clicked +=
                s =>
                {
                 
                        achivmentDialog.Show();
                   

                };
            AddChild(achievements);





            // Starts invisible; CheckButtonSoundState makes it opaque and adds a two-second
            // fade-out each time the mode changes.
            soundInfoText = new SpriteText("font/arvo18")
            {
                Opacity = 0,
                Position = new Vector2(660, 397),
                Scale = new Vector2(0.75f)
            };
            soundInfoText.AutoCenterOrigin = true;
            AddChild(soundInfoText);

            // At start-up the sound button is dimmed to 60% white if either effects or music is
            // off.
            if (!Settings.Instance.SoundFxEnabled || !Settings.Instance.MusicIsEnabled)
            {
                Sound.Color = Color.White * 0.6f;
            }
      
            facebook = new Button("mainmenu/squarebutton")
            {
                IsEnabled = true,
                Position = new Vector2(750, 340),
                BaseScale = new Vector2(0.75f),
                ScaleOnClick = false
            };
            facebook.SetCenterOrigin();
            facebook.Clicked +=
                s =>
                {
                    ReviewHelper.FacebookFallow();
                };
            var facebookIcon = new NamedSprite("interface/facebook");
            facebook.AddChildAndControlByParent(facebookIcon);
            AddChild(facebook);
           
            twitter = new Button("mainmenu/squarebutton")
            {
                IsEnabled = true,
                Position = new Vector2(750, 250),
                BaseScale = new Vector2(0.75f),
                ScaleOnClick = false
            };
            twitter.SetCenterOrigin();
            twitter.Clicked +=
                s =>
                {
                    ReviewHelper.TwitterFallow();
                };
            var twitterIcon = new NamedSprite("interface/twitter");
            twitter.AddChildAndControlByParent(twitterIcon);
            AddChild(twitter);

            // The dialogs are children of the menu and kept in fields, because the button handlers
            // above call Show on them.
            BuyGameDialog = new BuyGameDialog("BuyGame");
            AddChild(BuyGameDialog);

            achivmentDialog = new AchivmentDialog("AchivmentDialog");
            AddChild(achivmentDialog);

            leaderboardDialog = new LeaderboardDialog("LeaderBoard");
            AddChild(leaderboardDialog);

            reviewDialog = new ReviewDialog("ReviewDialog");
            AddChild(reviewDialog);

            base.Initialize();
        }

        public override void OnBackPressed()
        {
            // Exits only while the menu reports Focused.
            if (Focused)
            {
                Director.ExitGame = true;
            }
        }

        public override void Show()
        {
            // The ad is shown and music started before Refresh and base.Show.
            ShowAd();

            AudioManager.Instance.CheckSound();

            AudioManager.Instance.PlaySong();

            Director.AccentColor = new Color(35, 35, 35);

            Refresh();
            base.Show();
        }

        public void Refresh()
        {
            // Grey once purchased. A disabled store overrides this and hides the button, whether
            // or not it was purchased.
            fullGame.State = (gartaZaSettings.Instance.ExtraChapterPurchased)
                ? ButtonStatus.NonClickableGray
                : ButtonStatus.Normal;
            if (!RunTheShadow_Episode2.welvizo.Network.IAPHONE.Instance.StoreEnabled)
            {
               
                fullGame.State = ButtonStatus.Unvisible;
            }
        }


        /// <summary>
        /// Cycles the audio mode. Both off becomes both on, plays the song and shows "Sounds on".
        /// Effects on with music off becomes both off, shows "Sounds off" and stops playback. Any
        /// state with music on becomes effects only and shows "SFX". So starting from both on,
        /// clicks go SFX, then off, then on again. Settings are saved after each change.
        /// </summary>
        public void CheckButtonSoundState(bool showText, SpriteText infoText, bool checkButton = true)
        {
            AudioManager.Instance.CheckSound();
            if (!Settings.Instance.SoundFxEnabled && !Settings.Instance.MusicIsEnabled)
            {
                Settings.Instance.SoundFxEnabled = true;
                Settings.Instance.MusicIsEnabled = true;

                AudioManager.Instance.PlaySong();

                if (infoText != null)
                {
                    infoText.Text = "Sounds on";
                    infoText.Opacity = 1;
                    infoText.Actions.Add(new FadeOut(TimeSpan.FromSeconds(2)));
                }
            }
            else if (Settings.Instance.SoundFxEnabled && !Settings.Instance.MusicIsEnabled)
            {
                Settings.Instance.SoundFxEnabled = false;
                Settings.Instance.MusicIsEnabled = false;

                // MediaPlayer.Stop halts the song, because music is now off.
                MediaPlayer.Stop();

                if (infoText != null)
                {
                    infoText.Text = "Sounds off";
                    infoText.Opacity = 1;
                    infoText.Actions.Add(new FadeOut(TimeSpan.FromSeconds(2)));
                }
            }
            else
            {
                Settings.Instance.SoundFxEnabled = true;
                Settings.Instance.MusicIsEnabled = false;

                MediaPlayer.Stop();

                if (infoText != null)
                {
                    infoText.Text = "SFX";
                    infoText.Opacity = 1;
                    infoText.Actions.Add(new FadeOut(TimeSpan.FromSeconds(2)));
                }
            }

            // Callers can pass checkButton false to change the mode without touching the Sound
            // button.
            if (checkButton)
                CheckTogleSoundState(Sound);
            Settings.SaveSettings();
        }

        /// <summary>
        /// The button shows Normal and plain white only when both channels are on; otherwise it is
        /// ClickableGray and its colour is not reset.
        /// </summary>
        public void CheckTogleSoundState(Button soundButton)
        {
            if (!Settings.Instance.SoundFxEnabled || !Settings.Instance.MusicIsEnabled)
            {
                soundButton.State = ButtonStatus.ClickableGray;
              
            }

            else
            {
                soundButton.State = ButtonStatus.Normal;
                soundButton.Color = Color.White;
            }
        }

        /// <summary>
        /// The ad shown here is hidden again by HideAd, which LevelMenu calls when it is left.
        /// </summary>
        public void ShowAd()
        {
            GameControl.ShowAdd();
        }

        public override void OnLeaved(object sender)
        {
            base.OnLeaved(sender);
           
        }
        public void HideAd()
        {
            GameControl.HideAdd();
        }

     

        /// <summary>
        /// Particles and backgrounds are drawn before base.Draw, so the buttons and dialogs sit on
        /// top.
        /// </summary>
        public override void Draw()
        {
            ParticleManager.Instance.DrawParticles();

            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["mainmenu/background"],  new Vector2(400, 240), Color.White);
            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["mainmenu/header"],  HEADER, Color.White);
            
            
            
        

            base.Draw();
        }

        /// <summary>
        /// Public entry so other code can open the review dialog.
        /// </summary>
        public void ShowReviewDialog()
        {
            reviewDialog.Show();
        }


        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // The review prompt waits for the fade-in: a dialog shown during it freezes the menu under its black fade.
            if (TransitionState == TransitionState.Idle)
                ReviewHelper.Instance.Check();
        }
    }
}
