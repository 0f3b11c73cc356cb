/*
 * Keeps the level's enemies both in a list and as child nodes, builds them from level data, and
 * each frame checks whether the player stands inside a watcher's light to start an attack. A flash
 * bomb freezes every enemy: FreezeAllEnemy stops the bodies and shrinks watcher lights to nothing,
 * and Update then counts five seconds, skipping detection and the base update, before restoring
 * each light. Speed, seek speed and rotation speed come from fixed tables keyed by the current
 * level. Group orders such as SeekPlayer reach watcher enemies only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using ProjectAttack.Abstracts;
using welviZo.Effects;
using welviZo.SceneSystem;
using RunTheShadow_Episode2.Game.Light;
using RunTheShadow_Episode2.Game.Weapons;
using RunTheShadow.Game;
using welviZo;
using welviZo.Utils;

namespace RunTheShadow_Episode2.Game.Managers
{
	public class EnemyManager : Node
	{
		public List<BaseEnemy> Enemies = new List<BaseEnemy>();

		/// <summary>
		/// How long a flash-bomb freeze lasts; flashBombTimer counts up to it from zero.
		/// </summary>
		readonly TimeSpan FLASH_BOMB_TIME_EFFECT = TimeSpan.FromSeconds(5);

		TimeSpan flashBombTimer;

		public bool FreezeEnemy;

		public EnemyManager()
			: base("EnemyManager")
		{
		}

		public void EnemyProjectileCollision(BaseEnemy enemy, BaseProjectile projectile)
		{
			// The enemy reacts to the hit before the projectile is handed back through the
			// projectile manager.
			enemy.ProjectileHit(projectile);
			ModelUI.Instance.ProjectileManager.RemoveProjectile(projectile);
		}

		public void RemoveEnemy(BaseEnemy enemy)
		{
			Enemies.Remove(enemy);
			enemy.Realese();
		}

		/// <summary>
		/// When enemyList is given the enemy is built but not registered or parented here. An
		/// unhandled or None type leaves enemy null, which is returned but not added to Enemies.
		/// </summary>
		public BaseEnemy CreateEnemy(EnemyData enemyData, LightSource lightSource = null, List<ProjectAttack.Abstracts.BaseEnemy> enemyList = null)
		{
			BaseEnemy enemy = null;
			switch (enemyData.EnemyType)
			{
				// A watch tower stands at the first path point with a static body and the first
				// weapon definition; First throws if PathData is empty.
				case EnemyType.WatchTower:
					enemy = BaseEnemy.Create(ModelUI.Instance.World, "game/enemies/towerweapon", EnemyType.WatchTower);
					enemy.Body.IsStatic = true;
					enemy.Weapon = new ProjectAttack.Abstracts.BaseWeapon(WeaponDefinition.Weapons[0]);
					enemy.Position = enemyData.PathData.First();
					enemy.Rotation = enemyData.StartRotation;
					break;
				case EnemyType.LaserTower:
					enemy = Tower.Create(ModelUI.Instance.World, enemyData);
					break;
				case EnemyType.Walker:
					enemy = WatcherEnemy.Create(ModelUI.Instance.World, EnemyType.Walker, enemyData.PathData.First(), enemyData, lightSource, true);
					break;
				case EnemyType.None:
					break;
			}

			if (enemy != null)
				enemy.EnemyData = enemyData;

			if (enemyList == null && enemy != null)
			{
				Enemies.Add(enemy);
				AddChild(enemy);
			}
			return enemy;
		}

		public float GetEnemySpeed()
		{
			// Levels up to 10 give 5, 11 to 30 give 7, 31 to 51 give 9, and any higher level falls
			// back to 5.
			if (gartaZaSettings.Instance.CurrentLevel <= 10)
				return 5f;
			if (gartaZaSettings.Instance.CurrentLevel <= 30)
				return 7f;
			if (gartaZaSettings.Instance.CurrentLevel <= 51)
				return 9f;
			return 5f;
		}

		public float GetEnemySeekSpeed()
		{
			// Levels up to 10 give 35, 11 to 20 give 40, 21 to 41 give 43, and any higher level
			// falls back to 35.
			if (gartaZaSettings.Instance.CurrentLevel <= 10)
				return 35f;
			if (gartaZaSettings.Instance.CurrentLevel <= 20)
				return 40f;
			if (gartaZaSettings.Instance.CurrentLevel <= 41)
				return 43f;
			return 35f;
		}

		public float GetEnemyRotationSpeed()
		{
			// Levels up to 10 give 15, 11 to 21 give 20, 22 to 51 give 23, and any higher level
			// falls back to 15.
			if (gartaZaSettings.Instance.CurrentLevel <= 10)
				return 15f;
			if (gartaZaSettings.Instance.CurrentLevel <= 21)
				return 20f;
			if (gartaZaSettings.Instance.CurrentLevel <= 51)
				return 23f;
			return 15f;
		}

		public void AddEnemy(BaseEnemy enemy, List<ProjectAttack.Abstracts.BaseEnemy> enemyList = null)
		{
			// Same registration rule as CreateEnemy: when a list is given, nothing is added here.
			if (enemyList == null)
			{
				Enemies.Add(enemy);
				AddChild(enemy);
			}
		}

		public void SeekPlayer()
		{
			for (int i = 0; i < Enemies.Count; i++)
			{
				// Only WatcherEnemy instances take the order; other enemy kinds are skipped.
				var watcherEnemy = Enemies[i] as WatcherEnemy;

				if (watcherEnemy != null)
				{
					watcherEnemy.StartSeek(ModelUI.Instance.Player.Position);
				}
			}
		}

		public void AttackPlayer()
		{
			for (int i = 0; i < Enemies.Count; i++)
			{
				var watcherEnemy = Enemies[i] as WatcherEnemy;

				if (watcherEnemy != null)
				{
					watcherEnemy.StartAttack(false);
				}
			}
		}

		/// <summary>
		/// Same as SeekPlayer but toward any given position.
		/// </summary>
		public void StartFallowTarget(Vector2 targetPosition)
		{
			for (int i = 0; i < Enemies.Count; i++)
			{
				var watcherEnemy = Enemies[i] as WatcherEnemy;

				if (watcherEnemy != null)
				{
					watcherEnemy.StartSeek(targetPosition);
				}
			}
		}

		public void FreezeAllEnemy()
		{
			// Restarting the timer means a second bomb during a freeze gives a full five seconds
			// from that moment.
			flashBombTimer = TimeSpan.Zero;
			FreezeEnemy = true;

			Enemies.ForEach(s =>
				{
					s.Body.ResetDynamics();
					// A zero scale hides the watcher's light until Update restores it when the
					// freeze ends.
					if (s is WatcherEnemy)
					{
						(s as WatcherEnemy).LightSource.Scale = Vector2.Zero;
						ModelUI.Instance.SpawnHitEffect(s.Position, false);
					}
				});
		}

		public override void Update(GameTime gameTime)
		{
			if (FreezeEnemy)
			{
				flashBombTimer = flashBombTimer + gameTime.ElapsedGameTime;
				if (flashBombTimer > FLASH_BOMB_TIME_EFFECT)
				{
					FreezeEnemy = false;

					Enemies.ForEach(s =>
						{
							if (s is WatcherEnemy)
							{
								var watcherEnemy = (s as WatcherEnemy);
								// SetSize with the stored Size restores Scale and Range and
								// returns the scale. The light is then set back to zero, and
								// ScaleToTwo is given 0.75 s and that scale.
								var size = watcherEnemy.LightSource.SetSize(watcherEnemy.LightSource.Size);
								watcherEnemy.LightSource.Scale = Vector2.Zero;
								watcherEnemy.LightSource.Actions.Add(new ScaleToTwo(TimeSpan.FromSeconds(0.75), size));
							}

						});
				}
				// While frozen, neither detection nor base.Update runs, and this includes the
				// frame on which the freeze ends.
				return;
			}
			// An invisible or god-mode player is never detected.
			if (!ModelUI.Instance.Player.Unvisible && !ModelUI.Instance.Player.GodMode)
			{
				for (int i = 0; i < Enemies.Count; i++)
				{
					var watcherEnemy = Enemies[i] as WatcherEnemy;

					if (watcherEnemy != null)
					{
						// Only watchers that are seeking, standing or returning to a waypoint can
						// spot the player.
						if ((watcherEnemy).State == EnemyState.SeekPlayer ||
						    (watcherEnemy).State == EnemyState.Standing ||
						    (watcherEnemy).State == EnemyState.BackToLastWaypoint)
						{
							if (watcherEnemy.LightSource.ContainsPoint(ModelUI.Instance.Player.Position))
							{
								if (!watcherEnemy.IsStatic)
								{
									watcherEnemy.StartAttack(false);
									// The first moving watcher whose light holds the player
									// attacks alone, and the break stops the checks on the rest.
									break;
								}
								// A static guard needs a clear raycast; every standing watcher is
								// then told to attack.
								if (watcherEnemy.CanAttackRaycast())
								{
									foreach (WatcherEnemy enemy in Enemies.Where(s => s is WatcherEnemy))
									{
										if (enemy.State == EnemyState.Standing)
										{
											enemy.StartAttack(true);
										}
									}
								}

								// A static watcher ends the scan even when its raycast fails.
								break;
							}
						}
					}
				}
			}

			base.Update(gameTime);
		}

		public void ShowEnemiesPath(float opacity)
		{
			foreach (var enemy in Enemies)
			{
				// Enemies with static bodies are skipped.
				if (enemy.Body.IsStatic)
					continue;

				// Draws each segment between consecutive path points, then closes the loop from
				// the first point to the last. A single point gives a zero-length line, and an
				// empty path makes First throw.
				for (int i = 1; i < enemy.EnemyData.PathData.Count; i++)
				{
					welvizo.Primitives.DrawLine(Director.SpriteBatch, enemy.EnemyData.PathData[i], enemy.EnemyData.PathData[i - 1], ModelUI.Instance.LineColor * opacity);
				}
				welvizo.Primitives.DrawLine(Director.SpriteBatch, enemy.EnemyData.PathData.First(), enemy.EnemyData.PathData.Last(), ModelUI.Instance.LineColor * opacity);
			}
		}
	}
}
