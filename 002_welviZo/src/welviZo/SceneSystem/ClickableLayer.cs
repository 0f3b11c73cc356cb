/*
 * Turns touches into button events for a layer. The input manager calls StartTouch, MoveTouch and
 * EndTouch on this listener once Initialize has registered it. Each active touch is mapped to the
 * visible button children it started on. While the touch moves, buttons it slides off get
 * OutsideTouch and are dropped. On release, the buttons still held get OnClick if the touch ends
 * over them and the layer is focused, then EndTouch. Any visible, enabled child Dialog takes the
 * focus away from the layer.
 */
using System.Collections.Generic;
using System.Linq;
using welviZo.Abstracts;
using welviZo.Graphics;
using welviZo.Input;
using welviZo.SceneSystem.Menu;

namespace welviZo.SceneSystem
{
    public class ClickableLayer : Layer, ITouchListener
    {
        /// <summary>
        /// Maps each active touch to the buttons still tracked for it. Entries are written by
        /// StartTouch, pruned by MoveTouch and removed by EndTouch.
        /// </summary>
        protected Dictionary<Touch, List<ITouch>> currentButtons = new Dictionary<Touch, List<ITouch>>();

        public ClickableLayer(string name)
            : base(name)
        {
            
        }

        public virtual List<ITouch> Buttons
        {
            // The list is rebuilt from the children on every access, so buttons added or removed
            // later are picked up.
            get { return GetChildsByType<ITouch>(); }
        }

        public bool Focused
        {
            get 
            { 
                // Any visible, enabled Dialog child blocks input to the layer's own buttons.
                if (Children.Any(s => s is Dialog && (s as Dialog).Visible && (s as Dialog).Enabled))
                    return false;
                return Enabled;
            }
        }

        public virtual bool StartTouch(Touch touch)
        {
            // A touch that starts while the layer is unfocused or disabled is not recorded, so its
            // later moves and its release are ignored.
            if (!Focused || !Enabled)
                return false;

            var buttons = GetButtons(touch);
            foreach (var button in buttons)
            {
                button.StartTouch(touch);
            }
            // Assigning by key replaces any older entry for the same touch instead of throwing.
            currentButtons[touch] = buttons;
            return true;
        }

        public virtual void EndTouch(Touch touch)
        {
            // Only the buttons this touch started on get the release: OnClick where it ends over
            // them while the layer has the focus, then EndTouch.
            List<ITouch> buttons;
            if (!currentButtons.TryGetValue(touch, out buttons))
                return;
            // The entry is removed before the callbacks run, so a repeated EndTouch for this touch
            // finds nothing and returns at once.
            currentButtons.Remove(touch);
            var released = GetButtons(touch);
            foreach (var button in buttons)
            {
                if (Focused && Enabled && released.Contains(button))
                    button.OnClick(touch);
                button.EndTouch(touch);
            }

        }

        public virtual bool MoveTouch(Touch touch)
        {
            if (!Focused || !Enabled)
                return false;

            if (!currentButtons.ContainsKey(touch))
                return false;

            var preButtons = currentButtons[touch];
            var curButtons = GetButtons(touch);

            // Buttons are collected first and removed in a second loop, because removing from
            // preButtons inside its own foreach would throw.
            List<ITouch> outsideTouchButtons = new List<ITouch>();
            foreach (var button in preButtons)
            {
                if (curButtons.IndexOf(button) == -1)
                {
                    // A button left this way no longer receives OnClick or EndTouch for this
                    // touch. Buttons the touch slides onto after it starts are never added.
                    button.OutsideTouch(touch);
                    outsideTouchButtons.Add(button);
                }
            }
            foreach (var button in outsideTouchButtons)
            {
                preButtons.Remove(button);
            }

            return true;
        }

        public override void Initialize()
        {
            base.Initialize();
            // The layer starts receiving touch callbacks only from this point on.
            Director.InputManager.AddListener(this, 0);
        }

        /// <summary>
        /// Empty hook for subclasses.
        /// </summary>
        public virtual void OnBackPressed(){ }

        public List<ITouch> GetButtons(Touch touch)
        {
            var result = new List<ITouch>();
            if (Buttons != null)
            {
                // Each ITouch child is cast to GraphicNode here, so a button that is not a
                // GraphicNode makes this cast throw.
                foreach (GraphicNode child in Buttons)
                {
                    if (child.Visible)
                    {
                        // The touch position is truncated to whole pixels and tested against the
                        // child's absolute bounds.
                        if (child.GetAbsoluteBoundRectangle().Contains((int)touch.Position.X, (int)touch.Position.Y))
                        {
                            result.Add((ITouch)child);
                        }
                    }
                }
            }
            return result;
        }


    }
}
