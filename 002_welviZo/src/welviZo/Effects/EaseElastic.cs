/*
 * Reshapes the 0..1 progress with a subclass curve before Ease forwards it to the wrapped effect.
 */
using welviZo.Effects;
using System;

namespace welviZo.Effects
{
	public abstract class EaseElastic : Ease
	{
		protected abstract float CalculateNewRatio(float ratio);

		public EaseElastic(EffectStep effect, float rate) : base(effect, rate)
		{
		}

		public override void Update(TimeSpan gameTime)
		{
			float newRatio;

			// Exact start and end pass through unchanged, pinning the wrapped effect to its
			// endpoints.
			if ((gameTime.TotalSeconds == 0) || (gameTime.TotalSeconds == 1))
			{
				newRatio = (float)gameTime.TotalSeconds;
			}
			else
			{
				newRatio = CalculateNewRatio((float)gameTime.TotalSeconds);
			}

			base.Update(TimeSpan.FromSeconds(newRatio));
		}
	}
}
