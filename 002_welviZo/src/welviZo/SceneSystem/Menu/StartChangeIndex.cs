/*
 * Declares a callback type that takes no arguments and returns nothing.
 */
namespace welviZo.SceneSystem.Menu
{
    public delegate void StartChangeIndex();
}
