/*
 * Turns a sprite into a touch button that tracks a press with IsPressed and reports a completed
 * click through the Clicked callback. StartTouch accepts a press only in Normal, ClickableGray or
 * ClickableBlack state, and gives feedback either by scale actions or by a gray tint. OnClick then
 * plays a sound and calls Clicked, while OutsideTouch and OnRealase cancel the press and restore
 * the rest scale. Each assignment to State re-tints the child nodes through UpdateChildren, and
 * Draw picks the texture and tint from State. While ScaleOnClick is set, Update passes the
 * button's scale growth and its opacity on to the children.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;
using welviZo.Input;
using welviZo.Graphics;
using welviZo.Audio;
using welviZo.Effects;
using welviZo.Abstracts;

namespace welviZo.SceneSystem.Menu
{
    public class Button : Sprite, ITouch
    {
        private TouchLocationState lastState;
        /// <summary>
        /// Checked together with IsPressed by EndTouch and OnRealase, which leave the press alone
        /// while this is true; Reset clears it.
        /// </summary>
        public bool IsClicked;
        /// <summary>
        /// Set by an accepted StartTouch and required by OnClick before a click counts; cleared
        /// again by EndTouch and OnRealase.
        /// </summary>
        public bool IsPressed;
        private ButtonStatus _state;
        /// <summary>
        /// Draw renders nothing, children included, unless this is true; it is readonly and
        /// initialised true.
        /// </summary>
        private readonly bool UseStandardColor = true;
        /// <summary>
        /// Chooses the press feedback: scale actions toward BaseScale when true, a ClickableGray
        /// tint when false.
        /// </summary>
        public bool ScaleOnClick = true;
        public bool Sound = true;
        /// <summary>
        /// A key into AssetsManager.Textures, read by Draw only in the NonClickableNormal state.
        /// </summary>
        public string OffTextureName;
        public Texture2D OnTexture;
        /// <summary>
        /// Tint for the button's own texture in the gray states; UpdateChildren tints the children
        /// with Color.Gray instead.
        /// </summary>
        public Color GrayColor = new Color(64, 64, 64);
        public Color BlackColor = Color.Black;
        public SpriteText Text;
        /// <summary>
        /// The rest scale. A press targets 1.15 times this value, and a release or click targets it
        /// again.
        /// </summary>
        public Vector2 baseScale = Vector2.One;
        /// <summary>
        /// Read by Caption when it first creates the SpriteText, so a font must be chosen before
        /// the first caption is set.
        /// </summary>
        private readonly string font = GlobalSettings.DEFAULT_BUTTON_FONT;
        /// <summary>
        /// Records that UpdateChildren applied a gray or black tint, so the next Normal state knows
        /// to reset the children to white.
        /// </summary>
        private bool tinted;

        /// <summary>
        /// Static, so one value is shared by every button; OnClick plays it when Sound is true.
        /// </summary>
        public static string SOUND_NAME = "sound/keyboard";

        /// <summary>
        /// Unlike the other constructors, this one sets no BoundRectangle, BaseScale, State or
        /// centred origin.
        /// </summary>
        public Button(string name, SpriteFrame frame) :  base(name, frame)
        {
        }

        public Button(string name, string text) : this(name, text, GlobalSettings.DEFAULT_BUTTON_FONT)
        {}

        public Button(string name) : base(name)
        {
            // Name must be a key of AssetsManager.Textures, because the hit bounds are taken from
            // that texture.
            this.BoundRectangle = AssetsManager.Textures[Name].Bounds;
            // Copies the current sprite scale into baseScale as the rest scale, and sets Scale to
            // that same value.
            this.BaseScale = Scale;
            // The State setter runs UpdateChildren, which has no children to tint yet at this
            // point.
            this.State = ButtonStatus.Normal;
            SetCenterOrigin();
        }
        public Button(string name, string text, string fontName) : base(name)
        {
            this.BoundRectangle = AssetsManager.Textures[Name].Bounds;
            this.BaseScale = Scale;
            this.State = ButtonStatus.Normal;
            SetCenterOrigin();
            // Must come before the Caption assignment, because Caption builds its SpriteText from
            // font.
            this.font = fontName;
            Caption = text;
        }

        public Button(Texture2D onTexture)
        { 
            // No texture name is used here, so Draw relies on OnTexture for this button.
            this.TextureBound = this.BoundRectangle = onTexture.Bounds;
            this.OnTexture = onTexture;
            this.BaseScale = Scale;
            this.State = ButtonStatus.Normal;
        }

        public Vector2 BaseScale
        {
            get {return baseScale;}
            // Setting the rest scale also snaps the current Scale to it, cutting short any scale
            // in progress.
            set {Scale = baseScale = value;}
        }

        public string Caption
        {
            set
            {
                // Only the first assignment creates the child text node; later assignments only
                // change its string.
                if (Text == null)
                {
                    this.Text = new SpriteText(font)
                    {
                        AutoCenterOrigin = true,
                        Color = Color.White,
                        Visible = true,
                        Offset = Vector2.Zero,
                        Text = value,
                        FontAlign = FontAlign.Center
                    };
                    // Adding the text as a controlled child lets Update drive its scale and
                    // opacity and UpdateChildren drive its tint.
                    AddChildAndControlByParent(Text);
                }else
                {
                    this.Text.Text = value;
                }
            }
            // Returns an empty string while no caption has been set.
            get { return (Text != null) ? Text.Text : ""; }
        }
        
        public ButtonStatus State
        {
            get 
            { 
                return _state; 
            }
            set 
            {
                _state = value; 
                // Every assignment re-applies the children's tint and visibility, even when the
                // value does not change.
                UpdateChildren();
            }
        }
        public bool IsEnabled { get; set; }
        public Click Clicked { get; set; }
        public Click Pressed { get; set; }

        /// <summary>
        /// Acts only on a press that StartTouch accepted. Without a Clicked handler it still plays
        /// the sound, but leaves State and IsPressed unchanged.
        /// </summary>
        public virtual void OnClick(Touch touch)
        {
            if (IsPressed)
            {
                if (Sound)
                    AudioManager.Instance.PlayFX(SOUND_NAME, 1.0f, 1.0f, 1.0f, false);
                if (Clicked != null)
                {
                    if (ScaleOnClick)
                    {
                        // Clears the press-scale action still pending, so the two scale actions do
                        // not compete; Node's BeforeAction also removes it from ActionsProvider.
                        Actions.Clear();
                        
                        // Sends the button back to BaseScale and adds a 0.1 s DelayAction whose
                        // callback resets State and calls Clicked.
                        Actions.Add(new EffectCollection(
                            new ScaleToTwo(TimeSpan.FromSeconds(0.2f), BaseScale),
                            new DelayAction(TimeSpan.FromSeconds(0.1f), () =>
                            {
                                // State returns to Normal before Clicked runs, so the handler sees
                                // a button at rest and can change State itself.
                                State = ButtonStatus.Normal;
                                Clicked(this);
                            })
                        ));
                    }
                    else
                    {
                        State = ButtonStatus.Normal;
                        Clicked(this);
                    }
                }
            }
        }

        public virtual void StartTouch(Touch touch)
        {
            // NonClickable states and Unvisible ignore the touch, so IsPressed stays false and a
            // later OnClick does nothing.
            if (State == ButtonStatus.Normal || State == ButtonStatus.ClickableGray || State == ButtonStatus.ClickableBlack)
            {
                // Without scaling, the gray tint is the only press feedback; UpdateChildren grays
                // the caption as well.
                if (!ScaleOnClick)
                    State = ButtonStatus.ClickableGray;
                IsPressed = true;
                if (ScaleOnClick)
                {
                    Actions.Clear();
                    // With BaseScale (1,1) the target scale is (1.15,1.15).
                    Actions.Add(new ScaleToTwo(TimeSpan.FromSeconds(0.2f), BaseScale * 1.15f));
                }
                if (Pressed != null) Pressed(this);
            }
        }

        /// <summary>
        /// Clears the press without resetting State or scale, so a gray tint or the enlarged scale
        /// stays until something else changes them.
        /// </summary>
        public void EndTouch(Touch touch)
        {
            if (!this.IsClicked && IsPressed)
            {
                this.IsPressed = false;
                this.IsClicked = false;
            }
        }

        public void OutsideTouch(Touch touch)
        {
            // A touch that moves outside is handled exactly like a release.
            OnRealase();
        }

        public virtual void Reset()
        {
            this.IsClicked = false;
        }

        public override void Draw()
        {
            // OnTexture, when set, replaces the named texture, as a frame's texture does.
            // NonClickableNormal draws OffTextureName instead.
            var texture = OnTexture ?? SpriteFrame?.Texture ?? AssetsManager.Textures[Name];
            if (UseStandardColor)
            {
                switch (this.State)
                {
                    case ButtonStatus.Normal:
                        Director.SpriteBatch.Draw(texture,
                            Position,
                            TextureBound,
                            Color * Opacity,
                            MathHelper.ToRadians(this.Rotation),
                            Origin,
                            Scale,
                            SpriteEffects,
                            0.0f);
                        break;

                    // Drawn with the plain Color rather than a tint, and the children are not
                    // drawn in this state.
                    case ButtonStatus.NonClickableNormal:

                        Director.SpriteBatch.Draw(AssetsManager.Textures[OffTextureName],
                            Position,
                            TextureBound,
                            Color * Opacity,
                            MathHelper.ToRadians(this.Rotation),
                            Origin,
                            Scale,
                            SpriteEffects,
                            0.0f);
                        break;

                    // Both gray states share one drawing; only the clickable one also draws the
                    // children, as the check below decides.
                    case ButtonStatus.ClickableGray:
                    case ButtonStatus.NonClickableGray:

                        Director.SpriteBatch.Draw(texture,
                            Position,
                            TextureBound,
                            GrayColor * Opacity,
                            MathHelper.ToRadians(this.Rotation),
                            Origin,
                            Scale,
                            SpriteEffects,
                            0.0f);
                        break;

                    case ButtonStatus.ClickableBlack:
                    case ButtonStatus.NonClickableBlack:
                        Director.SpriteBatch.Draw(texture,
                            Position,
                            TextureBound,
                            BlackColor * Opacity,
                            MathHelper.ToRadians(this.Rotation),
                            Origin,
                            Scale,
                            SpriteEffects,
                            0.0f);
                        break;
                
                
                }
                // The caption and other children are drawn only in Normal and ClickableGray.
                // Unvisible matches no case above, so it draws neither the texture nor the
                // children.
                if (this.State == ButtonStatus.Normal || this.State == ButtonStatus.ClickableGray)
                {
                    foreach (var child in Children)
                    {
                        child.Draw();
                    }
                }
            }
        }

        /// <summary>
        /// Cancels a press that has not become a click: State returns to Normal and the scale goes
        /// back toward BaseScale.
        /// </summary>
        public virtual void OnRealase()
        {
            if (!IsClicked && IsPressed)
            {
                State = ButtonStatus.Normal;
                IsPressed = false;
                IsClicked = false;
                if (ScaleOnClick)
                {
                    Actions.Clear();
                    Actions.Add(new ScaleToTwo(TimeSpan.FromSeconds(0.2f), BaseScale));
                }
            }
        }

        public override void Update(GameTime gameTime)
        {
            // Each child must be a GraphicNode, or the typed foreach throws an
            // InvalidCastException.
            if (ScaleOnClick)
                foreach (GraphicNode child in Children)
                {
                    // The growth is added, not multiplied. With BaseScale (1,1), Scale (1.15,1.15)
                    // and a child LocalScale of (1,1), the child scale becomes (1.15,1.15).
                    child.Scale = child.LocalScale + (Scale - BaseScale);
                    child.Opacity = Opacity;
                }
            // base.Update steps the children's actions and updates them after their scale and
            // opacity have been set.
            base.Update(gameTime);
        }
        /// <summary>
        /// The tint is the colour times the current Opacity, taken at the moment State changes;
        /// later changes to Opacity do not update it.
        /// </summary>
        public void UpdateChildren()
        {
            if (this.State == ButtonStatus.NonClickableBlack || this.State == ButtonStatus.ClickableBlack)
            {
                foreach (Node child in Children)
                {
                    ((GraphicNode)child).Color = Color.Black * Opacity;
                }
                tinted = true;
            }
            if (this.State == ButtonStatus.NonClickableGray || this.State == ButtonStatus.ClickableGray)
            {
                foreach (Node child in Children)
                {
                    ((GraphicNode)child).Color = Color.Gray * Opacity;
                }
                tinted = true;
            }
            if (this.State == ButtonStatus.Normal)
            {
                // Normal also makes every child visible again, which is the only way out of the
                // hidden state set by Unvisible.
                foreach (GraphicNode child in this.Children)
                {
                    // With ScaleOnClick a press sets no gray tint, so the color is reset only after a
                    // gray or black state.
                    if(!ScaleOnClick || tinted)
                        child.Color = Color.White;
                    child.Visible = true;
                }
                tinted = false;
            }
            if (this.State == ButtonStatus.Unvisible)
            {
                foreach (Node child in this.Children)
                {
                    ((GraphicNode)child).Visible = false;
                }
            }
        }

    }
}
