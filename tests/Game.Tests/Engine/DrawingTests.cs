/*
 * Runs engine drawing on the graphics device of the game from the shared fixture, between its
 * frames, so each test opens and closes its own SpriteBatch or render target. The tests check that
 * text draws its child nodes and that a sprite built from a frame uses that frame's texture and
 * rectangle. Centred text cut to a width must land where expected in pixels read back from a
 * render target. The Director must draw with no current scene, and a message dialog's actions must
 * bring its opacity to 1.
 */
using Game.Tests.Play;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RunTheShadow_Episode2.welvizo.SceneSystem.Menu;
using welviZo;
using welviZo.Graphics;
using welviZo.SceneSystem;
using Xunit;

namespace Game.Tests.Engine
{
    /// <summary>Engine drawing on the running game's device, outside its frames.</summary>
    [Collection("Game")]
    public class DrawingTests(GameFixture f)
    {
        /// <summary>
        /// Node that only counts Draw calls, so a parent's drawing of its children can be seen.
        /// </summary>
        private class Counted : Node
        {
            public int Draws;
            public Counted() : base("counted") { }
            public override void Draw() => Draws++;
        }

        [Fact]
        public void TextDrawsItsChildrenAndAFramedSpriteItsFrameFromItsOwnTexture()
        {
            var text = new SpriteText("font/arvo14", "caption");
            var child = new Counted();
            text.AddChild(child);
            using var texture = new Texture2D(Director.GraphicsDevice, 4, 4);
            // The texture name matches no asset, so anything drawn must come from the frame's own
            // texture.
            var sprite = new Sprite("no texture of this name", new SpriteFrame("a", new Rectangle(0, 0, 2, 2), texture));
            // Draw calls need an open batch; End runs in finally so the shared batch stays usable
            // for later tests even if a draw throws.
            Director.SpriteBatch.Begin();
            try
            {
                text.Draw();
                sprite.Draw();
            }
            finally
            {
                Director.SpriteBatch.End();
            }
            Assert.Equal(1, child.Draws);
            var next = new SpriteFrame("b", new Rectangle(2, 2, 2, 2), texture);
            // Setting a new frame must also move the bound rectangle to the new frame's area.
            sprite.SpriteFrame = next;
            Assert.Equal(next.Rectangle, sprite.BoundRectangle);
        }

        [Fact]
        public void AlignedTextGoesToTheGivenBatchCentredOnWhatIsLeftAfterCutting()
        {
            var device = Director.GraphicsDevice;
            using var target = new RenderTarget2D(device, 400, 60);
            using var batch = new SpriteBatch(device);
            // Draws into an off-screen 400x60 target so the pixels can be read back; clearing to
            // transparent means any alpha above zero comes from the text.
            device.SetRenderTarget(target);
            device.Clear(Color.Transparent);
            batch.Begin();
            // Centred at x = 200; the last argument, 120, is the width the too-long text is cut
            // to.
            batch.DrawStringAligment(AssetsManager.Fonts["font/arvo14"], "a name far too long for its column", new Vector2(200, 30),
                Color.White, FontAlign.Center, null, 120);
            batch.End();
            // The target is unbound before GetData, and drawing goes back to the back buffer.
            device.SetRenderTarget(null);
            var pixels = new Color[400 * 60];
            target.GetData(pixels);
            // Column index of every pixel with any alpha.
            var xs = Enumerable.Range(0, pixels.Length).Where(i => pixels[i].A > 0).Select(i => i % 400).ToList();
            // The inked width must be between 60 and the cut width of 120, and its middle must lie
            // within 6 pixels of 200.
            Assert.InRange(xs.Max() - xs.Min(), 60, 120);
            Assert.InRange((xs.Min() + xs.Max()) / 2f, 194, 206);
        }

        [Fact]
        public void DirectorDrawsWithNoSceneYetAndSkipsComponentsThatDoNotDraw()
        {
            // The scene and the component list are shared with the running game, so both are
            // restored in finally.
            var scene = Director.CurrentScene;
            // A plain GameComponent does not draw, and Director.Draw must pass over it without
            // failing.
            var component = new GameComponent(f.Game);
            Director.Components.Add(component);
            Director.CurrentScene = null;
            try
            {
                Director.Draw();
            }
            finally
            {
                Director.CurrentScene = scene;
                Director.Components.Remove(component);
            }
        }

        [Fact]
        public void MessageDialogFadesInAndStaysReadable()
        {
            var dialog = MessageDialog.Instance;
            MessageDialog.ShowDialog("interface/dialog", "Title", "A message for the player");
            // Opacity is 0 right after the dialog is shown.
            Assert.Equal(0f, dialog.Opacity);
            // Four half-second steps give two seconds of action time; ToList takes a copy because
            // actions may leave the list when they finish.
            for (int i = 0; i < 4; i++)
                foreach (var action in dialog.Actions.ToList())
                    action.Step(TimeSpan.FromSeconds(0.5));
            Assert.True(dialog.Visible);
            Assert.Equal(1f, dialog.Opacity);
            // Hides the shared singleton so later tests find it closed.
            MessageDialog.HideDialog();
        }
    }
}
