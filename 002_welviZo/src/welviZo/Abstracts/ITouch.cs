using welviZo.Input;

namespace welviZo.Abstracts
{
    /// <summary>
    /// A control that reacts to the touches its layer routes to it.
    /// </summary>
    public interface ITouch
    {
        void StartTouch(Touch touch);
        void EndTouch(Touch touch);
        void OnClick(Touch touch);
        void OutsideTouch(Touch touch);
    }

    /// <summary>
    /// Receives touches from the TouchPanelManager.
    /// </summary>
    public interface ITouchListener
    {
        bool StartTouch(Touch touch);
        bool MoveTouch(Touch touch);
        void EndTouch(Touch touch);
    }
}
