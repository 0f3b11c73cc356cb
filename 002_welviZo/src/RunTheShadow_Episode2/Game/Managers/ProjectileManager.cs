/*
 * Tracks flying projectiles, updating and drawing them itself. A shot ends when it hits the
 * player, the level body or an obstacle, and a hit on the player also makes watchers seek.
 * Initialize prepares ten projectiles with the collision handler attached before handing them back
 * with Realese.
 */
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using ProjectAttack.Abstracts;
using welviZo.SceneSystem;
using RunTheShadow_Episode2.Game.Light;
using RunTheShadow.Game;

namespace RunTheShadow_Episode2.Game.Managers
{
	public class ProjectileManager : Node
	{
		public List<BaseProjectile> Projectiles = new List<BaseProjectile>();

		public ProjectileManager()
			: base("ProjectileManager")
		{
		}

		public override void Initialize()
		{
			base.Initialize();
			var projectiles = new List<BaseProjectile>();


			// Each of the ten gets the collision handler and a disabled body, and all are fetched
			// before any is released.
			for (int i = 0; i < 10; i++)
			{
				BaseProjectile projectile = BaseProjectile.GetInstance(null);

				projectile.Body.OnCollision += ProjectileCollision;
				projectile.Body.Enabled = false;
				projectiles.Add(projectile);
			}

			foreach (BaseProjectile projectile in projectiles)
			{
				projectile.Realese();
			}
		}


		/// <summary>
		/// fixtureA is taken as the projectile's own fixture. Returning false for any other body
		/// makes Farseer disable that contact, so the projectile passes through it.
		/// </summary>
		bool ProjectileCollision(Fixture fixtureA, Fixture fixtureB, Contact contact)
		{

			if (fixtureB.Body.UserData == "Player" || fixtureB.Body == ModelUI.Instance.LevelBody || fixtureB.Body.UserData is Obstacle)
			{
				if (fixtureB.Body.UserData == "Player")
				{
					ModelUI.Instance.EnemyManager.SeekPlayer();
				}
				RemoveProjectile(fixtureA.Body.UserData as BaseProjectile);
				ModelUI.Instance.Explosion((fixtureA.Body.UserData as BaseProjectile).Position, Color.White, 0);
				return true;
			}
			return false;
		}

		public void ShootProjectile(BaseWeapon weapon, Vector2 direction, Vector2 position)
		{
			var projectile = BaseProjectile.GetInstance(weapon);

			// Only a child light with this exact name is set up; the RangeRadius of 16 is clamped
			// against MaxRangeRadius when the light renders.
			var light = projectile.GetChildByName<LightSource>("game/light512");

			if (light != null)
			{
				light.Visible = true;
				light.RangeRadius = 16;
				light.Position = projectile.Position;
			}

			projectile.Shoot(direction, position);

			Projectiles.Add(projectile);
		}

		public void RemoveProjectile(BaseProjectile projectile)
		{
			Projectiles.Remove(projectile);
			projectile.Realese();
		}

		public override void Update(GameTime gameTime)
		{

			// Iterating backwards keeps the loop valid if an update removes the current
			// projectile; base.Update is not called.
			for (int i = Projectiles.Count - 1; i >= 0; i--)
			{
				Projectiles[i].Update(gameTime);
			}
		}

		public override void Draw()
		{
			for (int i = 0; i < Projectiles.Count; i++)
			{
				Projectiles[i].Draw();
			}
		}
	}
}
