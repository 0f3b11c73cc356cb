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
        /// The wrapped effect is fully initialized, so its start values are captured.
        /// </summary>
        public override void InitializeTarget(SceneSystem.Node target)
        {
            base.InitializeTarget(target);
            effect.InitializeTarget(Owner);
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
