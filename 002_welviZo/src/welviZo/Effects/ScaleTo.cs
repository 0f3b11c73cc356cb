/*
 * Changes the owner's uniform scale from the X scale captured at initialization. Growing adds
 * progress to the power 0.21; shrinking subtracts five times the progress.
 */
using System;
using welviZo.SceneSystem;
using welviZo.Graphics;
using Microsoft.Xna.Framework;

namespace welviZo.Effects
{
	public class ScaleTo : EffectStep
	{
		private readonly bool grow;

		private float startScale;

		public ScaleTo(TimeSpan duration, bool grow) : base(duration)
		{
			this.grow = grow;
		}

		public override void InitializeTarget(Node target)
		{
			base.InitializeTarget(target);
			startScale = ((GraphicNode)Owner).Scale.X;
		}

		public override void Update(TimeSpan gameTime)
		{
			// Growth is front-loaded: progress 0.5 already adds about 0.86, and the full run adds
			// 1.
			if (grow)
			{
				((GraphicNode)Owner).Scale = new Vector2(startScale) + new Vector2((float)Math.Pow(gameTime.TotalSeconds, 0.21f));
			}
			else
			{
				((GraphicNode)Owner).Scale = new Vector2(startScale) - new Vector2((float)gameTime.TotalSeconds * 5);
			}

			base.Update(gameTime);
		}
	}
}
