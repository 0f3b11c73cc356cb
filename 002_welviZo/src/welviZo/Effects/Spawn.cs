/*
 * Runs its effects in parallel: all are initialized on the same owner, each unfinished one is
 * stepped on every Step, and the group ends when none is left unfinished.
 */
using System;
using System.Linq;

namespace welviZo.Effects
{
	public class Spawn : Effect
	{
		protected Effect[] MyEffect;

		public Spawn(params Effect[] effects)
		{
			MyEffect = effects;
		}

		public override bool IsEnd
		{
			get
			{
				return !MyEffect.Any(action => !action.IsEnd);
			}
		}

		public override void InitializeTarget(SceneSystem.Node target)
		{
			base.InitializeTarget(target);
			foreach (var effect in MyEffect)
			{
				effect.InitializeTarget(Owner);
			}
		}

		public override void Step(TimeSpan gameTime)
		{
			foreach (var effect in MyEffect)
			{
				if (effect.IsEnd == false)
				{
					effect.Step(gameTime);
				}
			}
		}
	}
}
