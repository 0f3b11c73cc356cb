/*
 * Weapon whose stats start as copies of a Weapon definition and can be raised by an upgrade level.
 * Refresh restores every modifier from the definition. Setting UpgradeLevel calls Refresh first
 * and then applies that level's percentages, so the upgrades never stack. Update counts down the
 * fire cooldown and the reload timer. Fire spends one shot of the magazine and asks the projectile
 * manager to spawn it, or starts a reload when the magazine is empty.
 */
using System;
using Microsoft.Xna.Framework;
using RunTheShadow_Episode2.Game.Abstract;
using RunTheShadow_Episode2.Game.Weapons;
using welviZo;
using welviZo.Graphics;
using welviZo.Utils;

namespace ProjectAttack.Abstracts
{
    public class BaseWeapon : GraphicNode, IUpgradable
    {
        /// <summary>
        /// Seconds spent reloading so far. It is reset to 0 when the reload finishes.
        /// </summary>
        protected float ammoReloadTimer;
        /// <summary>
        /// Shots fired since the last reload. It is compared with ModifyBulletCount.
        /// </summary>
        protected int CurrentAmmoShot;

        public float ModifyBulletCount;
        public float ModifyFireDelay;
        public int ModifyMaxDomage;
        public int ModifyMinDomage;

        public float ModifyRealoadTime;

        public float ModifySpeed;

        public bool IsPlayerOwner=true;
        /// <summary>
        /// Starts true, so the first ModifyRealoadTime seconds of updates are spent in reload.
        /// </summary>
        public bool IsReload = true;

        public PhysicSprite Owner;
        protected float timeToNextFire;
        protected int TotalAmmoShot;
        public Weapon WeaponDefinition;
        private UpgradeLevel weaponUpgrade;

        public BaseWeapon(Weapon weaponDefinition) : base(weaponDefinition.Name)
        {
            WeaponDefinition = weaponDefinition;
            Refresh();
        }

        /// <summary>
        /// Update keeps the cooldown at 0 or above, so this becomes true once the full fire delay
        /// has passed.
        /// </summary>
        public bool CanFire
        {
            get { return timeToNextFire <= 0f; }
        }

        public int Domage
        {
            // A random value between the upgraded minimum and maximum damage, drawn again on each
            // read.
            get { return RandomHelper.RandomIntNumber(ModifyMinDomage, ModifyMaxDomage); }
        }

        public UpgradeLevel UpgradeLevel
        {
            get { return weaponUpgrade; }
            set
            {
                // Refresh runs before the new level is applied, so the percentages act on the
                // definition's base values. Setting Level2 twice therefore gives the same stats as
                // setting it once.
                Refresh();
                weaponUpgrade = value;
                switch (weaponUpgrade)
                {
                    case UpgradeLevel.Level1:
                        // Example: a base damage of 10–15 becomes 12–18, and a fire delay of 1.0
                        // becomes 0.8.
                        UpgradePercentDomage(0.2f);
                        UpgradePercentFireDelay(0.2f);
                        UpgradePercentSpeed(0.2f);
                        break;
                    case UpgradeLevel.Level2:
                        UpgradePercentDomage(0.4f);
                        UpgradePercentFireDelay(0.3f);
                        UpgradePercentSpeed(0.3f);
                        break;
                    case UpgradeLevel.Level3:
                        UpgradePercentDomage(0.6f);
                        UpgradePercentFireDelay(0.4f);
                        UpgradePercentSpeed(0.4f);
                        break;
                    case UpgradeLevel.Level4:
                        UpgradePercentDomage(1f);
                        UpgradePercentFireDelay(0.5f);
                        UpgradePercentSpeed(0.5f);
                        break;
                    // Level5, Level6 and None leave the stats exactly as Refresh set them.
                    case UpgradeLevel.Level5:
                        break;
                    case UpgradeLevel.Level6:
                        break;
                    case UpgradeLevel.None:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public void IncreaseLevelUpgrade()
        {
        }

        public override void Update(GameTime gameTime)
        {
            if (timeToNextFire > 0f)
            {
                // The cooldown is clamped so that it never goes below 0.
                timeToNextFire = MathHelper.Max(timeToNextFire - (float) gameTime.ElapsedGameTime.TotalSeconds, 0f);
            }

            if (IsReload)
            {
                ammoReloadTimer += (float) gameTime.ElapsedGameTime.TotalSeconds;

                // Once the timer passes the reload time, the magazine is refilled by zeroing the
                // shot count, and reloading ends.
                if (ammoReloadTimer > ModifyRealoadTime)
                {
                    IsReload = false;
                    CurrentAmmoShot = 0;
                    ammoReloadTimer = 0;
                }
            }


            base.Update(gameTime);
        }

        public virtual void Fire(Vector2 direction, Vector2 position)
        {
            // The cooldown restarts on every call, including the call that only starts a reload.
            timeToNextFire = ModifyFireDelay;

            // Example: with a BulletCount of 3, the first three calls each spawn a projectile. The
            // fourth spawns nothing and starts a reload. Fire does not check IsReload itself.
            if (CurrentAmmoShot < ModifyBulletCount)
            {
                TotalAmmoShot++;
                CurrentAmmoShot++;
                // The projectile starts 10 direction-lengths ahead of the given position.
                CreateProjectiles(direction, position + direction * 10);
            }
            else
            {
                StartReload();
            }
        }

        protected virtual void StartReload()
        {
            IsReload = true;
        }

        protected virtual void CreateProjectiles(Vector2 direction, Vector2 position)
        {
            RunTheShadow_Episode2.Game.ModelUI.Instance.ProjectileManager.ShootProjectile(this, direction, position);
        }

        public void UpgradePercentDomage(float percent)
        {
            // The cast truncates toward zero. A base minimum of 4 at 20% gains (int)0.8 = 0, so
            // small values may not grow.
            ModifyMinDomage += (int) (ModifyMinDomage*percent);
            ModifyMaxDomage += (int) (ModifyMaxDomage*percent);
        }

        public void UpgradePercentFireDelay(float percent)
        {
            // The delay is reduced by a fraction of the definition's delay, not of the current
            // value.
            ModifyFireDelay -= WeaponDefinition.FireDelay*percent;
        }

        public void UpgradePercentSpeed(float percent)
        {
            ModifySpeed += WeaponDefinition.Speed*percent;
        }

        /// <summary>
        /// Copies every tunable stat back from the definition, which undoes any upgrade.
        /// </summary>
        public virtual void Refresh()
        {
            ModifyRealoadTime = WeaponDefinition.ReloadTime;
            ModifyFireDelay = WeaponDefinition.FireDelay;
            ModifyBulletCount = WeaponDefinition.BulletCount;
            ModifyMinDomage = WeaponDefinition.MinDomage;
            ModifyMaxDomage = WeaponDefinition.MaxDomage;
            ModifySpeed = WeaponDefinition.Speed;
        }
    }
}
