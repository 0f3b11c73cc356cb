/*
 * Declares a callback type that receives the sender object and returns nothing.
 */
namespace welviZo.SceneSystem.Menu
{
    public delegate void Click(object sender);
}
