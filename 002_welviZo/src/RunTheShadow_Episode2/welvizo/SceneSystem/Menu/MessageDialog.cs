namespace RunTheShadow_Episode2.welvizo.SceneSystem.Menu
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using welviZo;
    using welviZo.Effects;
    using welviZo.Graphics;
    using welviZo.SceneSystem;
    using welviZo.SceneSystem.Menu;
    using welviZo.Utils;

    /// <summary>
    /// Simple message dialog to inform user.
    /// </summary>
    public class MessageDialog : Dialog
    {
        /// <summary>
        /// The fade out time.
        /// </summary>
        private static readonly TimeSpan FADE_OUT_TIMER = TimeSpan.FromSeconds(1);

        /// <summary>
        /// The instance.
        /// </summary>
        private static MessageDialog instance = null;

        /// <summary>
        /// The background.
        /// </summary>
        public string Background;

        /// <summary>
        /// The fade out timer.
        /// </summary>
        public TimeSpan FadeOutTimer;

        /// <summary>
        /// The message.
        /// </summary>
        public string Message;

        /// <summary>
        /// The ok button.
        /// </summary>
        public Button OkButton;

        /// <summary>
        /// The cancel button.
        /// </summary>
        public Button CanceButton;

        /// <summary>
        /// The title.
        /// </summary>
        public string Title;

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageDialog"/> class.
        /// </summary>
        /// <param name="name">Name.</param>
        public MessageDialog(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static MessageDialog Instance
        {
            get
            {
                // Created lazily on first access. ShowDialog and HideDialog use the field
                // directly, so Instance must be read before either is called.
                return instance ?? (instance = new MessageDialog("MessageDialog"));
            }
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="background">Background.</param>
        /// <param name="title">Title.</param>
        /// <param name="message">Message.</param>
        public static void ShowDialog(string background, string title, string message)
        {
            // Every show removes all children that were added to the dialog earlier.
            instance.Children.Clear();
            instance.Position = Director.Center;
            instance.Background = background;
            instance.Title = title;
            // Wrapped to 480 pixels with the same 18pt font Draw uses. Each line is joined with
            // CRLF, which leaves a trailing line break after the last line.
            var messages = GraphicHelper.WrapText(AssetsManager.Fonts["font/arvo18"], message, 480);
            instance.Message = string.Empty;
            foreach (var s in messages)
            {
                instance.Message += s + "\r\n";
            }

            instance.Visible = true;
            // Starts transparent, then queues a one-second FadeIn. The dialog stays Visible
            // after the fade, so HideDialog is what clears it.
            instance.Opacity = 0f;
            instance.FadeOutTimer = TimeSpan.Zero;
            instance.Actions.Add(new FadeIn(TimeSpan.FromSeconds(1)));
        }

        /// <summary>
        /// Hides the dialog.
        /// </summary>
        public static void HideDialog()
        {
            instance.Visible = false;
        }

        /// <summary>
        /// Draw.
        /// </summary>
        public override void Draw()
        {
            if (Visible)
            {
                // Background, title and message each multiply their colour by Opacity, so all
                // three follow the fade. Text starts 180 pixels left of centre, with the
                // title 60 above centre and the message 20 above.
                Director.SpriteBatch.DrawCentered(AssetsManager.Textures[this.Background], Position, Color.White * Opacity);
                Director.SpriteBatch.DrawString(AssetsManager.Fonts["font/arvo26"], Title, Position + new Vector2(-180f, -60), Color.White * Opacity);
                Director.SpriteBatch.DrawString(AssetsManager.Fonts["font/arvo18"], Message, Position + new Vector2(-180f, -20f), new Color(128, 128, 128) * Opacity);
                base.Draw();
            }
        }

        public override void Update(GameTime gameTime)
        {
            // Copies the dialog's opacity to every child before the base update, so child buttons
            // fade along with the dialog.
            foreach (var item in Children)
            {
                var child = item as GraphicNode;
                child.Opacity = this.Opacity;
            }

            base.Update(gameTime);
        }
    }
}
