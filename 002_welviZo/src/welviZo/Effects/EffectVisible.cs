/*
 * One-shot effect that sets the owner node's visibility to the stored value on its first Step,
 * then ends.
 */
using System;
using welviZo.Graphics;

namespace welviZo.Effects
{
	public class EffectVisible : Effect
	{
		private readonly bool MyVisibleState;

		public EffectVisible(bool visible)
		{
			MyVisibleState = visible;
		}

		public override void Step(TimeSpan gameTime)
		{
			Update(gameTime);
			base.Step(gameTime);
		}

		public override void Update(TimeSpan gameTime)
		{
			var node = (GraphicNode)Owner;
			node.Visible = MyVisibleState;
			IsEnd = true;
			base.Update(gameTime);
		}
	}
}
