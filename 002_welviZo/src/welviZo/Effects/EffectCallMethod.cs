/*
 * One-shot effect that calls a delegate with the owner node on its first Step, then ends.
 */
using System;
using welviZo.Graphics;
using welviZo.SceneSystem;

namespace welviZo.Effects
{
    public class EffectCallMethod : Effect
    {
        private readonly EffectCallMethodDelegate MyCallMethod;

        public EffectCallMethod(EffectCallMethodDelegate method)
        {
            MyCallMethod = method;
        }

        public override void Step(TimeSpan gameTime)
        {
            Update(gameTime);
            base.Step(gameTime);
        }

        public override void Update(TimeSpan gameTime)
        {
            // DynamicInvoke binds arguments at run time, so the delegate must take the owner as
            // its one argument.
            MyCallMethod.DynamicInvoke(Owner);
            IsEnd = true;
            base.Update(gameTime);
        }
    }
}
