using System;

namespace welviZo.Effects
{
    /// <summary>
    /// Effect step that only waits out its duration.
    /// </summary>
    public class Delay : EffectStep
    {
        public Delay(TimeSpan duration) : base(duration)
        {
        }
    }

    /// <summary>
    /// Effect step that runs an action once its duration has passed.
    /// </summary>
    public class DelayAction : EffectStep
    {
        private readonly Action delayAction;

        public DelayAction(TimeSpan duration, Action delayAction) : base(duration)
        {
            this.delayAction = delayAction;
        }

        public override void Update(TimeSpan gameTime)
        {
            // The action fires on the update that reaches Duration; the callback must not be null.
            if (Elapsed >= Duration)
            {
                IsEnd = true;
                delayAction.Invoke();
            }
            base.Update(gameTime);
        }
    }
}
