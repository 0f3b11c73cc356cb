/*
 * Moves the owner node linearly: MoveTo heads for an absolute position, and ActionMoveBy shifts
 * the node by a fixed offset from wherever it is at initialization.
 */
using welviZo.SceneSystem;
using System;
using welviZo.Graphics;
using Microsoft.Xna.Framework;

namespace welviZo.Effects
{
    public class MoveTo : EffectStep
    {
        public Vector2 MyDelta = Vector2.Zero;
        public Vector2 MyEndPosition = Vector2.Zero;
        public Vector2 MyStartPosition = Vector2.Zero;

        public MoveTo(TimeSpan duration, Vector2 position) : base(duration)
        {
            MyEndPosition = position;
        }

        public override void InitializeTarget(Node target)
        {
            base.InitializeTarget(target);

            MyStartPosition = (Owner as GraphicNode).Position;
            // From (10,0) toward (30,20) the delta is (20,20), so half progress puts the node at
            // (20,10).
            MyDelta = Vector2.Subtract(MyEndPosition, MyStartPosition);
        }

        public override void Update(TimeSpan gameTime)
        {
            (Owner as GraphicNode).Position = MyStartPosition + (MyDelta * (float)gameTime.TotalSeconds);

            base.Update(gameTime);
        }
    }

    public class ActionMoveBy : MoveTo
    {
        public ActionMoveBy(TimeSpan duration, Vector2 position) : base(duration, position)
        {
            this.MyDelta = position;
        }

        public override void InitializeTarget(Node target)
        {
            // The base call would recompute the delta from the end position, so the offset is
            // saved here and put back afterward.
            Vector2 swapDelta = MyDelta;
            base.InitializeTarget(target);
            MyDelta = swapDelta;
        }
    }
}
