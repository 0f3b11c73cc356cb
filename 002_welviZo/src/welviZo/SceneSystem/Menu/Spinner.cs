/*
 * Horizontal carousel of SpinnerItem buttons spaced ItemsDistance apart, with one current item
 * shown at its enabled scale and colour and the rest at their disabled look. A flick during a
 * horizontal drag shifts every item one slot through an effect chain per item. IsSpin stays true
 * while any item still has actions, and once they all clear, OnIndexChange restyles the items and
 * raises IndexChanged. StartIndexChange fires when a move begins. While idle, the current item can
 * bob vertically and rotate, driven by an elapsed-time counter that every show, move start and
 * index change resets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using welviZo.Effects;
using Color = Microsoft.Xna.Framework.Color;

namespace welviZo.SceneSystem.Menu
{
    /// <summary>
    /// Button carrying the enabled and disabled scale and colour that Spinner applies; only the
    /// name-only constructor turns Sound on.
    /// </summary>
    public class SpinnerItem : Button
    {
        public Color DisabledColor = Color.Black;
        public Vector2 DisabledScale = new Vector2(.5f);
        public Color EnableColor = Color.White;
        public Vector2 EnableScale = new Vector2(1.2f);

        public SpinnerItem(string name, Graphics.SpriteFrame frame) : base(name, frame)
        {
        }

        public SpinnerItem(string name, string text) : base(name, text)
        {
        }

        public SpinnerItem(string name) : base(name)
        {
            Sound = true;
        }

        public SpinnerItem(string name, string text, string fontName) : base(name, text, fontName)
        {
        }

        public override void StartTouch(Input.Touch touch)
        {
            base.StartTouch(touch);
        }

        public override void OnClick(Input.Touch touch)
        {
            base.OnClick(touch);
        }
    }

    public class Spinner : Layer
    {
        public bool AutoMove = false, AutoRotate = false, AutoSin = false;
        public int CurrentIndex;
        public int ItemsDistance = 480;
        public int LastIndex;
        /// <summary>
        /// AddItem overwrites this with the item count, so the constructor value holds only until
        /// the first item is added.
        /// </summary>
        public int MaxIndex;
        public TimeSpan TransitionTime = TimeSpan.FromSeconds(2);
        public SpinnerItem NextItem;
        public List<SpinnerItem> SpinnerItems;
        public IndexChanged IndexChanged;
        public StartChangeIndex StartIndexChange;
        public bool IsSpin;
        /// <summary>
        /// Elapsed seconds feeding the AutoSin phase.
        /// </summary>
        float totalTime;
        public Spinner(int maxIndex, string name) : base(name)
        {
            MaxIndex = maxIndex;
            SpinnerItems = new List<SpinnerItem>();
            Enabled = true;
        }

        public override void Show()
        {
            totalTime = 0;
            base.Show();
        }

        public override void Update(GameTime gameTime)
        {
            if (IsSpin)
            {
                // Each item's chain ends by clearing its own Actions, so an empty Actions list on
                // every item marks the end of the move.
                IsSpin = SpinnerItems.Any(s => s.Actions.Count > 0);
                if (!IsSpin)
                    OnIndexChange();
            }
            else if (Director.Input.HorizontalDrag)
            {
                // Drags are ignored while any item is still animating.
                if (SpinnerItems.Any(s => s.Actions.Count > 0))
                    return;
                // With no flick, FirstOrDefault yields a default sample whose zero delta triggers
                // neither move; a leftward flick advances the index.
                var flick = Director.Input.Gestures.FirstOrDefault(s => s.GestureType == GestureType.Flick);
                if (flick.Delta.X < 0)
                    MoveAllLeft();
                if (flick.Delta.X > 0)
                    MoveAllRight();
            }
            else
            {
                if (AutoSin)
                {
                    // The value runs from 0 to 2, and the item moves only above 1, so Y stays 400
                    // for half the cycle and otherwise lies between 424 and 448, for example 448
                    // at about 1.21 s.
                    var sin = (float)Math.Sin((totalTime) * 1.3) + 1;
                    if (sin > 1)
                        SpinnerItems[CurrentIndex].Y = 400 + sin * 24;
                    else
                        SpinnerItems[CurrentIndex].Y = 400;
                }

                totalTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                if (AutoRotate)
                {
                    // Adds 6 rotation units per second of elapsed time.
                    SpinnerItems[CurrentIndex].Rotation += 6 * (float)gameTime.ElapsedGameTime.TotalSeconds;
                }
            }

            base.Update(gameTime);
        }

        public void AddItem(SpinnerItem item)
        {
            // Each add raises IndexChanged and restyles every item, so the first item added
            // becomes the enabled one at index 0.
            SpinnerItems.Add(item);
            MaxIndex = SpinnerItems.Count;
            OnIndexChange();
        }

        public void MoveAllRight()
        {
            // Example: CurrentIndex 2 becomes 1; item 2 shrinks and fades to its disabled look,
            // item 1 grows to enabled and becomes NextItem, and every item moves right by
            // ItemsDistance.
            if (CurrentIndex > 0)
            {
                IsSpin = true;
                LastIndex = CurrentIndex;
                CurrentIndex--;
                // Here i counts from 0 and is incremented after the checks, so i matches each
                // item's list index.
                var i = 0;
                foreach (var spinnerItem in SpinnerItems)
                {
                    Spawn spawn = null;
                    if (i == CurrentIndex + 1)
                    {
                        var disableScale = new ScaleToTwo(TransitionTime, spinnerItem.DisabledScale);
                        var moveDisableItem = new MoveTo(TransitionTime,
                            spinnerItem.Position + new Vector2(ItemsDistance, 0));
                        var fadeOut = new FadeColor(spinnerItem.DisabledColor, TransitionTime);
                        spawn = new Spawn(disableScale, moveDisableItem, fadeOut);
                    }
                    else if (i == CurrentIndex)
                    {
                        var scaleEnable = new ScaleToTwo(TransitionTime, spinnerItem.EnableScale);
                        var moveEnableItem = new MoveTo(TransitionTime,
                            spinnerItem.Position + new Vector2(ItemsDistance, 0));
                        var fadeIn = new FadeColor(spinnerItem.EnableColor, TransitionTime);
                        spawn = new Spawn(scaleEnable, moveEnableItem, fadeIn);
                        NextItem = spinnerItem;
                    }
                    else
                    {
                        var moveItem = new MoveTo(TransitionTime,
                            spinnerItem.Position + new Vector2(ItemsDistance, 0));
                        spawn = new Spawn(moveItem);
                    }
                    i++;
                    // The trailing call clears the item's Actions when its effects finish, which
                    // Update relies on to end the spin.
                    var collection = new EffectCollection(spawn,
                        new EffectCallMethod((s => { spinnerItem.Actions.Clear(); })));
                    spinnerItem.Actions.Add(collection);
                }
                OnStartChangeIndex();
            }
        }

        public void MoveAllLeft()
        {
            // Example: CurrentIndex 1 becomes 2; item 2 is enabled, item 1 disabled, and all items
            // move left by ItemsDistance.
            if (CurrentIndex < MaxIndex - 1)
            {
                IsSpin = true;
                LastIndex = CurrentIndex;
                CurrentIndex++;
                // Here i is incremented before the checks, so it is one more than the list index:
                // the new current item has i == CurrentIndex + 1 and the previous one has i ==
                // CurrentIndex.
                var i = 0;
                foreach (var spinnerItem in SpinnerItems)
                {
                    i++;
                    Spawn spawn = null;
                    if (i == CurrentIndex + 1)
                    {
                        var scaleEnable = new ScaleToTwo(TransitionTime, spinnerItem.EnableScale);
                        var moveEnableItem =
                            new MoveTo(TransitionTime, spinnerItem.Position - new Vector2(ItemsDistance, 0));
                        var fadeIn = new FadeColor(spinnerItem.EnableColor, TransitionTime);
                        spawn = new Spawn(scaleEnable, moveEnableItem, fadeIn);
                        NextItem = spinnerItem;
                    }
                    else if (i == CurrentIndex)
                    {
                        var disableScale = new ScaleToTwo(TransitionTime, spinnerItem.DisabledScale);
                        var moveDisableItem = new MoveTo(TransitionTime,
                            spinnerItem.Position - new Vector2(ItemsDistance, 0));
                        var fadeOut = new FadeColor(spinnerItem.DisabledColor, TransitionTime);
                        spawn = new Spawn(disableScale, moveDisableItem, fadeOut);
                        
                    }
                    else
                    {
                        // Unlike MoveAllRight, the remaining items also fade to their disabled
                        // colour while moving.
                        spawn = new Spawn(new Spawn(new MoveTo(TransitionTime,
                                spinnerItem.Position - new Vector2(ItemsDistance, 0)),
                            new FadeColor(spinnerItem.DisabledColor, TransitionTime)));
                    }
                    var collection = new EffectCollection(spawn,
                        new EffectCallMethod((s => { spinnerItem.Actions.Clear(); })));
                    spinnerItem.Actions.Add(collection);
                }
                OnStartChangeIndex();
            }
        }

        public void MoveToIndex(int index)
        {
            // Jumps without animation or events: with Position.X 400, ItemsDistance 480 and index
            // 1, item 0 sits at -80, item 1 at 400 and item 2 at 880.
            CurrentIndex = index;
            SpinnerItems[CurrentIndex].X = Position.X;
            SpinnerItems[CurrentIndex].Color = SpinnerItems[CurrentIndex].EnableColor;
            SpinnerItems[CurrentIndex].Scale = SpinnerItems[CurrentIndex].EnableScale;
            for (int i = 0; i < index; i++)
            {
                SpinnerItems[i].X = (SpinnerItems[CurrentIndex].X - (CurrentIndex - i) * ItemsDistance);
                SpinnerItems[i].Color = SpinnerItems[i].DisabledColor;
                SpinnerItems[i].Scale = SpinnerItems[i].DisabledScale;
            }
            for (int i = (index + 1); i < SpinnerItems.Count; i++)
            {
                SpinnerItems[i].X = (SpinnerItems[CurrentIndex].X + (i - CurrentIndex) * ItemsDistance);
                SpinnerItems[i].Color = SpinnerItems[i].DisabledColor;
                SpinnerItems[i].Scale = SpinnerItems[i].DisabledScale;
              
            }
            
        }

        private void OnIndexChange()
        {
            totalTime = 0;
            // Listeners are told before the restyle, so they see the items' old scale and colour.
            if (IndexChanged != null)
                IndexChanged(CurrentIndex);
            foreach (var item in SpinnerItems)
            {
                item.Scale = item.DisabledScale;
                item.Color = item.DisabledColor;
            }
            SpinnerItems[CurrentIndex].Scale = SpinnerItems[CurrentIndex].EnableScale;
            SpinnerItems[CurrentIndex].Color = SpinnerItems[CurrentIndex].EnableColor;
        }

        private void OnStartChangeIndex()
        {
            // Resets the bob phase and notifies listeners that a move has started.
            totalTime = 0;
            if (StartIndexChange != null)
                StartIndexChange();
        }
    }
}
