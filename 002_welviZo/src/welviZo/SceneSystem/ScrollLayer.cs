using Microsoft.Xna.Framework;
using welviZo.Abstracts;
using welviZo.Input;

namespace welviZo.SceneSystem
{
    /// <summary>
    /// A layer dragged by touch along the allowed axes, kept between MinPos and the position it
    /// had when initialized. Only touches that start inside ClipRectnagle drag it, and only while
    /// its parent layer is enabled.
    /// </summary>
    public class ScrollLayer : Layer, ITouchListener
    {
        public bool HorizontalVelocity = true;
        public bool VerticalVelocity = true;
        public Vector2 MinPos;
        public Vector2 MaxPos;
        public Rectangle ClipRectnagle;
        private Touch dragTouch;

        public ScrollLayer(string name) : base(name)
        {
        }

        public override void Initialize()
        {
            base.Initialize();
            MaxPos = Position;
            Director.InputManager.AddListener(this, 0);
        }

        private bool Active
        {
            get { return !(Parent is Layer) || ((Layer)Parent).Enabled; }
        }

        public bool StartTouch(Touch touch)
        {
            if (!Active || !ClipRectnagle.Contains((int)touch.Position.X, (int)touch.Position.Y))
                return false;
            dragTouch = touch;
            return true;
        }

        public bool MoveTouch(Touch touch)
        {
            if (touch != dragTouch || !Active)
                return false;
            var offset = touch.LastFrameOffset;
            Position = Vector2.Clamp(Position + new Vector2(HorizontalVelocity ? offset.X : 0, VerticalVelocity ? offset.Y : 0), MinPos, MaxPos);
            return true;
        }

        public void EndTouch(Touch touch)
        {
            if (touch == dragTouch)
                dragTouch = null;
        }
    }
}
