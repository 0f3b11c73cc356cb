using welviZo.Graphics;
using welviZo.SceneSystem;
using System;
using Microsoft.Xna.Framework;

namespace welviZo.Effects
{
	/// <summary>
	/// Rotates the specified target by N degrees in the specified time.
	/// </summary>
	public class RotateBy : EffectStep
	{
		public double MyAngle;

		public double MyStartAngle;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="duration">How long the rotate should take.</param>
		/// <param name="angle">Degrees to rotate. Use a negative value for counterclockwise.</param>
		public RotateBy(TimeSpan duration, double angle) : base(duration)
		{
			MyAngle = angle;
		}

		public override void InitializeTarget(Node target)
		{ 
		base.InitializeTarget(target);
			MyStartAngle = (Owner as GraphicNode).Rotation;
		}

		public override void Update(TimeSpan gameTime)
		{
			if (!this.IsEnd)
			{
				(Owner as GraphicNode).Rotation = (float)((MyStartAngle + MyAngle * gameTime.TotalSeconds) % 360);
				base.Update(gameTime);
			}
		}
	}
}
