/*
 * Modal help overlay that adds a "Tap to continue" label, then closes on the first tap once fully
 * shown, saving settings first; the back key closes it without saving.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using welviZo.Graphics;
using welviZo.SceneSystem.Menu;

namespace RunTheShadow_Episode2.Interface
{
    public class HelpDialog : Dialog
    {
        public NamedSprite informationImage;
        public SpriteText informationText;
        public SpriteText tapToContinue;

        public HelpDialog(string name) : base(name)
        {
        }

        public override void Initialize()

        {
            // The label is added before base.Initialize runs, so it is set up along with the
            // dialog's other children.
            tapToContinue = new SpriteText("font/ubuntu18")
                {Position = new Vector2(400, 460), AutoCenterOrigin = true, Text = "Tap to continue", Scale = new Vector2(0.75f)};

            AddChild(tapToContinue);

            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Taps are ignored until TransitionState reaches Showed, so a tap during the opening
            // transition does not close the dialog.
            if (welviZo.Director.Input.Gestures.Any(s => s.GestureType == GestureType.Tap) &&
                TransitionState == TransitionState.Showed)
            {
                welviZo.Settings.SaveSettings();
                Leave();
            }
        }

        public override void OnBackPressed()
        {
            Leave();
        }

        public bool CanShow()
        {
            // True only when the current level is 1.
            return gartaZaSettings.Instance.CurrentLevel == 1;
        }
    }
}
