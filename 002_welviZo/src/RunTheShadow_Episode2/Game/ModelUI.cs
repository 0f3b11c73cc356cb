/*
 * Draws each game frame and owns the shared lighting resources, reached as a single instance
 * through Instance. Initialize must run before Draw: it creates three blend states and two
 * back-buffer-sized render targets. Draw runs in a fixed order. It builds the lightmap from the
 * visible lights and the registered shadow hulls, draws the tiled ground, and multiplies the
 * lightmap over it. It then draws the player's path, the fading enemy-path preview and any level
 * text before base.Draw. EnemyPathTimer is shared by LoadLevel, Update and Draw: it restarts on
 * each level and drives the preview's fade. Explosion adds a self-removing animated sprite as a
 * child.
 */
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welvizo;
using welviZo;
using welviZo.Effects;
using welviZo.Graphics;
using welviZo.Input;
using welviZo.Utils;
using RunTheShadow_Episode2.Game.Input;
using System;
using System.Linq;
using System.Collections.Generic;
using RunTheShadow_Episode2.Game.Light;

namespace RunTheShadow_Episode2.Game
{
    public class ModelUI : Model
    {
        private static ModelUI _instance;
        public readonly Color LineColor = Color.WhiteSmoke;
        public TimeSpan DoubleTapTime = TimeSpan.FromSeconds(25);
        public TimeSpan DoubleTapTimer = TimeSpan.Zero;
        /// <summary>
        /// How long the enemy path preview lasts after each level load; Draw fades it out over this
        /// span.
        /// </summary>
        public TimeSpan EnemyPathTime = TimeSpan.FromSeconds(2.5d);
        public TimeSpan EnemyPathTimer = TimeSpan.Zero;
        /// <summary>
        /// Created with DiscardContents, so DrawPhysicLightmap clears and fully redraws it every
        /// frame before Draw reads it.
        /// </summary>
        private RenderTarget2D lightMap;
        private RenderTarget2D pathLine;

        public static BlendState Multiplicative { get; private set; }

        public static BlendState WriteToAlpha { get; private set; }

        public static BlendState MultiplyWithAlpha { get; private set; }

        public static ModelUI Instance
        {
            get
            {
                // Created lazily on first access. Obstacle.CreateObstacle also reaches the world,
                // the light manager and mask tracing through this instance.
                return _instance ?? (_instance = new ModelUI());
            }
        }


        public override void Initialize()
        {
            // The result is the destination times the source colour, with nothing of the source
            // added. Drawing the lightmap through it darkens the scene where the lightmap is dark:
            // a texel of (12,12,12) keeps about 5% of the ground colour.
            Multiplicative = new BlendState
            {
                ColorSourceBlend = Blend.Zero,
                AlphaSourceBlend = Blend.Zero,
                ColorDestinationBlend = Blend.SourceColor,
                AlphaDestinationBlend = Blend.SourceColor,
                ColorBlendFunction = BlendFunction.Add,
                AlphaBlendFunction = BlendFunction.Add
            };

            // Only the alpha channel is written, and the source alpha replaces the target's, so
            // colour already in the target survives. Shadow hulls and ClearAlphaToOne use it to
            // set the mask for one light.
            WriteToAlpha = new BlendState()
            {
                AlphaDestinationBlend = Blend.Zero,
                AlphaSourceBlend = Blend.One,
                ColorWriteChannels = ColorWriteChannels.Alpha,
                ColorDestinationBlend = Blend.Zero,
                ColorSourceBlend = Blend.One
            };

            // Adds the source weighted by the alpha already in the target. Where a hull wrote
            // alpha 0 the light adds nothing; where alpha is 1 the full light colour is added on
            // top of what is there.
            MultiplyWithAlpha = new BlendState()
            {
                ColorDestinationBlend = Blend.One,
                AlphaDestinationBlend = Blend.One,
                ColorSourceBlend = Blend.DestinationAlpha,
                AlphaSourceBlend = Blend.DestinationAlpha
            };

            PresentationParameters pp = Director.GraphicsDevice.PresentationParameters;
            lightMap = new RenderTarget2D(Director.GraphicsDevice, pp.BackBufferWidth, pp.BackBufferHeight, false, SurfaceFormat.Color, DepthFormat.Depth24Stencil8, pp.MultiSampleCount, RenderTargetUsage.DiscardContents);
            pathLine = new RenderTarget2D(Director.GraphicsDevice, pp.BackBufferWidth, pp.BackBufferHeight, false, SurfaceFormat.Color, DepthFormat.Depth24Stencil8, pp.MultiSampleCount, RenderTargetUsage.DiscardContents);
            
            // Shadow hulls need their static drawing resources before any obstacle builds or draws
            // one.
            StaticConvexHull.InitializeStaticMembers(Director.GraphicsDevice);
            base.Initialize();
        }

