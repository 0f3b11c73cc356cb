/*
 * Builds level obstacles from their data and keeps each one's shadow in step with its physics
 * body. CreateObstacle maps an obstacle type to four things: a shadow hull size, a texture,
 * mirroring by orientation, and a body. The body is either a ready rectangle or one traced from a
 * mask texture. The hull is registered with the shared light manager, so the lightmap pass casts
 * its shadow. Update copies the body-driven position into the hull each frame.
 */
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Newtonsoft.Json;
using RunTheShadowAE.Utils;
using System;
using System.Collections.Generic;
using RunTheShadow_Episode2.Game.Light;

namespace RunTheShadow_Episode2.Game
{
    /// <summary>
    /// Holds a shadow hull tied to the body, plus the orientation and the movable flag taken from
    /// level data.
    /// </summary>
    public class Obstacle : PhysicSprite
    {
        public StaticConvexHull ConvexHull;
        public bool Movable;
        public SquareOrientation Orientation;

        public Obstacle(string name)
            : base(name)
        {
        }

        public override void Update(GameTime gameTime)
        {
            // The hull only follows Position, which PhysicSprite reads from the body, so the
            // shadow tracks a pushed block. Rotation isn't copied, which is why CreateObstacle
            // fixes the body's rotation.
            ConvexHull.Position = Position;
            base.Update(gameTime);
        }

