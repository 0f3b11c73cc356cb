/*
 * Runs its effects one after another: Step advances only the first unfinished one, and when that
 * ends, the next is reinitialized so it starts from the owner's current state. The collection
 * counts as ended once all of its children have.
 */
using System;
using System.Linq;

namespace welviZo.Effects
{
	public class EffectCollection : EffectStep
	{
		protected Effect[] MyEffect;

		public EffectCollection(params Effect[] effects) : base(TimeSpan.FromSeconds(0))
		{
			MyEffect = effects;
		}

		public override bool IsEnd
		{
			get { return MyEffect.All(action => action.IsEnd); }
		}

		public override void InitializeTarget(SceneSystem.Node target)
		{
			base.InitializeTarget(target);

			var span = TimeSpan.FromSeconds(0);

			foreach (var effect in MyEffect)
			{
				effect.InitializeTarget(Owner);

				// Duration is the sum of the child step durations; children that are not steps add
				// nothing.
				if (effect is EffectStep) span = span.Add((effect as EffectStep).Duration);
			}

			Duration = span;
		}

		public override void Step(TimeSpan gameTime)
		{
			for (int i = 0; i < MyEffect.Length; i++)
			{
				var effect = MyEffect[i];
				if (effect.IsEnd == false)
				{
					effect.Step(gameTime);

					if ((effect.IsEnd == true) && (i < MyEffect.Length - 1))
					{
						MyEffect[i + 1].InitializeTarget(Owner);
					}

					break;
				}
			}
		}
	}
}
