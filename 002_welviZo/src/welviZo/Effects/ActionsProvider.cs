/*
 * Static per-frame runner: each unfinished effect in the shared list is stepped, and ended ones
 * are removed; Pause skips the pass.
 */
using System;
using System.Collections.Generic;

namespace welviZo.Effects
{
    public class ActionsProvider
    {
        public static List<Effect> Actions { get; } = new List<Effect>();

        public static bool Pause = false;

        public static void StepActions(TimeSpan gameTime)
        {
            if (!Pause)
            {
                for (var i = 0; i < Actions.Count; i++)
                {
                    var effect = Actions[i];
                    if (!effect.IsEnd)
                    {
                        effect.Step(gameTime);
                    }

                    if (effect.IsEnd)
                    {
                        Actions.Remove(effect);
                        // Removing shifts the next effect into slot i, so stepping back keeps it
                        // from being skipped.
                        i--;
                    }

                }

            }
        }
    }
}
