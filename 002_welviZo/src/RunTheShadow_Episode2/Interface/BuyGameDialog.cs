/*
 * Offers the full-game purchase in a dialog. Its background and buy button are built on the first
 * Show and reused afterwards. Clicking the button sends a purchase request through the store
 * wrapper, and only a successful result changes any settings.
 */
namespace RunTheShadow_Episode2.Interface
{
    using global::StickyMonster.Graphics;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using RunTheShadow_Episode2.welvizo.Network;
    using welviZo;
    using welviZo.Graphics;
    using welviZo.SceneSystem;
    using welviZo.SceneSystem.Menu;

    internal class BuyGameDialog : Dialog
    {
        Button fullGame;

        public BuyGameDialog(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Leave is called before the base back handling runs.
        /// </summary>
        public override void OnBackPressed()
        {
            Leave();
            base.OnBackPressed();
        }

        public override void Show()
        {

            // Both checks stop repeated Show calls from adding a second background or button.
            if (this.GetChildByName<NamedSprite>("interface/fullgamedialog") == null)
            {
                var background = new NamedSprite("interface/fullgamedialog", true);
                background.Position = new Vector2(Director.Center.X, 230f);
                background.SetCenterOrigin();
                AddChild(background);
            }

            if (fullGame == null)
            {
                this.fullGame = new Button("mainmenu/rectanglebutton", "Buy Full Game", "font/arvo18");
                this.fullGame.IsEnabled = true;
                this.fullGame.Position = new Vector2(400, 425);
                this.fullGame.Text.Color = new Color(41, 171, 226);
                this.fullGame.SetCenterOrigin();
                this.fullGame.Clicked += (s) => { BuyFullGame(); };
                AddChild(this.fullGame);
            }

            base.Show();
        }

        public void BuyFullGame()
        {
            // On success, three settings flags are set and saved, and the main menu is refreshed
            // before the dialog closes. On a failed purchase nothing changes and the dialog stays
            // open.
            IAPHONE.Instance.PurchaseProduct("FULL_GAME", (succes) =>
            {
                if (succes)
                {
                    gartaZaSettings.Instance.ExtraChapterPurchased = true;
                    gartaZaSettings.Instance.PowerUpManager.ExtraLevels.Used = true;
                    gartaZaSettings.Instance.AdsFree = true;
                    Settings.SaveSettings();
                    Director.GetScene<MainMenu>("MainMenu").Refresh();
                    Leave();
                }
            });
        }
    }
}
