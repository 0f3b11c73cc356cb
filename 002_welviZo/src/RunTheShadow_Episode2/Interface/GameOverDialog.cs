/*
 * Game-over dialog with a retry button and a return-to-menu button, drawn over a background,
 * ribbon, header and GAME OVER text. Initialize builds everything once and leaves the dialog
 * hidden. Both buttons, and the back key while the dialog is visible, reset the game world's state
 * to Initialize. Retry then restarts the game, while the menu path switches to the main menu
 * scene.
 */
namespace RunTheShadow_Episode2.Interface
{
    using global::StickyMonster.Graphics;
    using Microsoft.Xna.Framework;
    using welviZo;
    using welviZo.Graphics;
    using welviZo.SceneSystem;
    using welviZo.SceneSystem.Menu;

    /// <summary>
    /// GameOver dialog.
    /// </summary>
    public class GameOverDialog : Dialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GameOverDialog"/> class.
        /// </summary>
        /// <param name="name">Name.</param>
        public GameOverDialog(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Initialize this instance.
        /// </summary>
        public override void Initialize()
        {
            // base.Initialize runs before any children are added here.
            base.Initialize();
            var background = new NamedSprite("interface/dialog", true)
            {
                Position = new Vector2(400, 240)
            };
            background.SetCenterOrigin();
            AddChild(background);

            // Parent.CenterX is read here, so the dialog must already have a parent when
            // Initialize runs.
            var ribbon = new NamedSprite("interface/ribbon", true)
            {
                Visible = true,
                Position = new Vector2(Parent.CenterX, 70)
            };
            ribbon.SetCenterOrigin();
            AddChild(ribbon);

            // The header sheet's row starting at y 280 holds this dialog's title, drawn at
            // three-quarter size.
            var banner = new NamedSprite("interface/headers", new Rectangle(0, 280, 550, 80))
            {
                Visible = true,
                Position = new Vector2(400, 40),
                Scale = new Vector2(0.75f)
            };
            banner.SetCenterOrigin();
            AddChild(banner);

            var retryButton = new Button("mainmenu/squarebutton")
            {
                IsEnabled = true,
                Position = new Vector2(336, 380),
                BaseScale = new Vector2(0.75f)
            };
            retryButton.SetCenterOrigin();
            // Retry closes the dialog first, then sets the world state to Initialize before
            // calling StartGame.
            retryButton.Clicked += (s) =>
            {
                Leave();
                GameWorld.Instance.State = GameState.Initialize;
                GameWorld.Instance.StartGame();
            };
            AddChild(retryButton);
            var retryIcon = new NamedSprite("interface/return", true)
            {
                LocalScale = new Vector2(0.75f)
            };
            retryButton.AddChildAndControlByParent(retryIcon);

            var menuButton = new Button("mainmenu/squarebutton")
            {
                IsEnabled = true,
                Position = new Vector2(464, 380),
                BaseScale = new Vector2(0.75f)
            };
            menuButton.SetCenterOrigin();
            // The menu path sets the state before the scene switch and closes the dialog
            // afterwards.
            menuButton.Clicked += (s) =>
            {
                GameWorld.Instance.State = GameState.Initialize;
                Director.RunTheScene("MainMenu");
                Leave();
            };
            menuButton.AddChildAndControlByParent(new NamedSprite("interface/menu", true) { LocalScale = new Vector2(0.75f) });
            AddChild(menuButton);
            this.AddChild(new SpriteText("font/arvo26", "GAME OVER") { Position = new Vector2(400f, 240f) });

            // The dialog stays hidden until something shows it.
            this.Visible = false;
        }

        public override void OnBackPressed()
        {
            // Back acts only while the dialog is visible, and then does the same as the menu
            // button.
            if (this.Visible)
            {
                GameWorld.Instance.State = GameState.Initialize;
                Director.RunTheScene("MainMenu");
                Leave();
            }
        }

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
