/*
 * Timed effect base: Step accumulates elapsed time and calls Update with progress from 0 to 1. The
 * effect ends once Elapsed reaches Duration.
 */
using System;

namespace welviZo.Effects
{
	public class EffectStep : Effect
	{
		TimeSpan _duration = TimeSpan.Zero;
		TimeSpan _elapsed = TimeSpan.Zero;
		protected bool MyFirstTick = true;

		public EffectStep(TimeSpan duration)
		{
			this._duration = duration;
		}

		public override bool IsEnd
		{
			get { return (this._elapsed >= this._duration); }
		}

		public virtual TimeSpan Duration
		{
			get { return _duration; }
			set { _duration = value; }
		}

		public virtual TimeSpan Elapsed
		{
			get { return _elapsed; }
			set { _elapsed = value; }
		}
		public override void InitializeTarget(SceneSystem.Node target)
		{
			this._elapsed = TimeSpan.Zero;
			MyFirstTick = true;

			base.InitializeTarget(target);
		}

		public override void Step(TimeSpan span)
		{
			// With a zero Duration this returns at once, so Update never runs.
			if (IsEnd) return;

			// The first tick keeps Elapsed at zero, so subclasses see progress 0 once before any
			// time accrues.
			if (MyFirstTick == true)
			{
				MyFirstTick = false;
				this._elapsed = TimeSpan.Zero;
			}
			else
			{
				this._elapsed = this._elapsed + span;
			}

			this.Update(TimeSpan.FromSeconds(Math.Min(1, this._elapsed.TotalSeconds / this._duration.TotalSeconds)));

			base.Step(span);
		}
	}
}
