/*
 * Makes the owner sprite visible once its duration has elapsed, through InstantEffect.
 */
using welviZo.Graphics;
using System;

namespace welviZo.Effects
{
    public class Show : InstantEffect
    {
        public Show(TimeSpan span) : base(span)
        {
        }

        protected override void Execute(TimeSpan time)
        {
            ((Sprite)Owner).Visible = true;
        }
    }
}
