/*
 * One-shot effect that calls a delegate with the owner and a stored data array on its first Step,
 * then ends.
 */
using welviZo.Effects;
using welviZo.Graphics;
using welviZo.SceneSystem;
using System;

namespace welviZo.Effects
{
	public class EffectCallMethodWithData : Effect
	{
		private readonly ActionCallMethodWithDataDelegate MyCallMethod;

		private readonly object[] MyData;

		public EffectCallMethodWithData(ActionCallMethodWithDataDelegate method, object[] data)
		{
			MyCallMethod = method;
			MyData = data;
		}

		public override void Step(TimeSpan gameTime)
		{
			Update(gameTime);
			base.Step(gameTime);
		}

		public override void Update(TimeSpan gameTime)
		{
			// The array goes through as one argument beside the owner, not spread out into
			// separate arguments.
			MyCallMethod.DynamicInvoke(Owner, MyData);
			IsEnd = true;
			base.Update(gameTime);
		}
	}
}
