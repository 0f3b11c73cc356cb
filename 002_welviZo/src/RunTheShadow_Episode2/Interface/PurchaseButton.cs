/*
 * Button with a second text label; Initialize attaches SecondText as a child the button controls
 * before base initialization, so SecondText must be assigned before Initialize runs.
 */
using Microsoft.Xna.Framework;
using welviZo.Graphics;
using welviZo.SceneSystem.Menu;

namespace RunTheShadow_Episode2.Interface
{
    public class PurchaseButton : Button
    {
        public SpriteText SecondText;

        public PurchaseButton(string name, string text, string fontName) : base(name, text, fontName)
        {
        }

        public override void Initialize()
        {
            AddChildAndControlByParent(SecondText);
            base.Initialize();
        }
    }
}
