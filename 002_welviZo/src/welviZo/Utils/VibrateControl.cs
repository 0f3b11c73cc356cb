/*
 * Keeps a public vibration switch, UseVibrate, next to start and stop methods with empty bodies,
 * so calling them changes nothing.
 */
namespace welviZo.Utils
{
    public static class VibrateControl
    {
        public static bool UseVibrate;

        public static void StartVibrate(int miliseconds)
        {
        }

        public static void StopVibrate()
        {
        }




    }
}
