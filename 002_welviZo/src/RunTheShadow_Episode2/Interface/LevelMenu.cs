/*
 * Level-select grid for the current chapter. Initialize builds ten numbered buttons tagged 1 to
 * 10. On each Show, RefreshState greys them all, then enables the button for each level in the
 * chapter that the player has unlocked and picks a star sprite. A click maps the button's tag
 * through the chapter's level list to a level id, stores it as CurrentLevel, puts GameWorld into
 * its Initialize state and switches to that scene. Back returns to ChapterMenu, and leaving this
 * scene hides the main menu's ad.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using welviZo;
using welviZo.Graphics;
using welviZo.SceneSystem;
using welviZo.SceneSystem.Menu;
using welviZo.Timers;
using RunTheShadow_Episode2.Game;
using global::StickyMonster.GamePlay;

namespace RunTheShadow_Episode2.Interface
{
    public class LevelMenu : Menu
    {
        public LevelMenu(string name, int baseWidth = 800, int baseHeight = 480) : base(name, baseWidth, baseHeight)
        {
        }

        public override void Initialize()
        {
     

            CreateLevelButtons(1, new Vector2(135, 220));

            base.Initialize();
        }

        public override void Show()
        {
     

            RefreshState();
            base.Show();
        }

        private void RefreshState()
        {
            // Every button is reset first, so a level not enabled for the current chapter stays
            // grey and clean.
            foreach (Button button in Children.Where(s => s is Button))
            {
                button.State = ButtonStatus.NonClickableGray;
                button.Name = "levelmenu/levelclean";

            }

            // CurrentChapter is 1-based, and index i in the chapter's list pairs with the button
            // tagged i + 1.
            for (var i = 0; i <= GameVariables.Chapters[gartaZaSettings.Instance.CurrentChapter - 1].Count() - 1; i++)
            {
                var idLevel = GameVariables.Chapters[gartaZaSettings.Instance.CurrentChapter-1][i];


                var playerData = LevelManager.Instance.GetPlayerData(idLevel);


                if (playerData.Enabled)
                {
                    // For example, the chapter's third entry (i = 2) drives the button tagged 3.
                    var btn =
                        Children.FirstOrDefault(s => s is Button && (int) (s as Button).Tag == i + 1) as Button;


                    btn.State = ButtonStatus.Normal;

                    // Stars 3, 2 and 1 pick a star sprite; any other count keeps the clean sprite.
                    if (playerData.Stars == 3)
                    {
                        btn.Name = "levelmenu/3star";
                    }
                    else if (playerData.Stars == 2)
                    {
                        btn.Name = "levelmenu/2star";
                    }
                    else if (playerData.Stars == 1)
                    {
                        btn.Name = "levelmenu/1star";
                    }
                    else
                    {
                        btn.Name = "levelmenu/levelclean";
                    }
                }
            }
        }

        public override void OnBackPressed()
        {
            Director.RunTheScene("ChapterMenu");
        }

        /// <summary>
        /// Builds 10 buttons numbered from levelNumber, 135 px apart horizontally and 160 px vertically;
        /// with offset (135,220) the last one lands at (675,380).
        /// </summary>
        public void CreateLevelButtons(int levelNumber, Vector2 offset)
        {
            for (var i = 0; i < 2; i++)
            {
                for (var j = 0; j < 5; j++)
                {
                   
                    var levelButton = new Button("levelmenu/levelclean", levelNumber.ToString(), "font/arvo26")
                    {
                        IsEnabled = true,
                        Position = new Vector2(j*135 + offset.X, i*160 + offset.Y),
                        BaseScale = new Vector2(0.9f),
                        Color = Color.White,
                        Tag = levelNumber
                    };
                    levelButton.Text.Offset = new Vector2(-12, 00);
                    levelButton.SetCenterOrigin();

                    // The tag is read from the clicked sender when the click happens, not from the
                    // loop variable.
                    levelButton.Clicked +=
                        s => { PlayLevel((int) ((Button) s).Tag); };

                    AddChild(levelButton);

                    levelNumber++;
                }
            }
        }


        /// <summary>
        /// levelID is the 1-based button tag. For example, tag 4 in chapter 2 selects
        /// Chapters[1][3].
        /// </summary>
        public void PlayLevel(int levelID)
        {
            gartaZaSettings.Instance.CurrentLevel = GameVariables.Chapters[gartaZaSettings.Instance.CurrentChapter-1][levelID - 1];

            // GameWorld's state is set before the scene switch, so the scene starts in its
            // Initialize state.
            GameWorld.Instance.State = GameState.Initialize;
            Director.RunTheScene("GameWorld");
        }

      

        /// <summary>
        /// Backgrounds and the header crop (the 550x80 region at y 380) are drawn first, and
        /// base.Draw puts the buttons over them.
        /// </summary>
        public override void Draw()
        {
            ParticleManager.Instance.DrawParticles();
            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["mainmenu/background"],  new Vector2(400, 240), Color.White);
           
            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["interface/ribbon"],  new Vector2(400, 86), Color.White);
            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["interface/headers"],
                new Rectangle(0, 380, 550, 80), new Vector2(380, 57), Color.White);
            base.Draw();
           
        }

        /// <summary>
        /// Hides the ad that MainMenu.Show displays.
        /// </summary>
        public override void OnLeaved(object sender)
        {
            Director.GetScene<MainMenu>("MainMenu").HideAd();
            base.OnLeaved(sender);
        }
    }
}
