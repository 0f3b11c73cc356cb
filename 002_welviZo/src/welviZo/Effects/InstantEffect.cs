/*
 * Waits out its duration, then runs Execute once, from the Update that first sees the effect
 * ended.
 */
using System;

namespace welviZo.Effects
{
    public abstract class InstantEffect : EffectStep
    {
        protected InstantEffect(TimeSpan span) : base(span)
        {
        }

        public override void Update(TimeSpan time)
        {
            base.Update(time);
            if (IsEnd)
            {
                Execute(time);
            }
        }

        protected abstract void Execute(TimeSpan time);
    }
}
