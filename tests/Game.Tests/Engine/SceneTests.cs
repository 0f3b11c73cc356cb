/*
 * Checks engine parts that share static state in Director and AssetsManager. These are texture
 * loading through a replaced ContentManager, a scroll layer driven by hand-made touches, camera
 * shake, colour passed down to children, and the back button reaching scenes and dialogs. Tests
 * set the static fields they need directly, which is why they belong to the Static collection.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using welviZo;
using welviZo.Input;
using welviZo.SceneSystem;
using welviZo.SceneSystem.Menu;
using Xunit;

namespace Game.Tests.Engine
{
    [Collection("Static")]
    public class SceneTests
    {
        /// <summary>
        /// ContentManager whose Load only counts calls and returns default, so no asset file is
        /// read.
        /// </summary>
        private class CountingContent : ContentManager
        {
            public int Loads;
            public CountingContent() : base(new GameServiceContainer()) { }
            public override T Load<T>(string assetName) { Loads++; return default; }
        }

        [Fact]
        public void AddTextureLoadsEachNameOnce()
        {
            var content = new CountingContent();
            Director.ContentManager = content;
            // Removes any earlier entry so that the first AddTexture really loads.
            AssetsManager.Textures.Remove("test/once");
            Assert.Equal("test/once", AssetsManager.AddTexture("test/once"));
            Assert.Equal("test/once", AssetsManager.AddTexture("test/once"));
            // The second call finds the name in Textures and does not load again; both calls
            // return the name as the key.
            Assert.Equal(1, content.Loads);
            Assert.True(AssetsManager.Textures.Remove("test/once"));
        }

        [Fact]
        public void ScrollLayerMovesOnAllowedAxesBetweenMinPosAndItsStart()
        {
            // The layer needs an input manager; TouchPanelManager has no public constructor, so
            // one is made by reflection, and only if none exists.
            Director.InputManager ??= (TouchPanelManager)Activator.CreateInstance(typeof(TouchPanelManager), true);
            // Horizontal scrolling only; MinPos limits how far left the layer can go, and the
            // start position (0, 10) how far right.
            var layer = new ScrollLayer("list") { Position = new Vector2(0, 10), MinPos = new Vector2(-200, -200),
                VerticalVelocity = false, ClipRectnagle = new Rectangle(0, 0, 800, 480) };
            layer.Initialize();
            var outside = new Touch();
            outside.Initialize(new Vector2(900, 100), 2);
            // A touch outside the 800x480 clip rectangle is not taken.
            Assert.False(layer.StartTouch(outside));

            var touch = new Touch();
            touch.Initialize(new Vector2(400, 200), 1);
            Assert.True(layer.StartTouch(touch));
            // The finger moves -100 in x and +50 in y: x follows, and y stays at 10 because
            // vertical movement is off.
            touch.Refresh(new Vector2(300, 250));
            layer.MoveTouch(touch);
            Assert.Equal(new Vector2(-100, 10), layer.Position);
            touch.Refresh(new Vector2(0, 0));
            layer.MoveTouch(touch);
            // A further -300 would give x = -400, but the layer stops at MinPos.X = -200.
            Assert.Equal(new Vector2(-200, 10), layer.Position);
            touch.Refresh(new Vector2(700, 0));
            layer.MoveTouch(touch);
            // A +700 move would give 500, but the layer stops at its start x of 0.
            Assert.Equal(new Vector2(0, 10), layer.Position);
        }

        [Fact]
        public void CameraShakeEndsWhereItStarted()
        {
            var camera = new welviZo.Base.Camera(new Viewport(0, 0, 800, 480)) { Position = new Vector2(50, 20) };
            // Shakes for 0.1 s; one 0.2 s update passes the end, so the camera must be back at its
            // position.
            camera.ShackeCamera(0.1f);
            camera.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(0.2)));
            Assert.Equal(new Vector2(50, 20), camera.Position);
        }

        [Fact]
        public void GlobalColorTintsTheNodeAndItsGraphicChildren()
        {
            var node = new welviZo.Graphics.GraphicNode("n");
            // Setting GlobalColor also sets the node's own Color.
            node.GlobalColor = Color.Red;
            Assert.Equal(Color.Red, node.Color);
            var child = new welviZo.Graphics.GraphicNode("c");
            node.AddChild(child);
            // A child added after the first call is reached by the next one.
            node.GlobalColor = Color.Blue;
            Assert.Equal((Color.Blue, Color.Blue), (node.Color, child.Color));
        }

        /// <summary>
        /// Menu subclass that counts back presses.
        /// </summary>
        private class Scene : Menu
        {
            public int Back;
            public Scene(string name) : base(name) { }
            public override void OnBackPressed() => Back++;
        }

        /// <summary>
        /// Dialog subclass that counts back presses.
        /// </summary>
        private class Popup : Dialog
        {
            public int Back;
            public Popup(string name) : base(name) { }
            public override void OnBackPressed() => Back++;
        }

        [Fact]
        public void BackPressReachesEnabledScenesAndTheirOpenDialogs()
        {
            var scene = new Scene("a") { Enabled = true };
            var closedScene = new Scene("b");
            Popup open = new Popup("open") { Enabled = true }, closed = new Popup("closed");
            // Only the enabled scene and its enabled dialog should get the press.
            scene.AddChilds(open, closed);
            closedScene.AddChild(new Popup("other") { Enabled = true });
            // The disabled scene is listed first, so list order alone does not pick the receiver.
            Director.SceneList = new List<Menu> { closedScene, scene };

            Director.OnBackPressed();
            Assert.Equal(1, scene.Back);
            Assert.Equal(1, open.Back);
            Assert.Equal(0, closed.Back);
            Assert.Equal(0, closedScene.Back);
            // The disabled scene's dialog gets nothing, even though it is enabled.
            Assert.Equal(0, ((Popup)closedScene.Children[0]).Back);
        }
    }
}