        public override void LoadLevel()
        {
            base.LoadLevel();
            // Restarts the enemy path preview for each new level.
            EnemyPathTimer = TimeSpan.Zero;
        }

        public override void Update(GameTime gameTime)
        {
            // Counting stops once the preview span is reached.
            if (EnemyPathTimer < EnemyPathTime)
            {
                EnemyPathTimer += Director.GameTime.ElapsedGameTime;
            }
            base.Update(gameTime);
        }

        public override void Draw()
        {
            
            // Draw is entered with the sprite batch already begun. It is ended here because the
            // lightmap pass switches render targets and runs its own batches.
            Director.SpriteBatch.End();
            DrawPhysicLightmap();

            Director.GraphicsDevice.Clear(Color.White);

            DrawGround();

            // Uses immediate mode with the scene transform, so the lightmap is multiplied over the
            // ground already on the back buffer.
            Director.SpriteBatch.Begin(SpriteSortMode.Immediate,
            RunTheShadow_Episode2.Game.ModelUI.Multiplicative, null, null, null, null,
            new Matrix?(Director.CurrentScene.Transform));

            Director.SpriteBatch.Draw(lightMap, Vector2.Zero, Color.White);

            Director.SpriteBatch.End();

            // Reopened with ordinary alpha blending and left open, so the path, the preview and
            // the children drawn by base.Draw share this batch.
            Director.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null,
            new Matrix?(Director.CurrentScene.Transform));

            DrawPath();

            // Opacity falls from 1 to 0 across the preview. After 1 s of 2.5 s it is 1 - 0.4 =
            // 0.6.
            if (EnemyPathTimer < EnemyPathTime)
                EnemyManager.ShowEnemiesPath(1f - (float)(EnemyPathTimer.TotalSeconds / EnemyPathTime.TotalSeconds));

            if (gartaZaSettings.Instance.CurrentLevel == 50)
            {
                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo26"], "Thanks for FREEDOM",
                    new Vector2(400f), Color.White);

                Director.SpriteBatch.DrawStringAligment(AssetsManager.Fonts["font/arvo18"], "Hope so, you spend nice time during ALCATRAZ ESCAPE",
                    new Vector2(400f,450), Color.White);
            }

