/*
 * Full-screen menu scene that maps a fixed design size onto the screen, fades in and out through
 * one black overlay shared by every menu, and routes cancel input to OnBackPressed. Show starts a
 * fade-in and Leave a fade-out; Update advances either one each frame and, after a fade-out,
 * raises OnLeaved and hides the menu. Input and child updates run only while Enabled, which Leave
 * clears at once, while the fade keeps advancing.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo;
using welviZo.Input;
using welviZo.Network;
using welviZo.SceneSystem;
using Color = Microsoft.Xna.Framework.Color;

namespace welviZo.SceneSystem.Menu
{
    public class Menu : ClickableLayer
    {
        /// <summary>
        /// Static, so its opacity is whatever the most recently transitioning menu set.
        /// </summary>
        public static ColorLayer FadeLayer =
            new ColorLayer("FadeOverlay", Color.Black, Director.VirtualWidth, Director.VirtualHeight);

        public int CenterX;
        public int CenterY;
        private float currentTransitionTime;

        public int Width;
        public int Height;

        public Matrix Transform => Matrix.CreateScale(Scale.X, Scale.Y, 1f);
        public TransitionState TransitionState = TransitionState.Idle;

        public Menu(string name, int baseWidth = 800, int baseHeight = 480) : base(name)
        {
            Width = baseWidth;
            Height = baseHeight;

            OnResize();
        }

        /// <summary>
        /// Returns the first Dialog child that is focused, visible or enabled, or null when none
        /// matches.
        /// </summary>
        public Dialog DialogActive
        {
            get
            {
                var dialogs = Children.Where(s => s is Dialog).Cast<Dialog>().ToList();
                foreach (var dialog in dialogs)
                {
                    if (dialog.Focused || dialog.Visible || dialog.Enabled)
                        return dialog;
                }
                return null;
            }
        }

        public override bool Visible
        {
            // Visibility comes from being the current scene; the setter writes the base value,
            // which this getter does not read.
            get { return Director.CurrentScene == this; }
            set { base.Visible = value; }
        }

        public override void Show()
        {
            currentTransitionTime = 0f;
            FadeLayer.Opacity = 1f;
            TransitionState = TransitionState.OnShow;
            Enabled = Visible = true;
        }

        public override void Leave()
        {
            Enabled = false;
            currentTransitionTime = 0f;
            FadeLayer.Opacity = 0f;
            TransitionState = TransitionState.OnLeave;
        }

        public override void Draw()
        {
            if (Visible)
            {
                for (var i = 0; i < Children.Count; i++)
                {
                    var child = Children[i];
                    // Dialogs are drawn only when both focused and enabled; other children always
                    // draw.
                    if (child is Dialog)
                    {
                        var dialog = child as Dialog;
                        if (dialog.Focused && dialog.Enabled)
                            dialog.Draw();
                    }
                    else
                        child.Draw();
                }
            }
            // The overlay is drawn after the children, so it covers them whenever the state is not
            // Idle, including Leaved.
            if (TransitionState != TransitionState.Idle)
            {
                FadeLayer.Draw();
            }
        }

        public override void Update(GameTime gameTime)
        {
            if (TransitionState == TransitionState.OnShow)
            {
                currentTransitionTime += (float)gameTime.ElapsedGameTime.TotalSeconds;

                if (currentTransitionTime >= GlobalSettings.PageTransition.TotalSeconds)
                {
                    TransitionState = TransitionState.Idle;
                }
                else
                {
                    // Example: with a 0.5 s transition, 0.2 s into the fade-in the opacity is 1 -
                    // 0.4 = 0.6.
                    FadeLayer.Opacity = 1f - (float)(currentTransitionTime /
                                                     GlobalSettings.PageTransition.TotalSeconds);
                }
            }
            else if (TransitionState == TransitionState.OnLeave)
            {
                currentTransitionTime += (float)gameTime.ElapsedGameTime.TotalSeconds;

                if (currentTransitionTime >=
                    GlobalSettings.PageTransition.TotalSeconds)
                {
                    TransitionState = TransitionState.Leaved;
                    OnLeaved(this);
                    Visible = false;
                }
                else
                {
                    FadeLayer.Opacity = (float)(currentTransitionTime /
                                                GlobalSettings.PageTransition.TotalSeconds);
                }
            }
            if (Enabled)
            {
                // Cancel input is checked before the children update, so OnBackPressed runs first
                // on each enabled frame.
                if (Director.Input.IsMenuCancel())
                {
                    OnBackPressed();
                }
                base.Update(gameTime);
            }
        }

        public override void OnLeaved(object sender)
        {
            Enabled = false;
            base.OnLeaved(sender);
        }

        public virtual void OnResize()
        {
            // Example: an 800x480 design on a 1600x960 screen gives Scale (2,2) and centre
            // (400,240); call again when the screen size changes.
            Scale = new Vector2((float)Director.Width / Width, (float)Director.Height / Height);
            CenterX = Width / 2;
            CenterY = Height / 2;
        }
    }
}
