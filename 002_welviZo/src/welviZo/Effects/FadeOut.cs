/*
 * Sets the owner's opacity to 1 minus progress, so it falls from 1 to 0; at progress 0.25 it is
 * 0.75.
 */
using System;
using Microsoft.Xna.Framework;
using welviZo.SceneSystem;
using welviZo.Graphics;

namespace welviZo.Effects
{
	public class FadeOut : EffectStep
	{
		public FadeOut(TimeSpan duration) : base(duration)
		{
		}

		public override void Update(TimeSpan gameTime)
		{
			((GraphicNode)Owner).Opacity = (float)(1 - (gameTime.TotalSeconds));

			base.Update(gameTime);
		}
	}
}
