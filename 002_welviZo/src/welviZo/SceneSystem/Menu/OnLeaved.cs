/*
 * Has the same shape as Click, but is a separate delegate type, so neither converts to the other
 * implicitly.
 */
namespace welviZo.SceneSystem.Menu
{
    public delegate void OnLeaved(object sender);
}
