/*
 * Chapter selection screen with five chapter buttons and a buy-game button that opens a purchase
 * dialog. Initialize builds the buttons once. Every Show calls RefreshState, which locks or
 * unlocks chapters from the level manager's available-chapter count and writes each unlocked
 * chapter's star total under its button. Clicking a chapter stores its 1-based number in the
 * shared settings and switches to the level menu scene. Back returns to the main menu.
 */
namespace RunTheShadow_Episode2.Interface
{
    using global::StickyMonster.GamePlay;
    using global::StickyMonster.Graphics;
    using global::StickyMonster.Models;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using RunTheShadow_Episode2.Game;
    using RunTheShadow_Episode2.welvizo.Network;
    using welviZo;
    using welviZo.Graphics;
    using welviZo.SceneSystem;
    using welviZo.SceneSystem.Menu;
    using welviZo.Utils;

    /// <summary>
    /// Level menu.
    /// </summary>
    public class ChapterMenu : Menu
    {
        /// <summary>
        /// The chapter one.
        /// </summary>
        private Button chapterOne;

        /// <summary>
        /// The chapter two.
        /// </summary>
        private Button chapterTwo;

        /// <summary>
        /// The chapter three.
        /// </summary>
        private Button chapterThree;

        /// <summary>
        /// The chapter four.
        /// </summary>
        private Button chapterFour;

        /// <summary>
        /// The chapter five.
        /// </summary>
        private Button chapterFive;

        /// <summary>
        /// The chapters.
        /// </summary>
        private Button[] chapters;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChapterMenu"/> class.
        /// </summary>
        /// <param name="name">Name.</param>
        public ChapterMenu(string name, int baseWidth = 800, int baseHeight = 480)
            : base(name, baseWidth, baseHeight)
        {
        }

        /// <summary>
        /// Back skips any dialog handling and switches straight to the main menu scene.
        /// </summary>
        public override void OnBackPressed()
        {
            Director.RunTheScene("MainMenu");
        }

        public override void Initialize()
        {
            // Chapters one to three form a row at y 220 (x 160, 400, 640). Chapters four and five
            // form a row at y 390 (x 200, 600), leaving x 400 on the lower row free for the buy
            // button. Each button gets a gray text child 44 pixels below it, whose name
            // CheckChapters later uses to find it.
            this.chapterOne = new Button("packmenu/chapter1", "Citadel", "font/arvo14")
            {
                Position = new Vector2(160, 220),
                BaseScale = new Vector2(0.9f),
                OffTextureName = "packmenu/lockchapter",
            };
            this.chapterOne.SetCenterOrigin();
            // Click handlers pass 1-based chapter numbers. CheckChapters indexes
            // GameVariables.Chapters from zero, so chapter n reads Chapters[n - 1].
            this.chapterOne.Clicked += sender => { this.PlayLevel(1); };
            this.chapterOne.AddChildAndControlByParent(
                new SpriteText("ChapterOne", AssetsManager.Fonts["font/arvo14"])
                    {
                        Offset = new Vector2(0, 44),
                        Color = Color.Gray,
                    },
                false);

            this.chapterTwo = new Button("packmenu/chapter2", "Library", "font/arvo14")
            {
                Position = new Vector2(400, 220),
                BaseScale = new Vector2(0.9f),
                OffTextureName = "packmenu/lockchapter",
            };
            this.chapterTwo.SetCenterOrigin();
            this.chapterTwo.Clicked += sender => { this.PlayLevel(2); };
            this.chapterTwo.AddChildAndControlByParent(
                new SpriteText("ChapterTwo", AssetsManager.Fonts["font/arvo14"])
                    {
                        Offset = new Vector2(0, 44),
                        Color = Color.Gray
                    },
                false);

            this.chapterThree = new Button("packmenu/chapter3", "Parade Grounds", "font/arvo14")
            {
                Position = new Vector2(640, 220),
                BaseScale = new Vector2(0.9f),
                OffTextureName = "packmenu/lockchapter",
            };
            this.chapterThree.SetCenterOrigin();
            this.chapterThree.Clicked += sender => { this.PlayLevel(3); };
            this.chapterThree.AddChildAndControlByParent(
                new SpriteText("ChapterThree", AssetsManager.Fonts["font/arvo14"])
                    {
                        Offset = new Vector2(0, 44),
                        Color = Color.Gray
                    },
                false);
            this.chapterFour = new Button("packmenu/chapter4", "Dinning Hall", "font/arvo14")
            {
                Position = new Vector2(200, 390),
                BaseScale = new Vector2(0.9f),
                OffTextureName = "packmenu/lockchapter",
            };
            this.chapterFour.SetCenterOrigin();
            this.chapterFour.Clicked += sender => { this.PlayLevel(4); };
            this.chapterFour.AddChildAndControlByParent(
                new SpriteText("ChapterFour", AssetsManager.Fonts["font/arvo14"])
                    {
                        Offset = new Vector2(0, 44),
                        Color = Color.Gray
                    },
                false);
            this.chapterFive = new Button("packmenu/chapter5", "Baker Beach", "font/arvo14")
            {
                Position = new Vector2(600, 390),
                BaseScale = new Vector2(0.9f),
                OffTextureName = "packmenu/lockchapter",
            };
            this.chapterFive.SetCenterOrigin();
            this.chapterFive.Clicked += sender => { this.PlayLevel(5); };
            this.chapterFive.AddChildAndControlByParent(
                new SpriteText("ChapterFive", AssetsManager.Fonts["font/arvo14"])
                    {
                        Offset = new Vector2(0, 44),
                        Color = Color.Gray
                    },
                false);

            AddChilds(
                this.chapterOne,
                this.chapterTwo,
                this.chapterThree,
                this.chapterFour,
                this.chapterFive);

            this.chapters = new Button[] { chapterOne, chapterTwo, chapterThree, chapterFour, chapterFive };
            // Every chapter's label is placed 10 pixels below the button centre, apart from the
            // star text at 44.
            this.chapterOne.Text.Offset = this.chapterTwo.Text.Offset =
            this.chapterThree.Text.Offset = this.chapterFour.Text.Offset =
            this.chapterFive.Text.Offset = new Vector2(0, 10);
            // The purchase dialog is created here as a child of this menu, and the buy button
            // shows it over the chapters.
            var buyGame = new BuyGameDialog("BuyGame");
            var buyButton = new Button("powerup/buygame") { Position = new Vector2(400, 390) };
            buyButton.Clicked += sender => { buyGame.Show(); };
            AddChilds(buyButton, buyGame);
            base.Initialize();
        }

