using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using RunTheShadow_Episode2;
using welviZo;
using Xunit;

namespace Game.Tests.Play
{
    /// <summary>
    /// One game per test run, started as Activity1 starts it (mouse as touch), its settings in a
    /// fresh folder, stepped frame by frame up to the main menu.
    /// </summary>
    public class GameFixture : IDisposable
    {
        public readonly GameControl Game;

        public GameFixture()
        {
            Android.Content.Context.FilesDir = Directory.CreateTempSubdirectory("rts").FullName;
            Game = new GameControl();
            TouchPanel.EnableMouseTouchPoint = true;
            TouchPanel.EnableMouseGestures = true;
            RunUntil(() => Director.CurrentScene?.Name == "MainMenu" && Director.CurrentScene.Enabled, 1200);
        }

        /// <summary>Steps frames until the condition holds; false if it never did.</summary>
        public bool RunUntil(Func<bool> condition, int maxFrames = 600)
        {
            for (var i = 0; i < maxFrames; i++)
            {
                if (condition())
                    return true;
                Game.RunOneFrame();
            }
            return condition();
        }

        public void Frames(int count) => RunUntil(() => false, count);

        /// <summary>One finger fed to the window's touch panel, as the TouchScreen stand-in feeds it.</summary>
        public void Touch(TouchLocationState state, Vector2 at)
        {
            const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            var panel = typeof(GameWindow).GetField("TouchPanelState", any).GetValue(Game.Window);
            panel.GetType().GetMethod("AddEvent", any, null,
                new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2), typeof(bool) }, null)
                .Invoke(panel, new object[] { 1, state, at, true });
        }

        public void Dispose() => Game.Dispose();
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
