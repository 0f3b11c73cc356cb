/*
 * Star pickup that drifts toward the player when near and is collected on contact. Each Update
 * measures the distance to ModelUI's player. Inside 64 pixels the star moves toward it. Inside 16
 * pixels it starts a half-second fade that ends by removing the node, plays a sound and reports
 * the star through ConsumeStar. CreateBonus builds a star that spins for as long as it exists.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo;
using welviZo.Graphics;
using welviZo.Effects;
using welviZo.Audio;

namespace RunTheShadow_Episode2.Game
{
    public class Bonus : NamedSprite
    {
        /// <summary>
        /// Set on pickup so the fade, the sound and the ConsumeStar call happen only once, even
        /// while the fade is still running.
        /// </summary>
        bool consumed;
        public Bonus(string name) : base(name, true)
        {

        }

        public override void Update(GameTime gameTime)
        {
            if (!consumed)
            {

                float distanceToPlayer = Vector2.Distance(Position, ModelUI.Instance.Player.Position);

                if (distanceToPlayer < 64)
                {
                    if (distanceToPlayer<16)
                    {
                        if (!Actions.Any(s => s is FadeOut))
                        {
                            EffectCallMethod consume = new EffectCallMethod((object s) => { RemoveFromParent(); });

                            EffectCollection collection = new EffectCollection(new FadeOut(TimeSpan.FromSeconds(0.5)), consume);

                            Actions.Add(collection);

                            consumed = true;
                            AudioManager.Instance.PlayFX("sound/button2", 0.2f);

							ModelUI.Instance.ConsumeStar();
                        }
                    }
                    else
                    {
                        if (!Actions.Any(s => s is FadeOut))
                        {
                            // Normalised direction to the player.
                            Vector2 normal = Vector2.Normalize(ModelUI.Instance.Player.Position - Position);

                            // Speed is 500 pixels per second scaled by frame time. At 60 frames
                            // per second that is about 8.3 pixels a frame, so a star at 64 pixels
                            // reaches the 16-pixel pickup radius in about six frames.
                            Position += normal * (float)gameTime.ElapsedGameTime.TotalSeconds * 500f;
                        }
                    }
                }
            }

            base.Update(gameTime);
        }

        public static Bonus CreateBonus(Vector2 position)
        {
            var star = new Bonus("game/star") { Position = position, OrigPosition = position, Scale = new Vector2(0.75f) };
            star.SetAnchorPoint(AnchorPoint.Center);

			// One full turn every ten seconds, repeated without end.
			EffectRepeat rotateRepeat = new EffectRepeat(new RotateBy(TimeSpan.FromSeconds(10), MathHelper.ToRadians(360)));

			star.Actions.Add(rotateRepeat);

			return star;
		}


	}
}
