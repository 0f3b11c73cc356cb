using Android.App;
using Android.OS;
using Microsoft.Xna.Framework.Input.Touch;
using RunTheShadow_Episode2;

namespace RunTheShadowAE
{
    /// <summary>
    /// The activity the Android host starts: it runs the game. On a desktop the mouse is the
    /// touch screen (the stand-in TouchScreen feeds it in); MonoGame takes these settings only
    /// once the game's window exists.
    /// </summary>
    public class Activity1 : Activity
    {
        public static Activity1 Current;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Current = this;
            using (var game = new GameControl())
            {
                TouchPanel.EnableMouseTouchPoint = true;
                TouchPanel.EnableMouseGestures = true;
                welviZo.Director.Components.Add(new Stubs.TouchScreen(game));
                game.Run();
            }
        }
    }
}
