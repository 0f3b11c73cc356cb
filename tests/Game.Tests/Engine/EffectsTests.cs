/*
 * Steps effects by hand through ActionsProvider, the shared list into which every node's actions
 * are mirrored, and checks where the nodes end up. The constructor empties that list and unpauses
 * it before each test, because it is static; the Static collection keeps these tests from running
 * alongside the others that touch it. Each test adds effects to a node, calls StepActions with
 * fixed time steps, then checks position, scale or frame, and that finished effects have left the
 * list.
 */
using Microsoft.Xna.Framework;
using welviZo.Effects;
using welviZo.Graphics;
using Xunit;

namespace Game.Tests.Engine
{
    [Collection("Static")]
    public class EffectsTests
    {
        /// <summary>
        /// Half-second step used by most tests; two steps make one second of effect time.
        /// </summary>
        private static readonly TimeSpan Half = TimeSpan.FromSeconds(0.5);

        public EffectsTests()
        {
            ActionsProvider.Actions.Clear();
            ActionsProvider.Pause = false;
        }

        [Fact]
        public void NodeActionsAreBoundToTheNodeAndMirroredInTheProvider()
        {
            var node = new GraphicNode("n");
            Effect a = new Delay(TimeSpan.FromSeconds(1)), b = new Delay(TimeSpan.FromSeconds(1)), c = new Delay(TimeSpan.FromSeconds(1));
            node.Actions.Add(a);
            node.Actions.Add(b);
            node.Actions.Add(c);
            // Adding to a node's Actions sets the effect's Owner to that node and appends the
            // effect to the provider in the same order.
            Assert.Same(node, a.Owner);
            Assert.Equal(new[] { a, b, c }, ActionsProvider.Actions);

            // Removing an effect from the node removes it from the provider too.
            node.Actions.Remove(a);
            Assert.Equal(new[] { b, c }, ActionsProvider.Actions);
            node.ClearActions();
            Assert.Empty(ActionsProvider.Actions);
            Assert.Empty(node.Actions);

            node.Actions.Add(a);
            // Disposing a node drops its actions from the provider.
            node.Dispose();
            Assert.Empty(ActionsProvider.Actions);
        }

        [Fact]
        public void CollectionRunsItsEffectsOneAfterAnother()
        {
            var node = new GraphicNode("n");
            var called = false;
            // Effects in a collection run in order, and the callback comes after both moves.
            node.Actions.Add(new EffectCollection(new MoveTo(TimeSpan.FromSeconds(1), new Vector2(100, 0)),
                new MoveTo(TimeSpan.FromSeconds(1), new Vector2(100, 100)),
                new EffectCallMethod(n => called = true)));

            ActionsProvider.StepActions(Half);
            ActionsProvider.StepActions(Half);
            // After two half-second steps the one-second move is only halfway, at 50 of 100.
            Assert.Equal(new Vector2(50, 0), node.Position);
            // Three more steps (2.5 s in all): the first move is done and the second has covered
            // half its distance.
            for (int i = 0; i < 3; i++) ActionsProvider.StepActions(Half);
            // The second move starts where the first ended.
            Assert.Equal(new Vector2(100, 50), node.Position);
            Assert.False(called);
            ActionsProvider.StepActions(Half);
            ActionsProvider.StepActions(Half);
            Assert.True(called);
            Assert.Equal(new Vector2(100, 100), node.Position);
            // A finished collection leaves the provider.
            Assert.Empty(ActionsProvider.Actions);
        }

        [Fact]
        public void DelayedActionRunsWhenItsTimeIsReachedExactly()
        {
            var called = 0;
            // The node is not kept; its action still runs from the provider list.
            new GraphicNode("n").Actions.Add(new DelayAction(TimeSpan.FromSeconds(1), () => called++));
            // Three half steps: the 1 s delay fires exactly once and is then removed, despite the
            // extra step.
            for (int i = 0; i < 3; i++) ActionsProvider.StepActions(Half);
            Assert.Equal(1, called);
            Assert.Empty(ActionsProvider.Actions);
        }

