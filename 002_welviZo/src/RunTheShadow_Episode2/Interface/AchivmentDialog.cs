/*
 * Shows the achievement list as a horizontally scrolling strip inside a modal dialog. Initialize
 * builds the static parts (background, scroll layer and back button) once, and Show puts the strip
 * back at its start position. Draw then reads the achievement collection every frame and places
 * each entry by its index plus the scroll layer's current offset. The scroll layer supplies only
 * the offset and the clip bounds; the tiles are drawn directly rather than added as its children.
 * Whichever tile passes the screen centre sets the description text shown beneath the strip.
 */
namespace RunTheShadow_Episode2.Interface
{
    using Game.Achivments;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using welviZo;
    using welviZo.Effects;
    using welviZo.Graphics;
    using welviZo.SceneSystem;
    using welviZo.SceneSystem.Menu;
    using welviZo.Utils;

    /// <summary>
    /// ACH MENU.
    /// </summary>
    public class AchivmentDialog : Dialog
    {
        /// <summary>
        /// The scroll layer.
        /// </summary>
        private ScrollLayer scrollLayer;

        /// <summary>
        /// The last description.
        /// </summary>
        private string lastDescription = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="AchivmentDialog"/> class.
        /// </summary>
        /// <param name="name">Name.</param>
        public AchivmentDialog(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Both the back key and the back button's click handler close the dialog through Leave.
        /// </summary>
        public override void OnBackPressed()
        {
            Leave();
        }

        /// <summary>
        /// Initialize this instance.
        /// </summary>
        public override void Initialize()
        {
            var background = new NamedSprite("interface/dialog", true)
            {
                Position = new Vector2(400f, 260f)
            };
            background.SetCenterOrigin();
            AddChild(background);

            // The layer can move only horizontally, and the furthest left it may go is an offset
            // of -2900.
            scrollLayer = new ScrollLayer("HelpScrollLayer");
            scrollLayer.VerticalVelocity = false;
            scrollLayer.HorizontalVelocity = true;
            scrollLayer.Position = new Vector2(150, 0);
            scrollLayer.MinPos = new Vector2(-2900f, 0);
            // The clip rectangle leaves a 30-pixel margin at each side. Draw reuses it to clip
            // both the tiles and the description.
            scrollLayer.ClipRectnagle = new Rectangle(30, 0, Director.Width - 60, 480);
            this.AddChild(scrollLayer);

            // The back button sits at the lower right and carries a play icon child scaled to
            // match it.
            var backButton = new Button("mainmenu/squarebutton")
            {
                IsEnabled = true,
                OrigPosition = new Vector2(740, 420),
                BaseScale = new Vector2(0.75f)
            };
            backButton.SetCenterOrigin();
            backButton.Clicked += (s) => { OnBackPressed(); };
            var playIcon = new NamedSprite("interface/play", true)
            {
                LocalScale = new Vector2(0.75f)
            };

            backButton.AddChildAndControlByParent(playIcon);
            this.AddChild(backButton);
            // base.Initialize runs only after all children have been added.
            base.Initialize();
        }

        /// <summary>
        /// Show this instance.
        /// </summary>
        public override void Show()
        {
            // Each time the dialog opens, the strip returns to offset 150, which puts the first
            // tile at x = 100 + 150 = 250.
            scrollLayer.Position = new Vector2(150, 0);
            base.Show();
        }

        /// <summary>
        /// Draw.
        /// </summary>
        public override void Draw()
        {
            // The shared fade layer is drawn first, so it lies behind the dialog.
            Dialog.FadeLayer.Draw();
            base.Draw();
            var index = 0;
            // Everything up to StopClipping, including the description, is limited to the scroll
            // layer's clip rectangle.
            Director.StartClip(this.scrollLayer.ClipRectnagle);
            foreach (var ach in gartaZaSettings.Instance.AchivmentController.Achievements)
            {
                // Tiles are 275 pixels apart, starting at x 100, and are shifted by the scroll
                // offset. With offset 150, index 2 lands at 100 + 550 + 150 = 800.
                var position = new Vector2(100 + index * 275, 240) + scrollLayer.Position;
                if (ach.Value.IsAchived)
                {
                    Director.SpriteBatch.DrawCentered(AssetsManager.Textures["interface/achivbackground"], position, Color.White);
                    // The icon comes from one sheet, with 77-pixel rows chosen by index, so index
                    // 3 reads from y 231. The sheet's row order has to match the order of the
                    // achievement collection.
                    Director.SpriteBatch.DrawCentered("interface/achivments", position + Vector2.UnitY * 10, Color.White, 0, new Rectangle(0, index * 77, 192, 77));
                    Director.SpriteBatch.DrawStringAligment(
                        AssetsManager.Fonts["font/arvo14"],
                        ach.Value.Name,
                        position + new Vector2(0f, -40f),
                        Color.White,
                        FontAlign.Center);
                }
                else
                {
                    // An entry that is not yet achieved shows the lock image and its name, with no
                    // icon.
                    Director.SpriteBatch.DrawCentered(AssetsManager.Textures["packmenu/lockchapter"], position, Color.White);
                    Director.SpriteBatch.DrawStringAligment(
                        AssetsManager.Fonts["font/arvo14"],
                        ach.Value.Name,
                        position + new Vector2(0f, -40f),
                        Color.White,
                        FontAlign.Center);
                }

                // A tile whose centre lies within 20 pixels of x 400 supplies the description. For
                // example, index 0 qualifies when the offset is between 280 and 320. If no tile is
                // there, the previously chosen text stays.
                if (position.X > 380 && position.X < 420)
                {
                    lastDescription = ach.Value.Description;
                }

                index++;
            }

            Director.SpriteBatch.DrawStringAligment(
                        AssetsManager.Fonts["font/arvo18"],
                        lastDescription,
                        new Vector2(400f, 350f),
                        Color.White,
                        FontAlign.Center);
            // The ribbon and header are drawn after clipping stops, so the strip never covers
            // them.
            Director.StopClipping();

            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["interface/ribbon"], new Vector2(400f , 70), Color.White);
            var source = new Rectangle(0, 670, 550, 80);
            Director.SpriteBatch.DrawCentered(AssetsManager.Textures["interface/headers"], source, new Vector2(400f, 50), Color.White);
        }

        /// <summary>
        /// Update the scene. Instant the actions.
        /// </summary>
        /// <param name="gameTime">Game time.</param>
        public override void Update(GameTime gameTime)
        {
            // While the dialog is disabled, its children and actions receive no updates.
            if (Enabled)
            {
                base.Update(gameTime);
            }
        }
    }
}
