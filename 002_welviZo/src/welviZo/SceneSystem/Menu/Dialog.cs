/*
 * Shows a modal layer over a black fade overlay that is shared by all dialogs. Show makes the
 * dialog visible and starts raising the overlay's opacity. Each Update then adds the elapsed time
 * until the fade reaches GlobalSettings.DIALOG_BACKGROUND_OPACITY after PageTransition. Leave
 * hides the dialog at once and reports it through OnLeaved. While the dialog is visible, a
 * menu-cancel input calls OnBackPressed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using welviZo;

namespace welviZo.SceneSystem.Menu
{
    public class Dialog : ClickableLayer
    {
        public Dialog(string name) : base(name)
        {
            // A new dialog stays disabled and hidden, so nothing draws or updates until Show is
            // called.
            Enabled = Visible = false;
        }

        /// <summary>
        /// Static, so every dialog fades the same overlay; showing or leaving any dialog resets its
        /// opacity to zero.
        /// </summary>
        public static ColorLayer FadeLayer = new ColorLayer("FadeOverlay", Color.Black, Director.VirtualWidth, Director.VirtualHeight);

        /// <summary>
        /// Show sets OnShow, Update moves it to Showed when the fade ends, and Leave sets OnLeave.
        /// </summary>
        protected internal TransitionState TransitionState = TransitionState.Idle;
        private float currentTransitionTime;

        public Menu Parent { get { return base.Parent as Menu; } }

        public override void Show()
        {
            currentTransitionTime = 0;
            FadeLayer.Opacity = 0;
            TransitionState = TransitionState.OnShow;
            // Content is visible from the first frame; only the overlay fades in.
            Enabled = Visible = true;
            base.Show();
        }
        public override void Leave()
        {
            currentTransitionTime = 0;
            FadeLayer.Opacity = 0;
            Enabled = Visible = false;
            TransitionState = TransitionState.OnLeave;
            OnLeaved(this);
        }

        public override void Draw()
        {
            if (Enabled)
            {
                FadeLayer.Draw();
                if (Visible)
                    base.Draw();
            }
        }

        public override void Update(GameTime gameTime)
        {
            if (TransitionState == TransitionState.OnShow)
            {
                currentTransitionTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                // If PageTransition were 0.5 s, then after 0.25 s the overlay would sit at half of
                // DIALOG_BACKGROUND_OPACITY.
                FadeLayer.Opacity = (float)(currentTransitionTime / GlobalSettings.PageTransition.TotalSeconds) * GlobalSettings.DIALOG_BACKGROUND_OPACITY;
                if (currentTransitionTime >= GlobalSettings.PageTransition.TotalSeconds)
                {
                    Visible = true;
                    TransitionState = TransitionState.Showed;
                }
            }
            if (Enabled)
            {
                // Cancel input is checked only while the dialog is visible and enabled.
                if (Visible && Director.Input.IsMenuCancel())
                {
                    OnBackPressed();
                }
                base.Update(gameTime);
            }
        }
    }
}
