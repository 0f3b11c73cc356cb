using Android.App;
using Android.OS;
using RunTheShadow_Episode2;

namespace RunTheShadowAE
{
    /// <summary>
    /// The activity the Android host starts: it runs the game.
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
                game.Run();
            }
        }
    }
}
