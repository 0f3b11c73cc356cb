using System;
using welviZo.Graphics;
using Microsoft.Xna.Framework;
using welviZo.Effects;

namespace welviZo.Effects
{

	public class Bounce : EffectStep
	{
		Vector2 startPosition;

		public Bounce(TimeSpan duration) : base(duration)
		{
		}

		public override void InitializeTarget(SceneSystem.Node target)
		{
			base.InitializeTarget(target);
			startPosition = ((GraphicNode)Owner).Position;
		}

		/// <summary>
		/// Receives progress 0..1 and sets the position up to 3 units above where the bounce
		/// started, back there at the end.
		/// </summary>
		public override void Update(TimeSpan gameTime)
		{
			((GraphicNode)Owner).Position = startPosition - new Vector2(0, (float)Math.Sin(gameTime.TotalSeconds * Math.PI * 2 ) * 3);
			 
			base.Update(gameTime);
		}
	}
}
