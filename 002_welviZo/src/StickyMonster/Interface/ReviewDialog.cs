using Microsoft.Xna.Framework;
using welviZo;
using welviZo.Graphics;
using welviZo.SceneSystem.Menu;

namespace StickyMonster.Interface
{
    /// <summary>
    /// Rating prompt. "Not Now" closes it and the review button calls ReviewHelper.RateGame.
    /// </summary>
    internal class ReviewDialog : welviZo.SceneSystem.Menu.Dialog
    {
        private Sprite background;
        private Button no;
        private Button review;

        public ReviewDialog(string name) : base(name)
        {
        }

        public override void OnBackPressed()
        {
            // The base handler runs before the Showed check, which is the opposite order to
            // AdsDialog.
            base.OnBackPressed();
            if (TransitionState == TransitionState.Showed)
                Leave();
        }

        public override void Initialize()
        {
            background = new Sprite("interface/review");
            // Parent must be set before Initialize, because the background is centred on it.
            background.Position = new Vector2(Parent.CenterX, Parent.CenterY);
            background.SetCenterOrigin();
            AddChild(background);

            review = new Button("mainmenu/review");
            review.IsEnabled = true;

            review.Position = new Vector2(600, 350);
            review.BaseScale = new Vector2(0.65f);
            review.SetCenterOrigin();


            review.Clicked += s => { RunTheShadow_Episode2.Interface.ReviewHelper.RateGame(); };
            AddChild(review);

            no = new Button("mainmenu/rectanglebutton", "Not Now", "font/arvo14");
            no.IsEnabled = true;
            no.Position = new Vector2(200, 360);
            no.BaseScale = new Vector2(0.5f);
            no.SetCenterOrigin();


            no.Clicked += s => { Leave(); };
            AddChild(no);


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
