using System;
using welviZo.Effects;
using Microsoft.Xna.Framework;
using welviZo.Graphics;
using System.Collections.Generic;
using welviZo.SceneSystem;

namespace welviZo.Effects
{
	public class EffectAnimation : EffectStep
	{
		private readonly int frameCount = 25;
		private Rectangle originalFrame;

		public EffectAnimation(Rectangle[] frames, float delay, bool restoreOriginalFrame, int framesCount) : base(TimeSpan.FromSeconds(delay * framesCount))
		{
			AnimationFrames = new List<Rectangle>();
			if (frames != null)
			{
				AnimationFrames.AddRange(frames);
			}
			Delay = delay;
			RestoreOriginalFrame = restoreOriginalFrame;
			this.frameCount = framesCount;
		}

		public List<Rectangle> AnimationFrames { get; set; }

		public float Delay { get; set; }

		public bool RestoreOriginalFrame { get; set; }

		/// <summary>
		/// The duration is recomputed from the frame count and delay on each start. For example, 10
		/// frames at 0.1 s last 1 s.
		/// </summary>
		public override void InitializeTarget(Node target)
		{
			Duration = TimeSpan.FromSeconds(frameCount * Delay );
			base.InitializeTarget(target);
			originalFrame = ((Sprite)target).BoundRectangle;
		}

		public override void Update(TimeSpan gameTime)
		{
			var node = (Sprite)Owner;
			if (!IsEnd || !RestoreOriginalFrame)
			{
				// Frame index from elapsed time. For example, 0.35 s at a 0.1 s delay gives frame
				// 3.
				var frameIndex = (int)Math.Floor(Elapsed.TotalSeconds / Delay);
				// Reaching the last index ends the effect, once that frame is applied.
				if (frameIndex >= frameCount - 1)
				{
					frameIndex = frameCount - 1;
					IsEnd = true;
				}
				// A frame is assigned only when it does not overlap the current bounds.
				// AnimationFrames needs at least frameCount entries.
				if (!AnimationFrames[frameIndex].Intersects(node.BoundRectangle))
				{
					node.BoundRectangle = AnimationFrames[frameIndex];
				}
			}
			else
			{
				// Once ended, the frame the sprite had at the start comes back.
				node.BoundRectangle = originalFrame;
			}
			base.Update(gameTime);
		}
	}
}
