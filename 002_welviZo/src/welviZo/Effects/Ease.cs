using System;

namespace welviZo.Effects
{
    public abstract class Ease : EffectStep
    {
        protected float rate;
        readonly EffectStep effect;
        public Ease(EffectStep effect, float rate) : base(effect.Duration)
        {
            this.rate = rate;
            this.effect = effect;
        }
        /// <summary>
        /// The wrapped effect gets only the owner, not a full initialization, so none of its start
        /// values are captured here.
        /// </summary>
        public override void InitializeTarget(SceneSystem.Node target)
        {
            base.InitializeTarget(target);
            effect.Owner = Owner;
        }
        /// <summary>
        /// Forwards progress, which subclasses may remap first.
        /// </summary>
        public override void Update(TimeSpan gameTime)
        {
            effect.Update(gameTime);
        }
    }
}