        public static Obstacle CreateObstacle(World world, ObstacleData data)
        {
            Vertices shadowHull = null;
            string texture = "";
            string physicFile = "";
            bool staticType = true;
            Body body = null;
            SpriteEffects se = SpriteEffects.None;
            // Each type picks a hull size and a texture, plus either a rectangle body or a mask
            // file to trace. Types without a rectangle body get theirs after the switch.
            switch (data.Type)
            {
                case ObstacleType.Switcher:
                    shadowHull = PhysicUtils.CreateSquareVertices(new Vector2(54, 54));
                    staticType = false;
                    texture = "game/obstacles/switcher";
                    physicFile = "game/obstacles/block64.physic";
                    // None and BottomRight leave the texture as drawn, and the other corners
                    // mirror it, TopLeft on both axes. Any other value throws.
                    switch (data.Orientation)
                    {
                        case SquareOrientation.None:
                            break;
                        case SquareOrientation.BottomRight:
                            break;
                        case SquareOrientation.TopRight:
                            se = SpriteEffects.FlipVertically;
                            break;
                        case SquareOrientation.TopLeft:
                            se = SpriteEffects.FlipHorizontally | SpriteEffects.FlipVertically;
                            break;
                        case SquareOrientation.BottomLeft:
                            se = SpriteEffects.FlipHorizontally;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                case ObstacleType.Static64:
                    // The hull and the rectangle body share the block's pixel size.
                    shadowHull = PhysicUtils.CreateSquareVertices(new Vector2(64, 64));
                    body = BodyFactory.CreateRectangle(world, ConvertUnits.ToSimUnits(64), ConvertUnits.ToSimUnits(64), 1);
                    texture = "game/obstacles/block64";
                    break;
                case ObstacleType.Static96:
                    shadowHull = PhysicUtils.CreateSquareVertices(new Vector2(96, 96));
                    body = BodyFactory.CreateRectangle(world, ConvertUnits.ToSimUnits(96), ConvertUnits.ToSimUnits(96), 1);
                    texture = "game/obstacles/block96";
                    break;
                case ObstacleType.Static128:
                    shadowHull = PhysicUtils.CreateSquareVertices(new Vector2(128, 128));
                    body = BodyFactory.CreateRectangle(world, ConvertUnits.ToSimUnits(128), ConvertUnits.ToSimUnits(128), 1);
                    texture = "game/obstacles/block128";
                    break;
                case ObstacleType.Movable64:
                    staticType = false;
                    shadowHull = PhysicUtils.CreateSquareVertices(new Vector2(54, 54));
                    texture = "game/obstacles/round64";
                    physicFile = "game/obstacles/block64.physic";
                    // None keeps the round texture. Any corner swaps to the switcher texture, with
                    // the same flips as the Switcher case.
                    switch (data.Orientation)
                    {
                        case SquareOrientation.None:
                            break;
                        case SquareOrientation.TopRight:
                            se = SpriteEffects.FlipVertically;
                            texture = "game/obstacles/switcher";
                            break;
                        case SquareOrientation.TopLeft:
                            se = SpriteEffects.FlipHorizontally | SpriteEffects.FlipVertically;
                            texture = "game/obstacles/switcher";
                            break;
                        case SquareOrientation.BottomRight:
                            texture = "game/obstacles/switcher";
                            break;
                        case SquareOrientation.BottomLeft:
                            se = SpriteEffects.FlipHorizontally;
                            texture = "game/obstacles/switcher";
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    break;
                case ObstacleType.Movable96:
                    staticType = false;
                    shadowHull = PhysicUtils.CreateSquareVertices(new Vector2(81, 81));
                    texture = "game/obstacles/round96";
                    physicFile = "game/obstacles/block96.physic";
                    break;
                // No rectangle body is made, so the body is traced from the mask. staticType stays
                // true, so the traced body is static.
                case ObstacleType.Wide256:
                    shadowHull = PhysicUtils.CreateSquareVertices(new Vector2(256, 64));
                    texture = "game/obstacles/wide256";
                    physicFile = "game/obstacles/wide256.physic";
                    break;
                // Because a rectangle body is made here, the mask file named below is never
                // loaded.
                case ObstacleType.Wide128:
                    shadowHull = PhysicUtils.CreateSquareVertices(new Vector2(128, 32));
                    body = BodyFactory.CreateRectangle(world, ConvertUnits.ToSimUnits(128), ConvertUnits.ToSimUnits(32), 1);
                    texture = "game/obstacles/wide128";
                    physicFile = "game/obstacles/wide128.physic";
                    break;
            }
            for (int i = 0; i < shadowHull.Count; i++)
            {
                shadowHull[i] = ConvertUnits.ToDisplayUnits(shadowHull[i]);
            }
            var obs = new Obstacle(texture);
            if (body == null)
            {
                // The mask is traced from its top-left pixel: its pieces are moved by half the mask
                // so the body is centred on the sprite, as the rectangle bodies are.
                Texture2D mask = welviZo.Director.ContentManager.Load<Texture2D>(physicFile);
                // Process turns the mask into vertex pieces. LoadPhysicBody builds them into one
                // body at the level position, with the obstacle passed along.
                List<Vertices> pieces = ModelUI.Instance.Process(mask);
                pieces.ForEach(s => { s.Translate(new Vector2(mask.Width, mask.Height) / -2f); s.Scale(Model.SCALE_VECTOR); });
                obs.Body = ModelUI.Instance.LoadPhysicBody(pieces, data.Position, 0, obs);
                // Only traced bodies get their static flag here. Switcher and the movable types
                // end up dynamic, Wide256 static.
                obs.Body.IsStatic = staticType;
            }
            else
            {
                obs.Body = body;
                // Rectangle bodies get the obstacle as UserData here; traced bodies get it through
                // LoadPhysicBody.
                obs.Body.UserData = obs;
            }
            obs.ConvexHull = new StaticConvexHull(texture, shadowHull);
            // Set after the body exists, so the PhysicSprite setter also moves the body, converted
            // to simulation units. Otherwise rectangle bodies stay where the factory placed them.
            obs.Position = data.Position;
            // Fixed rotation keeps the body aligned with its hull. The damping of 135 and a fixed
            // mass of 275 make a pushed block stop soon after the push ends.
            obs.Body.FixedRotation = true;
            obs.Body.LinearDamping = 135;
            obs.Body.Mass = 275;
            obs.SpriteEffects = se;
            obs.Orientation = data.Orientation;
            obs.Movable = !staticType;
            obs.OrigPosition = data.Position;
            // Hulls in this list are what DrawPhysicLightmap draws shadows from.
            ModelUI.Instance.LightManager.ConvexHulls.Add(obs.ConvexHull);
            return obs;
        }
    }
}
