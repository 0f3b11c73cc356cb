/*
 * Bundles one weapon's settings as a value type, so each copy is independent: name, type, a damage
 * range, speed, duration, reload time, fire delay and bullet count.
 */
namespace RunTheShadow_Episode2.Game.Weapons
{
    public struct Weapon
    {
        public string Name;
        public WeaponType WeaponType;
        public int MinDomage;
        public int MaxDomage;
        public float Speed;
        public float Duration;
        public float ReloadTime;
        public float FireDelay;
        public int BulletCount;

        /// <summary>
        /// Arguments go to the fields in the same order, e.g. WeaponDefinition passes 4 and 7 as
        /// MinDomage and MaxDomage.
        /// </summary>
        public Weapon(string name, WeaponType weaponType, int minDomage, int maxDomage, float speed, float duration, float reloadTime, float fireDelay, int bulletCount)
        {
            Name = name;
            WeaponType = weaponType;
            MinDomage = minDomage;
            MaxDomage = maxDomage;
            Speed = speed;
            Duration = duration;
            ReloadTime = reloadTime;
            FireDelay = fireDelay;
            BulletCount = bulletCount;
        }
    }
}