        [Fact]
        public void EasedScaleStartsFromTheNodesOwnScale()
        {
            var node = new GraphicNode("n");
            node.Actions.Add(new EaseElasticOut(new ScaleToTwo(TimeSpan.FromSeconds(1), new Vector2(2)), 0.3f));
            ActionsProvider.StepActions(Half);
            // Scale is still 1 after the first half step, so the eased scale starts from the
            // node's current scale.
            Assert.Equal(Vector2.One, node.Scale);
            for (int i = 0; i < 2; i++) ActionsProvider.StepActions(Half);
            Assert.Equal(new Vector2(2), node.Scale);
        }

        [Fact]
        public void BounceRisesThreeUnitsAndComesBack()
        {
            // Starts at y = 100 and steps in quarters of the one-second bounce.
            var node = new GraphicNode("n") { Position = new Vector2(10, 100) };
            var quarter = TimeSpan.FromSeconds(0.25);
            node.Actions.Add(new Bounce(TimeSpan.FromSeconds(1)));
            ActionsProvider.StepActions(quarter);
            ActionsProvider.StepActions(quarter);
            // After two quarters the node is 3 units higher (y = 97); after the third it is back
            // at 100, compared to 3 decimal places.
            Assert.Equal(97, node.Position.Y, 3);
            ActionsProvider.StepActions(quarter);
            Assert.Equal(100, node.Position.Y, 3);
        }

        [Fact]
        public void AnimationShowsItsLastFrameAndRestoresTheFirstWhenAsked()
        {
            // Four 10x10 frames side by side, each shown for 0.25 s to match the quarter-second
            // step.
            var frames = Enumerable.Range(0, 4).Select(i => new Rectangle(i * 10, 0, 10, 10)).ToArray();
            var original = new Rectangle(100, 100, 10, 10);
            var quarter = TimeSpan.FromSeconds(0.25);
            Sprite kept = new Sprite { BoundRectangle = original }, restored = new Sprite { BoundRectangle = original };
            // The two sprites differ only in the third argument, which decides whether the
            // original rectangle is put back at the end.
            kept.Actions.Add(new EffectAnimation(frames, .25f, false, 4));
            restored.Actions.Add(new EffectAnimation(frames, .25f, true, 4));
            for (int i = 0; i < 4; i++) ActionsProvider.StepActions(quarter);
            Assert.Equal(frames[3], kept.BoundRectangle);
            Assert.Equal(frames[3], restored.BoundRectangle);
            // One more step ends both animations: kept stays on the last frame and restored gets
            // its original rectangle back.
            ActionsProvider.StepActions(quarter);
            Assert.Equal(frames[3], kept.BoundRectangle);
            Assert.Equal(original, restored.BoundRectangle);
            Assert.Empty(ActionsProvider.Actions);
        }

        [Fact]
        public void SpawnRunsItsEffectsTogetherUntilTheLongestEnds()
        {
            var node = new GraphicNode("n") { Scale = new Vector2(10) };
            // Spawn runs its three effects at once; the two-second Delay keeps it alive after the
            // one-second move and scale have ended.
            node.Actions.Add(new Spawn(new MoveTo(TimeSpan.FromSeconds(1), new Vector2(100, 0)),
                new ScaleTo(TimeSpan.FromSeconds(1), false), new Delay(TimeSpan.FromSeconds(2))));

            ActionsProvider.StepActions(Half);
            ActionsProvider.StepActions(Half);
            Assert.Equal(new Vector2(50, 0), node.Position);
            // Midway, the scale has moved from 10 to 7.5.
            Assert.Equal(new Vector2(7.5f), node.Scale);
            for (int i = 0; i < 2; i++) ActionsProvider.StepActions(Half);
            Assert.Equal(new Vector2(100, 0), node.Position);
            // After 2 s the move is done, but the Spawn stays in the list until its delay ends;
            // one more step removes it.
            Assert.Single(ActionsProvider.Actions);
            ActionsProvider.StepActions(Half);
            Assert.Empty(ActionsProvider.Actions);
        }
    }
}
