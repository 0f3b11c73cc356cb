/*
 * Wrappers that pass progress through to another step effect and take its duration. The sine-in
 * variant first remaps progress p to 1 - cos(p·π/2).
 */
using welviZo.Effects;
using welviZo.SceneSystem;
using System;

namespace welviZo.Effects
{
	public class EffectEase : EffectStep
	{
		protected EffectStep MyEffect;

		public EffectEase(EffectStep effect) : base(effect.Duration)
		{
			MyEffect = effect;
		}

		/// <summary>
		/// Like Ease, this fully initializes the wrapped effect, so its start values are
		/// captured.
		/// </summary>
		public override void InitializeTarget(Node target)
		{
			base.InitializeTarget(target);

			MyEffect.InitializeTarget(Owner);
		}

		public override void Update(TimeSpan gameTime)
		{
			MyEffect.Update(gameTime);
		}
	}

	public class EffectEaseSineIn : EffectEase
	{
		public EffectEaseSineIn(EffectStep effect) : base(effect)
		{
		}

		public override void Update(TimeSpan gameTime)
		{
			// Starts slowly: progress 0.5 becomes about 0.29, while 0 and 1 stay fixed.
			MyEffect.Update(
				TimeSpan.FromSeconds(
					-1 * Math.Cos(gameTime.TotalSeconds * Math.PI / 2) + 1));
		}
	}
}
