/*
 * Moves the owner's opacity linearly from its value at initialization to a target over the
 * duration.
 */
using welviZo.Effects;
using welviZo.Graphics;
using welviZo.SceneSystem;
using System;
using Microsoft.Xna.Framework;

namespace welviZo.Effects
{
	public class FadeTo : EffectStep
	{
		readonly float targetOpacity;

		float initialOpacity;

		public FadeTo(float seconds, float opacity)
			: this(TimeSpan.FromSeconds(seconds), opacity)
		{
		}

		public FadeTo(TimeSpan interval, float opacity) : base(interval)
		{
			targetOpacity = opacity;
		}

		public override void InitializeTarget(Node target)
		{
			base.InitializeTarget(target);

			// The opacity is read when the effect starts, so fading from 0.2 toward 1 gives 0.6 at
			// half progress.
			initialOpacity = ((GraphicNode)Owner).Opacity;
		}

		public override void Update(TimeSpan gameTime)
		{
			((GraphicNode)Owner).Opacity = MathHelper.Lerp(initialOpacity, targetOpacity, (float)gameTime.TotalSeconds);
		}
	}
}
