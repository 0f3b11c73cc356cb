/*
 * Base for effects on a scene node: InitializeTarget binds the owner and clears the ended flag;
 * Step and Update do nothing here.
 */
using welviZo.SceneSystem;
using System;

namespace welviZo.Effects
{
	public abstract class Effect
	{
		bool _isEnd;

		public virtual bool IsEnd
		{
			get { return _isEnd; }
			set { _isEnd = value; }
		}

		public Node Owner { get; set; }

		public virtual void InitializeTarget(Node target)
		{
			Owner = target;
			_isEnd = false;
		}

		public virtual void Step(TimeSpan gameTime)
		{
		}

		public void Stop()
		{
			_isEnd = true;
		}

		public virtual void Update(TimeSpan gameTime)
		{
		}
	}
}
