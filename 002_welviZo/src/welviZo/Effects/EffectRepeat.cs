/*
 * Loops a step effect: after each Step that ends it, the effect is reinitialized on the owner and
 * stepped again, so it restarts at once. The repeat itself ends only through Stop.
 */
using welviZo.Effects;
using welviZo.SceneSystem;
using System;

namespace welviZo.Effects
{
	public class EffectRepeat : Effect
	{
		protected EffectStep MyEffect;

		public EffectRepeat(EffectStep effect)
		{
			MyEffect = effect;
		}

		public override void InitializeTarget(Node target)
		{
			base.InitializeTarget(target);
			MyEffect.InitializeTarget(Owner);
		}

		public override void Step(TimeSpan gameTime)
		{
			MyEffect.Step(gameTime);

			//check if effect is end
			if (MyEffect.IsEnd)
			{ 
				//chal la correccion del tiempo
				var leftover = gameTime + MyEffect.Duration - MyEffect.Elapsed;
				MyEffect.InitializeTarget(Owner);
				MyEffect.Step(leftover);
			}
			base.Step(gameTime);
		}
	}
}
