/*
 * A scene node that can be enabled, shown and left. It reports its end through the IsEnd callback.
 */
using System;
using welviZo.Graphics;

namespace welviZo.SceneSystem
{
    public class Layer : GraphicNode
    {
        bool _enabled;

        public Layer(string name)
            : base(name)
        {
        }

        public bool Enabled
        {
            get { return _enabled; }
            set 
            {
                _enabled = value;
                // Disabling also hides the layer, but enabling does not make it visible again.
                if (!_enabled)
                    Visible = false;
            }
        }
        public Action IsEnd;

        public virtual void OnLeaved(object sender)
        {
            // Nothing happens when no callback is attached.
            if (IsEnd != null)
                IsEnd();
        }

        public virtual void Show() { }

        public virtual void Leave() { }
    }
}