        public override void Show()
        {
            // RefreshState runs before base.Show, so lock states and star counts are current
            // whenever the menu appears, for example after returning from a level or a purchase.
            this.RefreshState();
            base.Show();
        }

        public void RefreshState()
        {
            CheckChapters();

            // When the store is disabled, the buy-game button is hidden if this menu has one.
            if (IAPHONE.Instance.StoreEnabled)
            {
                var levels = gartaZaSettings.Instance.CheckReview;
            }

            else if (this.GetChildByName<Button>("powerup/buygame") != null)
            {
                this.GetChildByName<Button>("powerup/buygame").State = ButtonStatus.Unvisible;
            }
        }

        private void CheckChapters()
        {
            // AvailbleChapter counts the chapters open beyond the first. With a value of 2,
            // chapters one to three become Normal and four and five stay Disabled. A value of 0 or
            // less leaves only chapter one open.
            var unlockedExtraChapters = LevelManager.Instance.AvailbleChapter;

            // Every chapter is locked first, then the chapters allowed by unlockedExtraChapters are
            // reopened. Chapter one is always playable.
            this.chapterOne.State =
            this.chapterTwo.State =
            this.chapterThree.State =
            this.chapterFour.State =
            this.chapterFive.State = ButtonStatus.Disabled;
            this.chapterOne.State = ButtonStatus.Normal;
            // The star text uses 30 as a fixed maximum per chapter, so a chapter with 17 stars
            // shows "17 / 30 stars.". Locked chapters get no new star text.
            this.chapterOne.GetChildByName<SpriteText>("ChapterOne").Text = string.Format(
                "{0} / {1} stars.",
                LevelManager.Instance.GetStarsForLevels(GameVariables.Chapters[0]),
                30);

            if (unlockedExtraChapters > 0)
            {
                this.chapterTwo.State = ButtonStatus.Normal;
                this.chapterTwo.GetChildByName<SpriteText>("ChapterTwo").Text = string.Format(
                    "{0} / {1} stars.", 
                    LevelManager.Instance.GetStarsForLevels(GameVariables.Chapters[1]), 
                    30);
            }

            if (unlockedExtraChapters > 1)
            {
                this.chapterThree.State = ButtonStatus.Normal;
                this.chapterThree.GetChildByName<SpriteText>("ChapterThree").Text =
                    string.Format(
                        "{0} / {1} stars.", 
                        LevelManager.Instance.GetStarsForLevels(GameVariables.Chapters[2]), 
                        30);
            }

            if (unlockedExtraChapters > 2)
            {
                this.chapterFour.State = ButtonStatus.Normal;
                this.chapterFour.GetChildByName<SpriteText>("ChapterFour").Text =
                    string.Format(
                        "{0} / {1} stars.", 
                        LevelManager.Instance.GetStarsForLevels(GameVariables.Chapters[3]), 
                        30);
            }

            if (unlockedExtraChapters > 3)
            {
                this.chapterFive.State = ButtonStatus.Normal;
                this.chapterFive.GetChildByName<SpriteText>("ChapterFive").Text =
                    string.Format(
                        "{0} / {1} stars.", 
                        LevelManager.Instance.GetStarsForLevels(GameVariables.Chapters[4]), 
                        30);
            }
        }

        /// <summary>
        /// Draw.
        /// </summary>
        public override void Draw()
        {
            // Particles, background, ribbon and header are drawn first, and base.Draw then draws
            // the buttons and the purchase dialog on top.
            ParticleManager.Instance.DrawParticles();
            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["mainmenu/background"], new Vector2(400, 240), Color.White);
            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["interface/ribbon"], new Vector2(400, 86), Color.White);
            var source = new Rectangle(0, 0, 550, 75);
            // The header sheet's top 75-pixel strip holds this screen's title.
            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["interface/headers"], source, new Vector2(380, 70), Color.White);
            base.Draw();
        }

        /// <summary>
        /// The chapter number is stored in the shared settings before the scene switch.
        /// </summary>
        public void PlayLevel(int chapter)
        {
            gartaZaSettings.Instance.CurrentChapter = chapter;
            Director.RunTheScene("LevelMenu");
        }
    }
}
