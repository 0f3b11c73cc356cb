/*
 * Dialog that shows a full-screen ad background with a back button, plus up to three buttons for
 * other games. The game buttons are built on the first Show from AdsManager's GameToAdvertising
 * entries 0–2. Each button's image comes from AdsManager, and a click opens that entry through
 * ReviewHelper. Back leaves the dialog only when it is fully shown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using welviZo;
using welviZo.Audio;
using welviZo.Graphics;
using welviZo.Input;
using welviZo.Network;
using welviZo.SceneSystem.Menu;
using gartaZaEgnine.Extensions;
using System;
using RunTheShadow_Episode2.Interface;

namespace StickyMonster.Interface
{
    public class AdsDialog : Dialog
    {
        public int[] BottomIndex;

        public Button first;
        public Button second;
        public Button third;
        public int MainIndex;

        public Vector2 StartOffset = new Vector2(0, 100);

        public AdsDialog(string name) : base(name)
        {

        }

        public override void Initialize()
        {
            // The background texture is registered before the sprite that uses it is created.
            AssetsManager.AddTexture("ads/adbackground");

            Sprite background = new Sprite("ads/adbackground");
            background.Position = Director.VirtualCenter;
            background.SetCenterOrigin();
            AddChild(background);


            Button backButton = new Button("interface/back");
            backButton.Position = new Vector2(70,50);
            backButton.Scale = new Vector2(.75f);
            backButton.SetCenterOrigin();
            // The back button goes through the same path as the hardware back key.
            backButton.Clicked += sender => OnBackPressed();
            AddChild(backButton);
            base.Initialize();
        }

        public override void Show()
        {
            try
            {
                // The buttons are built only when first is null, so later calls to Show reuse
                // them. Their x position uses Parent, so the dialog must already have a parent.
                if (first == null)
                {
                    first = new Button(welviZo.Network.AdsManager.Instance.GetImage(welviZo.Network.AdsManager.Instance.GameToAdvertising[0]));
                    // The three buttons are centred horizontally and placed 200 units apart, at y
                    // = 184, 384 and 584.
                    first.Position = new Vector2(Parent.CenterX, 184);
                    first.SetCenterOrigin();
                    first.Clicked += sender =>
                    {
                        ReviewHelper.OpenApplication(welviZo.Network.AdsManager.Instance.GameToAdvertising[0]);
                    };
                    AddChild(first);

                    second = new Button(welviZo.Network.AdsManager.Instance.GetImage(welviZo.Network.AdsManager.Instance.GameToAdvertising[1]));
                    second.Position = new Vector2(Parent.CenterX, 384);
                    second.SetCenterOrigin();
                    second.Clicked += sender =>
                    {
                        ReviewHelper.OpenApplication(welviZo.Network.AdsManager.Instance.GameToAdvertising[1]);
                    };
                    AddChild(second);


                    third = new Button(welviZo.Network.AdsManager.Instance.GetImage(welviZo.Network.AdsManager.Instance.GameToAdvertising[2]));
                    third.Position = new Vector2(Parent.CenterX, 584);
                    third.SetCenterOrigin();
                    third.Clicked += sender =>
                    {
                        ReviewHelper.OpenApplication(welviZo.Network.AdsManager.Instance.GameToAdvertising[2]);
                    };
                    AddChild(third);
                }
            }
            catch (Exception e)
            {

            }
            base.Show();
        }

        public override void OnBackPressed()
        {
            // Leave is called only when the show transition has finished; the base handler runs
            // after that in every case.
            if (TransitionState == TransitionState.Showed)
                Leave();
            base.OnBackPressed();
        }

        public override void Leave()
        {
            base.Leave();
        }

        /// <summary>
        /// Builds the texture key "ads/&lt;lowercase name&gt;/0" and returns what
        /// AssetsManager.AddTexture returns. For example, "Foo" gives "ads/foo/0".
        /// </summary>
        public string LoadApplicationSprite(string application)
        {
            return AssetsManager.AddTexture(string.Format("ads/{0}/{1}", application.ToLower(), 0));
        }
    }
}
