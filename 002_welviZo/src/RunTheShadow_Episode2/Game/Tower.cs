/*
 * Defines a fixed enemy that sweeps its facing back and forth between two angles while a ray along
 * that facing looks for the player. Update reverses the sign of the LookAround steering weight at
 * each limit, then calls RaycastTest, which also moves the attached Laser to where the ray stops,
 * and alerts EnemyManager whenever the player is hit. Create builds the static body and takes both
 * sweep limits from EnemyData, converted to radians.
 */
using System.Linq;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using ProjectAttack.Abstracts;
using RunTheShadow_Episode2.Game.Managers;
using welviZo;
using welviZo.Graphics;
using welviZo.Utils;

namespace RunTheShadow_Episode2.Game
{
    public class Tower : BaseEnemy
    {
        public Laser Laser;

        /// <summary>
        /// Sweep limits compared with Rotation; Create replaces the constructor's 0 and 180 with
        /// radians from EnemyData.
        /// </summary>
        public float StartRotation;
        public float StopRotation;

        public Tower(string name):base(name)
        {
            StartRotation = 0;
            StopRotation = 180f;
        }

        public override void Update(GameTime gameTime)
        {
            // The sign is reversed only while the weight still points outward, so it does not flip
            // again on each frame the rotation stays past a limit.
            if (Rotation >= StopRotation)
            {
                if (SteeringManager.Behaviours[SteeringManager.BehaviourType.LookAround] > 0)
                {
                    SteeringManager.Behaviours[SteeringManager.BehaviourType.LookAround]*=-1;
                }
            }else if (Rotation <= StartRotation)
            {
                if (SteeringManager.Behaviours[SteeringManager.BehaviourType.LookAround] < 0)
                {
                    SteeringManager.Behaviours[SteeringManager.BehaviourType.LookAround] *= -1;
                }
            }

            if (RaycastTest())
            {
                // Runs on every frame the ray hits the player, not just the first.
                ModelUI.Instance.EnemyManager.SeekPlayer();
            }

            base.Update(gameTime);
        }

        public bool RaycastTest()
        {
            // The ray runs EnemyData.Range display units along the body's rotation. Only the end
            // point is converted, because Body.Position is already in simulation units.
            Vector2 rayEnd = VectorExtensions.AngleToVector(Body.Rotation, EnemyData.Range, Position);
            Vector2 rayStart = Body.Position;

            rayEnd = ConvertUnits.ToSimUnits(rayEnd);

            bool canAtack = false;

            float distance = float.MaxValue;
            Vector2.Distance(ref rayEnd, ref rayStart, out distance);

            Vector2 hitPosition = Vector2.Zero;

            // Each fixture with user data overwrites canAtack with whether it is the player, so
            // the result follows the last such fixture reported. Returning fr clips the ray at a
            // player, obstacle or level hit; returning -1 skips the fixture.
            ModelUI.Instance.World.RayCast(
                (f, p, n, fr) =>
                {
                    Body body = f.Body;
                    if (body.UserData != null)
                    {
                        canAtack = Equals(body.UserData, "Player");
                        if (body.UserData == "Player" || body.UserData is Obstacle || body == ModelUI.Instance.LevelBody)
                        {
                            hitPosition = p;
                            return fr;
                        }
                    }
                    return -1;
                }, rayStart, rayEnd);

            if (Laser != null)
            {
                // hitPosition is still Vector2.Zero when nothing clipped the ray, and the laser
                // then reaches the full range end.
                if (hitPosition != Vector2.Zero)
                {
                    Laser.EndPoint = ConvertUnits.ToDisplayUnits(hitPosition);
                }
                else
                {
                    Laser.EndPoint = ConvertUnits.ToDisplayUnits(rayEnd);
                }
                Laser.StartPoint = Position;
            }

            return canAtack;
        }

        public static Tower Create(World world, EnemyData data)
        {
            var tower = new Tower("game/enemies/watchtower");
            tower.Body =  BodyFactory.CreateRectangle(world, ConvertUnits.ToSimUnits(tower.BoundRectangle.Width), ConvertUnits.ToSimUnits(tower.BoundRectangle.Height), 1, Vector2.Zero, tower);
            tower.Body.CollisionCategories = Category.Cat2;
            tower.Body.CollidesWith = Category.Cat1 | Category.Cat3;
            tower.Body.IsStatic = true;
            // A positive weight of 15 starts the sweep; after that Update only changes its sign.
            tower.SteeringManager.AddBehaviour(SteeringManager.BehaviourType.LookAround, 15f);
            tower.Laser = new Laser("laser") {Color = Color.White};
            tower.StartRotation = MathHelper.ToRadians(data.StartRotation);
            tower.StopRotation = MathHelper.ToRadians(data.StopRotation);
            // Takes the first PathData point, so the data needs at least one point or First()
            // throws.
            tower.Position = data.PathData.First();
            tower.Body.Rotation = tower.StartRotation;
            tower.EnemyData = data;
            tower.AddChildAndControlByParent(tower.Laser, true);
            tower.SetAnchorPoint(AnchorPoint.Center);
            return tower;
        }
    }
}
