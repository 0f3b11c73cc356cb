/*
 * Declares a callback type that receives the current index as an int.
 */
namespace welviZo.SceneSystem.Menu
{
    public delegate void IndexChanged(int currentIndex);
}
