/*
 * A decaying sine around 1 that overshoots, then settles; with rate 0.3, progress 0.5 maps to
 * about 1.016.
 */
using System;
using Microsoft.Xna.Framework;

namespace welviZo.Effects
{
	public class EaseElasticOut : EaseElastic
	{
		public EaseElasticOut(EffectStep effect, float rate) : base(effect, rate)
		{
		}

		protected override float CalculateNewRatio(float ratio)
		{
			var shift = rate / 4;

			return (float)(Math.Pow(2, -10 * ratio) * Math.Sin((ratio - shift) * MathHelper.TwoPi / rate) + 1);
		}
	}
}
