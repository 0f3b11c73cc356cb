/*
 * Interpolates the owner's scale vector linearly from its value at initialization to a target over
 * the duration.
 */
using welviZo.SceneSystem;
using Microsoft.Xna.Framework;
using welviZo.Graphics;
using System;

namespace welviZo.Effects
{
    public class ScaleToTwo : EffectStep
    {
        /// <summary>
        /// Captured on each initialization, so a reinitialized effect, as EffectRepeat does,
        /// restarts from the node's scale at that moment.
        /// </summary>
        Vector2 initialScale;
        readonly Vector2 targetScale;
        public ScaleToTwo(TimeSpan duration, Vector2 targetScale) : base(duration)
        {
            this.targetScale = targetScale;
        }
        public override void InitializeTarget(Node target)
        {
            base.InitializeTarget(target); 
            // Read when the effect starts: from (1,1) to (3,3), half progress gives (2,2).
            initialScale = ((GraphicNode)Owner).Scale;
        }
        public override void Update(TimeSpan gameTime)
        {
            ((GraphicNode)Owner).Scale = Vector2.Lerp(initialScale, targetScale, (float)gameTime.TotalSeconds);
            if (((GraphicNode)Owner).Scale == targetScale)
            {
                IsEnd = true;
            }
        }
    }
} 
