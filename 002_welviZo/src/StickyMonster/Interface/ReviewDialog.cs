/*
 * Dialog asking the player to rate the game. It has a background centred in its parent, a review
 * button that calls ReviewHelper.RateGame, and a "Not Now" button that leaves the dialog.
 * Initialize reads Parent, so the dialog must be attached before it is initialized.
 */
using Microsoft.Xna.Framework;
using welviZo;
using welviZo.Graphics;
using welviZo.SceneSystem.Menu;

namespace StickyMonster.Interface
{
    internal class ReviewDialog : welviZo.SceneSystem.Menu.Dialog
    {
        private Sprite background;
        private Button notNowButton;
        private Button reviewButton;

        public ReviewDialog(string name) : base(name)
        {
        }

        public override void OnBackPressed()
        {
            // Unlike in AdsDialog, the base back handler runs first and Leave follows, and only
            // when the dialog is fully shown.
            base.OnBackPressed();
            if (TransitionState == TransitionState.Showed)
                Leave();
        }

        public override void Initialize()
        {
            background = new Sprite("interface/review");
            background.Position = new Vector2(Parent.CenterX, Parent.CenterY);
            background.SetCenterOrigin();
            AddChild(background);

            reviewButton = new Button("mainmenu/review");
            // BaseScale, not Scale, sets the size of both buttons.
            reviewButton.IsEnabled = true;

            reviewButton.Position = new Vector2(600, 350);
            reviewButton.BaseScale = new Vector2(0.65f);
            reviewButton.SetCenterOrigin();


            reviewButton.Clicked += s => { RunTheShadow_Episode2.Interface.ReviewHelper.RateGame(); };
            AddChild(reviewButton);

            notNowButton = new Button("mainmenu/rectanglebutton", "Not Now", "font/arvo14");
            notNowButton.IsEnabled = true;
            notNowButton.Position = new Vector2(200, 360);
            notNowButton.BaseScale = new Vector2(0.5f);
            notNowButton.SetCenterOrigin();


            // "Not Now" leaves the dialog and does nothing else.
            notNowButton.Clicked += s => { Leave(); };
            AddChild(notNowButton);


            // The children are added before base.Initialize runs.
            base.Initialize();
        }

        public override void Draw()
        {
            base.Draw();
            if (Visible)
            {
                if (RunTheShadow_Episode2.welvizo.Network.IAPHONE.Instance.StoreEnabled)
                {
                }
            }
        }
    }
}
