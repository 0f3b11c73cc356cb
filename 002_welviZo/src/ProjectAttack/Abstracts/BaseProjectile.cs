/*
 * Pooled laser projectile backed by a physics bullet body. GetInstance takes an object from the
 * static pool and reuses its body if it still has fixtures, creating one otherwise. It then copies
 * speed and lifetime from the firing weapon. Shoot places the body and gives it an impulse. Update
 * counts the lifetime down and asks the projectile manager to remove the projectile when time runs
 * out or it leaves the right edge of the screen. Realese resets the state and puts the object back
 * into the pool.
 */
using Microsoft.Xna.Framework;
using RunTheShadow_Episode2.Game;
using RunTheShadow_Episode2.Game.Light;
using welviZo;

namespace ProjectAttack.Abstracts
{
    public class BaseProjectile : PhysicSprite, IReusable
    {
        /// <summary>
        /// The single pool shared by every projectile. Its creator always builds the
        /// "game/lasernode" sprite.
        /// </summary>
        private static readonly ObjectPool<BaseProjectile> pool = new ObjectPool<BaseProjectile>(new BaseCreator());
        public float Duration;
        public LightSource LightSource;
        public BaseWeapon Parent;
        public float Speed;
        public BaseWeapon Weapon;

        public Vector2 Velocity = Vector2.Zero;

        public BaseProjectile(string name) : base(name)
        {
        }

        /// <summary>
        /// The body is disabled, not destroyed, so the next GetInstance call can reuse it.
        /// </summary>
        public virtual void ResetState()
        {
            Weapon = null;
            Speed = 0;
            Duration = 0;
            Velocity = Vector2.Zero;
            Body.LinearVelocity = Vector2.Zero;
            Body.ResetDynamics();
            Body.Enabled = false;
            if (LightSource != null)
                LightSource.Visible = false;
        }

        /// <summary>
        /// Pooled objects keep their body after release. A new rectangle sized from the texture
        /// bounds is made only when there is no body or it has lost its fixtures.
        /// </summary>
        public static BaseProjectile GetInstance(BaseWeapon weapon)
        {
            BaseProjectile projectile = pool.GetObject();
            projectile.BoundRectangle = AssetsManager.Textures[projectile.Name].Bounds;
            if (projectile.Body == null || projectile.Body.FixtureList == null)
                projectile.Body = FarseerPhysics.Factories.BodyFactory.CreateRectangle(
                    ModelUI.Instance.World,
                    FarseerPhysics.ConvertUnits.ToSimUnits(projectile.BoundRectangle.Width),
                    FarseerPhysics.ConvertUnits.ToSimUnits(projectile.BoundRectangle.Height), 1f);


            // With a null weapon, Speed and Duration keep their reset value of 0. A Duration of 0
            // means Update never times the projectile out.
            if (weapon != null)
            {
                projectile.Weapon = weapon;
                projectile.Speed = weapon.ModifySpeed;
                projectile.Duration = weapon.WeaponDefinition.Duration;

                projectile.Body.Enabled = true;
                projectile.Body.Rotation = weapon.Rotation;
                projectile.Body.Position = FarseerPhysics.ConvertUnits.ToSimUnits(weapon.Position);
                projectile.SetCenterOrigin();
            }
            projectile.Color = Color.White;

            projectile.Body.IsBullet = true;
            projectile.Body.BodyType = FarseerPhysics.Dynamics.BodyType.Dynamic;
            projectile.Body.Enabled = true;
            projectile.Body.IsStatic = false;
            projectile.Body.IgnoreGravity = true;
            projectile.Body.FixedRotation = false;
            projectile.Body.Position = new Vector2(500,500);
            projectile.Body.SleepingAllowed = false;
            projectile.Body.UserData = projectile;
            return projectile;
        }

        /// <summary>
        /// The impulse is direction times the weapon's ModifySpeed, applied at the body position. A
        /// longer direction vector therefore gives a stronger push.
        /// </summary>
        public virtual void Shoot(Vector2 direction, Vector2 position)
        {
            Velocity = direction;
            Body.Position = FarseerPhysics.ConvertUnits.ToSimUnits(position);
            Body.ApplyLinearImpulse(direction*Speed, Body.Position);
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // Lifetime example: a Duration of 0.5 with frames of 1/60 s drops below zero after
            // about 31 frames, and the projectile is then removed.
            if (Duration > 0)
            {
                Duration -= (float) gameTime.ElapsedGameTime.TotalSeconds;
                if (Duration < 0)
                {
                    ModelUI.Instance.ProjectileManager.RemoveProjectile(this);
                }
                else if (Director.Camera.WorldToScreen(Position, Vector2.One).X > Director.Width)
                    ModelUI.Instance.ProjectileManager.RemoveProjectile(this);

                // While the projectile is alive, its visible light grows by 96 range units per
                // second.
                if (LightSource != null && LightSource.Visible)
                    LightSource.RangeRadius += (float) gameTime.ElapsedGameTime.TotalSeconds*96;
            }
        }

        /// <summary>
        /// The state is reset before the object goes back to the pool, so a later GetInstance never
        /// receives a moving, enabled body.
        /// </summary>
        public virtual void Realese()
        {
            ResetState();
            pool.Release(this);
        }

        protected class BaseCreator : ICreation<BaseProjectile>
        {
            public BaseProjectile Create()
            {
                return new BaseProjectile("game/lasernode");
            }
        }
    }
}
