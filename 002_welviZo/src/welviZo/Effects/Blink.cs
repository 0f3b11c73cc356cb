/*
 * Toggles the owner's visibility by elapsed time and leaves it visible once the effect has ended.
 */
using System;
using welviZo.Graphics;
using welviZo.Effects;

namespace welviZo.Effects
{
	public class Blink : EffectStep
	{
		private readonly double MyBlinkCount;

		public Blink(TimeSpan duration, int blinkCount) : base(duration)
		{
			MyBlinkCount = blinkCount;
		}

		public override void Update(TimeSpan gameTime)
		{
			if (!IsEnd)
			{
				// With 2 s and 4 blinks, each period is 0.5 s, and the node is visible while
				// Elapsed mod 0.5 is at most 0.25.
				var time = Duration.TotalSeconds / MyBlinkCount;
				var span = Elapsed.TotalSeconds % time;
				((GraphicNode)Owner).Visible = span <= (time / 2);
			}
			else
			{
				((GraphicNode)Owner).Visible = true;
			}
			base.Update(gameTime);
		}
	}
}
