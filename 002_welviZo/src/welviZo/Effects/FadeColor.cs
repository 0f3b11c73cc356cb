/*
 * Recolors the owner on each update by mixing the color captured at initialization with a target
 * color, weighted by the remaining progress.
 */
using System;
using Microsoft.Xna.Framework;
using welviZo.SceneSystem;
using welviZo.Graphics;
using welviZo.Effects;
using welviZo.Utils;

namespace welviZo.Effects
{
	public class FadeColor : EffectStep
	{
		Color startColor;

		readonly Color targetColor;

		public FadeColor(Color targetColor, float seconds)
			: this(targetColor, TimeSpan.FromSeconds(seconds))
		{
		}

		public FadeColor(Color targetColor, TimeSpan interval) : base(interval)
		{
			this.targetColor = targetColor;
		}

		public FadeColor(float seconds, Color targetColor)
			: this(targetColor, seconds)
		{
		}

		public override void InitializeTarget(Node target)
		{
			base.InitializeTarget(target);

			startColor = ((GraphicNode)Owner).Color;
		}

		public override void Update(TimeSpan gameTime)
		{
			// The base Update is empty. The color is then set with weight 1 - progress, which
			// falls from 1 to 0 and is 0.75 a quarter of the way through.
			base.Update(gameTime);

			((GraphicNode)Owner).Color = GraphicHelper.MixColor(startColor, targetColor, (1 - (float)gameTime.TotalSeconds));
		}
	}
}
