using Android.App;
using Android.OS;
using Microsoft.Xna.Framework.Input.Touch;
using RunTheShadow_Episode2;

namespace RunTheShadowAE
{
    /// <summary>
    /// The activity the Android host starts: it runs the game. On a desktop the mouse is the
    /// touch screen; MonoGame takes that setting only once the game's window exists.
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
                game.Run();
            }
        }
    }
}
