/*
 * Sets the owner's opacity equal to progress, so it rises from 0 to 1 over the duration.
 */
using System;
using welviZo.Graphics;

namespace welviZo.Effects
{
	public class FadeIn : EffectStep
	{
		public FadeIn(TimeSpan duration) : base(duration)
		{
		}

		public override void Update(TimeSpan gameTime)
		{
			((GraphicNode)Owner).Opacity = (float)gameTime.TotalSeconds;

			base.Update(gameTime);
		}
	}
}
