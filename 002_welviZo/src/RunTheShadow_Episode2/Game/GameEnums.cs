// Level and save files hold these by name or number: new values go last.
namespace RunTheShadow_Episode2.Game
{
    /// <summary>
    /// Nothing sets Standing: a guard starts in it, and one that goes back to its post or patrol
    /// (Idle) watches as it does, so the two are one state.
    /// </summary>
    public enum EnemyState
    {
        Standing,
        Idle = Standing,
        SeekPlayer,
        AttackPlayer,
        BackToLastWaypoint
    }

    public enum EnemyType
    {
        None,
        Walker,
        WatchTower,
        LaserTower
    }

    /// <summary>
    /// The corner of a square obstacle that a laser node sits on.
    /// </summary>
    public enum SquareOrientation
    {
        None,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    public enum ObstacleType
    {
        Static64,
        Static96,
        Static128,
        Movable64,
        Movable96,
        Switcher,
        Wide128,
        Wide256
    }

    /// <summary>
    /// A point of the drawn path.
    /// </summary>
    public class DistanceVector
    {
    }
}

namespace RunTheShadow_Episode2.Game.Light
{
    public enum LightType
    {
        None,
        Pie60,
        Double,
        Triple,
        Half,
        Whole
    }

    public enum LightSize
    {
        X48,
        X128,
        X256,
        X512
    }
}

namespace RunTheShadow_Episode2.Game.Weapons
{
    public enum WeaponType
    {
        StandardPistol
    }
}

namespace RunTheShadow_Episode2.Game.Abstract
{
    public enum UpgradeLevel
    {
        None,
        Level1,
        Level2,
        Level3,
        Level4,
        Level5,
        Level6
    }

    /// <summary>
    /// Something whose UpgradeLevel can be raised.
    /// </summary>
    public interface IUpgradable
    {
        UpgradeLevel UpgradeLevel { get; set; }
    }
}

namespace RunTheShadow_Episode2.Interface
{
    /// <summary>
    /// What ReviewHelper asks the player for after a launch.
    /// </summary>
    public enum ReviewState
    {
        None,
        Review,
        Facebook,
        Twitter,
        ShareStatus
    }
}
