using Microsoft.Xna.Framework.Input.Touch;

namespace RunTheShadowAE
{
    /// <summary>
    /// The host's part on a desktop: the mouse is the touch screen, and the activity is created
    /// and started as Android would.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            TouchPanel.EnableMouseTouchPoint = true;
            TouchPanel.EnableMouseGestures = true;
            new Activity1().PerformCreate(null);
        }
    }
}
