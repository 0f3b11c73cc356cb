using System;
using welviZo.Graphics;
using Microsoft.Xna.Framework;
using welviZo.Effects;

namespace welviZo.Effects
{

	public class Bounce : EffectStep
	{
		public Bounce(TimeSpan duration) : base(duration)
		{
		}

		/// <summary>
		/// Receives progress 0..1 and subtracts from the current position on every call, so offsets
		/// add up from frame to frame, up to 3 units each.
		/// </summary>
		public override void Update(TimeSpan gameTime)
		{
			((GraphicNode)Owner).Position -= new Vector2(0, (float)Math.Sin(gameTime.TotalSeconds * Math.PI * 2 ) * 3);
			 
			base.Update(gameTime);
		}
	}
}
