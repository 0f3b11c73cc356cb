/*
 * Enemy with a physics body that steers itself, may carry a weapon that it fires along its facing,
 * and checks line of sight to the player with a ray cast. Each frame, Update runs steering first
 * and then the weapon, so the weapon uses this frame's rotation. The static Create factory gives
 * enemies a rectangular body by type. Initialize adds a default circular body only when no body
 * was assigned before it runs.
 */
using System;
using Microsoft.Xna.Framework;
using welviZo;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Game.Managers;

namespace ProjectAttack.Abstracts
{
    public class BaseEnemy : PhysicSprite, IReusable
    {
        public float AttackRotationSpeed = 15f;
        public float AttackSpeed = 1.1f;

        public EnemyData EnemyData;

        public Path Path;
        public float RotationSpeed = 15;

        public float SeekSpeed = 1.1f;
        public SteeringManager SteeringManager;

        public float Speed = 5;

        public BaseWeapon Weapon = null;

        public BaseEnemy(string name) : base(name)
        {
            // The steering manager is bound to this enemy at construction, so it exists before
            // Initialize or Update ever run.
            SteeringManager = new SteeringManager(this);
        }

        public virtual Vector2 Velocity { get; set; }

        public void ResetState()
        {
            // Removes the body from the shared world and detaches this node from its parent, but
            // leaves the Body reference in place.
            ModelUI.Instance.World.RemoveBody(Body);
            RemoveFromParent();
        }

        public override void Initialize()
        {
            base.Initialize();
            // Bodies assigned by Create keep their rectangle; only an enemy with no body gets this
            // default circle.
            if (Body == null)
            {
                // Radius 12 and density 12 in simulation units, placed at (50,50), with no user
                // data until the next line sets it.
                Body = FarseerPhysics.Factories.BodyFactory.CreateCircle(ModelUI.Instance.World,
                    12, 12, new Vector2(50, 50), null);
                Body.UserData = this;
                Body.Mass = 100f;
                Body.BodyType = FarseerPhysics.Dynamics.BodyType.Dynamic;
                Body.SleepingAllowed = false;
                Body.IgnoreGravity = true;
                Body.FixedRotation = true;
                Body.LinearDamping = Model.ENEMY_DAMPING;

                // The enemy is put in category 2 and reacts only to fixtures in categories 1 and
                // 3.
                Body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat2;
                Body.CollidesWith = FarseerPhysics.Dynamics.Category.Cat1 | FarseerPhysics.Dynamics.Category.Cat3;
                // The body starts disabled, so it takes no part in the simulation until other code
                // enables it.
                Body.Enabled = false;
            }
        }

        /// <summary>
        /// Steering runs before the weapon so that Weapon.Rotation copies the rotation just set
        /// this frame.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            SteeringManager.Update(gameTime);
            if (Weapon != null)
            {
                Weapon.Rotation = Rotation;
                Weapon.Update(gameTime);
                // The weapon's own Update counts its cooldown down, so this fires as soon as the
                // delay has run out. It aims along the enemy's facing, from the enemy's position.
                if (Weapon.CanFire)
                {
                    Weapon.Fire(Rotation.AngleToVector(), Position);
                }
            }
            base.Update(gameTime);
        }

        public virtual void ProjectileHit(BaseProjectile projectile) { }

        /// <summary>
        /// Release for reuse only calls ResetState, which takes the body out of the world.
        /// </summary>
        public void Realese()
        {
            ResetState();
        }

        /// <summary>
        /// Both positions are body positions in simulation units. EnemyData.Range is converted into
        /// the same units before the comparison. When the player is out of range, no ray is cast
        /// and the result is false.
        /// </summary>
        public virtual bool CanAttackRaycast()
        {
            Vector2 playerpos = ModelUI.Instance.Player.Body.Position;
            Vector2 enemypos = Body.Position;
            bool canAtack = false;
            float distanse = Single.MaxValue;
            Vector2.Distance(ref playerpos, ref enemypos, out distanse);
            if (distanse < FarseerPhysics.ConvertUnits.ToSimUnits(EnemyData.Range))
            {
                // The ray runs from the player to this enemy. Returning the reported fraction
                // clips the ray at each hit, so later reports are nearer ones. The flag ends up
                // with the value from the last reported fixture whose body has user data.
                ModelUI.Instance.World.RayCast((f, p, n, fr) =>
                {
                    FarseerPhysics.Dynamics.Body body = f.Body;
                    if (body.UserData != null)
                    {
                        canAtack = body.UserData is BaseEnemy;
                    }
                    return fr;
                }, playerpos, enemypos);
            }
            return canAtack;
        }

        /// <summary>
        /// WatchTower makes a plain BaseEnemy and LaserTower makes a Tower. Both get a density-1
        /// rectangle the size of the sprite bounds, placed at the origin, with the enemy as user
        /// data.
        /// </summary>
        public static BaseEnemy Create(FarseerPhysics.Dynamics.World world, string textureName, EnemyType type)
        {
            BaseEnemy result = null;
            switch (type)
            {
                case EnemyType.WatchTower:
                    result = new BaseEnemy(textureName);
                    result.Body = FarseerPhysics.Factories.BodyFactory.CreateRectangle(world, FarseerPhysics.ConvertUnits.ToSimUnits(result.BoundRectangle.Width), FarseerPhysics.ConvertUnits.ToSimUnits(result.BoundRectangle.Height), 1, Vector2.Zero, result);
                    return result;
                case EnemyType.LaserTower:
                    result = new Tower(textureName);
                    result.Body = FarseerPhysics.Factories.BodyFactory.CreateRectangle(world, FarseerPhysics.ConvertUnits.ToSimUnits(result.BoundRectangle.Width), FarseerPhysics.ConvertUnits.ToSimUnits(result.BoundRectangle.Height), 1, Vector2.Zero, result);
                    return result;
                // EnemyType.None returns null rather than throwing, so callers must check for
                // null. Any other unlisted type throws.
                case EnemyType.None:
                    return result;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }
    }
}