            base.Draw();
        }

        public void DrawPath()
        {
            // Starts at 1 so each segment joins a point with the one before it, up to the last
            // control point.
            for (int i = 1; i < Player.SplinePath.ControlPoint.Count; i++)
            {
                Color color = LineColor * .5f;
                // Segments from index PathLength - 9 onward are blended toward salmon. With a cap
                // of 60 that is segments 51 to 59, since Player.AddPointsToPath stops adding
                // points at the cap.
                if (i > gartaZaSettings.Instance.PathLength - 10)
                {
                    float fraction = i / gartaZaSettings.Instance.PathLength;
                    color = Color.Lerp(Color.White * .5f, Color.Salmon, fraction);
                }
                welvizo.Primitives.DrawLine(Director.SpriteBatch, Player.SplinePath.ControlPoint[i], Player.SplinePath.ControlPoint[i - 1], color, 1f);
            }
        }

        public void Explosion(Vector2 position, Color color, float delay)
        {
            // Frames are 128-pixel cells read row by row from a 3 by 8 grid, 24 in all.
            var source = new List<Rectangle>();
            for (int y = 0; y < 3; y++)
                for (int x = 0; x < 8; x++)
                    source.Add(new Rectangle(x * 128, y * 128, 128, 128));

            var starblow = new Sprite("game/starblow")
            {
                Position = position,
                Rotation = RandomHelper.GetRandomFloat(0,3),
                Visible = true
            };
            // The origin is the middle of a frame, so the random rotation of up to 3 radians turns
            // the sprite about the given position.
            starblow.Origin = new Vector2(64f, 64f);
            starblow.BoundRectangle = new Rectangle(0, 0, 128, 128);
            starblow.Color = color;

            // Once the frames have played, the sprite removes itself from the model, so callers
            // keep no reference to it.
            starblow.Actions.Add(new EffectCollection(
                new EffectAnimation(source.ToArray(), .04f, false, 20),
                new EffectCallMethod(sender =>
                {
                    starblow.RemoveFromParent();
                })));

            AddChild(starblow);
        }

        /*
         * 1) Render all shadows to lightmap, accumulating in the alpha
channel.
2) Render scene to screen.
The clever bit is step 1.* To render the shadow, we set the blend state of the graphics device to render anywhere the shadow is (in this case we write into the alpha channel)
but not write anywhere else.* We then call RenderLight on each light, which multiplies the lightmap by the light color anywhere the light hits.
3) Render the scene with the lightmap multiplied on top.* Because the alpha of all shadowed areas is 0, multiplying the lightmap with the scene will paint the shadow pixels black.
        */

        protected void DrawPhysicLightmap()
        {
            Director.GraphicsDevice.SetRenderTarget(lightMap);
            // Starts from a dark grey ambient level, not black, so unlit areas keep a little of
            // the ground once the lightmap is multiplied in.
            Director.GraphicsDevice.Clear(new Color(12, 12, 12, 255));

            foreach (LightSource light in LightManager.LightSources.Where(s => s.Visible))
            {
                // Each light needs a fresh alpha mask, or the previous light's shadows would also
                // block this one.
                ClearAlphaToOne();
                // CullNone keeps shadow triangles visible whatever their winding.
                Director.GraphicsDevice.RasterizerState = RasterizerState.CullNone;
                Director.GraphicsDevice.BlendState = WriteToAlpha;
                //lights shadow
                foreach (StaticConvexHull convex in LightManager.ConvexHulls)
                {
                    convex.DrawShadows(light);
                }

                // Drawn through MultiplyWithAlpha, the light only adds colour where the hulls left
                // the mask open.
                Director.SpriteBatch.Begin(SpriteSortMode.Immediate,
                          MultiplyWithAlpha, null, null, null, null,
                          null);
                light.RenderLight();
                Director.SpriteBatch.End();
            }

            // Resets alpha once more, so the finished lightmap carries no mask from the last
            // light.
            ClearAlphaToOne();
            // Returns drawing to the back buffer for the ground and the multiply pass in Draw.
            Director.GraphicsDevice.SetRenderTarget(null);

        }

        private void DrawGround()
        {
            Director.GraphicsDevice.Clear(Color.White);
            Rectangle sourceRectangle = new Rectangle(0, 0, Director.GraphicsDevice.Viewport.Width,
                    Director.GraphicsDevice.Viewport.Height);
            // Wrap addressing with a viewport-sized source rectangle tiles the background across
            // the screen instead of stretching it.
            var wrap = new SamplerState() { AddressU = TextureAddressMode.Wrap, AddressV = TextureAddressMode.Wrap };
            Director.SpriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Opaque, wrap, null, null, null,
                    new Matrix?(Director.CurrentScene.Transform));
            // The sine of a quarter of the game time, plus 1.4, runs from 0.4 to 2.4 over about 25
            // s. Scaled colour channels cap at full white, so the ground stays at full brightness
            // while the factor is at least 1. It dims toward 40% only near the low point.
            float opacity = (float)(Math.Sin(Director.GameTime.TotalGameTime.TotalSeconds * .25d) + 1.4f);
            Director.SpriteBatch.Draw(AssetsManager.Textures["game/background"], Vector2.Zero, sourceRectangle, Color.White * opacity, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
            Director.SpriteBatch.End();
        }
        private void ClearAlphaToOne()
        {
            // Draws a full-screen texture through WriteToAlpha, so only the bound target's alpha
            // is replaced and the colour of earlier lights stays.
            Director.SpriteBatch.Begin(SpriteSortMode.Immediate, WriteToAlpha, null, null, null);
            Director.SpriteBatch.Draw(AssetsManager.Textures["game/alphaOne"], new Rectangle(0, 0, Director.Width, Director.Height), Color.White);
            Director.SpriteBatch.End();
        }

    }
}
