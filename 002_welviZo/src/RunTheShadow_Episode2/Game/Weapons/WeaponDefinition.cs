/*
 * Holds a shared static weapon list that starts with one StandardPistol entry.
 */
using System.Collections.Generic;

namespace RunTheShadow_Episode2.Game.Weapons
{
    public class WeaponDefinition
    {
        public static List<Weapon> Weapons = new List<Weapon>{new Weapon("game/bullet", WeaponType.StandardPistol,4,7, 0.2f, 10, 1.0f,4.0f, 25)};
    }
}
