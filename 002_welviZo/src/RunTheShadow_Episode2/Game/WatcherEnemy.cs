/*
 * Defines a guard enemy that either patrols a looped waypoint path or, with fewer than two path
 * points, keeps its place and only turns. Outside calls to StartAttack put it into AttackPlayer
 * when CanAttackRaycast sees the player, or into SeekPlayer through StartSeek. Update then drives
 * the state changes: losing sight turns an attack into a seek, a seek ends after SEEK_TIME or at
 * the end of its A* route, a patrolling guard walks back in BackToLastWaypoint, and StartIdle
 * restores the patrol. NextWaypointIndex carries the patrol position across these states, and
 * CheckRotationSpeed matches the LookAround speed to the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RunTheShadow_Episode2.Game.AStar;
using RunTheShadow_Episode2.Game.Light;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using ProjectAttack.Abstracts;
using RunTheShadow_Episode2.Game.Managers;
using welviZo.Graphics;
using welviZo.Utils;

namespace RunTheShadow_Episode2.Game
{
    internal class WatcherEnemy : BaseEnemy
    {
        /// <summary>
        /// Compared with seekTimer, which grows only while State is SeekPlayer.
        /// </summary>
        public static TimeSpan SEEK_TIME = TimeSpan.FromSeconds(12);
        public LightSource LightSource;
        /// <summary>
        /// Patrol waypoint to return to after a seek; -1 means none is saved.
        /// </summary>
        public int NextWaypointIndex = -1;
        public EnemyState State;
        /// <summary>
        /// Cleared only when a seek ends, so time from every seek since the last reset counts
        /// toward SEEK_TIME.
        /// </summary>
        public TimeSpan seekTimer = TimeSpan.Zero;

        public WatcherEnemy(string name, EnemyData enemyData) : base(name)
        {
            EnemyData = enemyData;
        }

        /// <summary>
        /// Set by Initialize for guards with fewer than two path points; these never get a
        /// FollowPath behaviour and only turn and change light colour.
        /// </summary>
        public bool IsStatic
        {
            get;
            set;
        }

        public override Vector2 Velocity
        {
            get
            {
                return base.Velocity;
            }
            set
            {
                // Writes straight to the physics body, while reads go through the base property.
                Body.LinearVelocity = value;
            }
        }

        public override void Initialize()
        {
            if (Body.UserData == null)
            {
                Body.UserData = this;
            }
            Body.SleepingAllowed = false;
            Body.IgnoreGravity = true;
            Body.FixedRotation = true;
            Body.LinearDamping = Model.ENEMY_DAMPING;
            Body.CollisionCategories = Category.Cat2;
            Body.CollidesWith = Category.Cat1 | Category.Cat3;

            // Both branches use a dynamic body; a guard without a path gets mass 100 and a patrol
            // guard 0.1. Speed is read here and is set by Create.
            if (EnemyData.PathData.Count > 1)
            {
                Body.Mass = 0.1f;
                Body.BodyType = BodyType.Dynamic;
                Path = new Path {Looped = true};
                Path.SetWaypoint(EnemyData.PathData);
                SteeringManager.AddBehaviour(SteeringManager.BehaviourType.FollowPath, Speed);
            }
            else
            {
                Body.BodyType = BodyType.Dynamic;
                IsStatic = true;
                Body.Mass = 100;
                SteeringManager.Target = ModelUI.Instance.Player.Position;
            }
        }

        public void AddLight(LightSource lightSource)
        {
            LightSource = lightSource;
            lightSource.Position = Position;
            lightSource.SetAnchorPoint(AnchorPoint.Center);
            AddChild(lightSource);
            // Picks the sprite by light type: Pie60 and Triple share the triple sprite, None keeps
            // the current name, and any other value throws.
            switch (lightSource.Type)
            {
                case LightType.Pie60:
                    Name = "game/enemies/tripleenemy";
                    break;
                case LightType.Double:
                    Name = "game/enemies/doubleenemy";
                    break;
                case LightType.Triple:
                    Name = "game/enemies/tripleenemy";
                    break;
                case LightType.Half:
                    Name = "game/enemies/halfenemy";
                    break;
                case LightType.Whole:
                    Name = "game/enemies/enemy";
                    break;
                case LightType.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override void Update(GameTime gameTime)
        {
            // A hidden light keeps its last position and rotation until it is visible again.
            if (LightSource != null && LightSource.Visible)
            {
                LightSource.Position = Position;
                LightSource.Rotation = Rotation;
            }

            if (!IsStatic)
            {
                if (State == EnemyState.SeekPlayer)
                {
                    seekTimer += gameTime.ElapsedGameTime;
                    // A seek also ends early once the non-looped A* route reaches its last
                    // waypoint.
                    if (seekTimer > SEEK_TIME || (!Path.Looped && Path.IsLast()))
                    {
                        seekTimer = TimeSpan.Zero;
                        BackToLastKnowedPoint();
                    }
                }
                else if (State == EnemyState.BackToLastWaypoint)
                {
                    // Arriving at the end of the return route resumes the patrol.
                    if (Path.IsLast())
                    {
                        StartIdle();
                    }
                }
                else if (State == EnemyState.AttackPlayer)
                {
                    SteeringManager.Target = ModelUI.Instance.Player.Position;
                    if (!CanAttackRaycast()) //We lost contact
                    {
                        StartSeek(ModelUI.Instance.Player.Position);
                    }
                }
            }
            else
            {
                // A guard without a path only times out its seek and never walks back.
                if (State == EnemyState.SeekPlayer)
                {
                    seekTimer += gameTime.ElapsedGameTime;
                    if (seekTimer > SEEK_TIME)
                    {
                        StartIdle();
                    }
                }
            }

            base.Update(gameTime);
        }

        private void BackToLastKnowedPoint()
        {
            if (LightSource != null)
            {
                LightSource.Color = Color.White;
            }
            DebugConsole.AddNewTextToConsole("Back to last point");
            State = EnemyState.BackToLastWaypoint;
            // Plans an A* route from the current spot to the patrol waypoint saved by StartSeek,
            // so NextWaypointIndex must be set to a valid index here.
            LinkedList<MyPathNode> linkedList = ModelUI.Instance.AStarManager.GeneratePathToPosition(Position, EnemyData.PathData[NextWaypointIndex]);
            SetPath(linkedList);
            // Not looped, so Path.IsLast in Update can detect arrival.
            Path.Looped = false;
            SteeringManager.Behaviours[SteeringManager.BehaviourType.LookAround] = 10.0f;
            SteeringManager.RemoveBehaviour(SteeringManager.BehaviourType.LookForTarget);
        }

        private void StartIdle()
        {
            if (!IsStatic)
            {
                State = EnemyState.Idle;
                SteeringManager.AddBehaviour(SteeringManager.BehaviourType.FollowPath, Speed);
                SteeringManager.RemoveBehaviour(SteeringManager.BehaviourType.Pursuit);
                Path.SetWaypoint(EnemyData.PathData);
                // Resumes the patrol at the saved waypoint, then clears the index so the next seek
                // saves a fresh one.
                Path.Next = NextWaypointIndex;
                NextWaypointIndex = -1;
                Path.Looped = true;
                SteeringManager.Behaviours[SteeringManager.BehaviourType.LookAround] = 10.0f;
                SteeringManager.RemoveBehaviour(SteeringManager.BehaviourType.LookForTarget);
                // Replaces the LookAround value 10 set just above with RotationSpeed, since State
                // is now Idle.
                CheckRotationSpeed();
            }
            else
            {
                seekTimer = TimeSpan.Zero;
                State = EnemyState.Idle;
                // Requires LightSource to be set.
                LightSource.Color = Color.White;

                // A guard without a path keeps this LookAround value of 10, because
                // CheckRotationSpeed is not called in this branch.
                SteeringManager.Behaviours[SteeringManager.BehaviourType.LookAround] = 10.0f;
                SteeringManager.RemoveBehaviour(SteeringManager.BehaviourType.LookForTarget);
            }
        }

        public override void Draw()
        {
            if (Visible && Path != null)
            {
                Path.Draw();
            }
            base.Draw();
        }

        public void StartSeek(Vector2 position)
        {
            if (!IsStatic)
            {
                DebugConsole.AddNewTextToConsole("Start Seek");
                // A null route leaves state and path unchanged; only the rotation speed is
                // refreshed below.
                LinkedList<MyPathNode> linkedList = ModelUI.Instance.AStarManager.GeneratePathToPosition(Position, position);
                if (linkedList != null)
                {
                    if (LightSource != null)
                    {
                        LightSource.Color = Color.LightSalmon;
                    }
                    SteeringManager.Target = position;
                    SteeringManager.AddBehaviour(SteeringManager.BehaviourType.FollowPath, SeekSpeed);
                    SteeringManager.RemoveBehaviour(SteeringManager.BehaviourType.Pursuit);
                    StartLookOnTarget();
                    State = EnemyState.SeekPlayer;
                    // Only the first seek since the last return saves the patrol position, so
                    // chained seeks still lead back to the original route.
                    if (NextWaypointIndex == -1)
                    {
                        NextWaypointIndex = Path.Next;
                    }
                    if (Path != null)
                    {
                        Path.Waypoints.Clear();
                    }
                    SetPath(linkedList);
                    if (Path != null)
                    {
                        Path.Looped = false;
                    }
                }
                // When a route was found this runs after StartLookOnTarget, so a patrolling
                // guard's LookAround ends at AttackRotationSpeed even where StartLookOnTarget set
                // it to 0.
                CheckRotationSpeed();
            }
            else
            {
                SteeringManager.Target = position;
                State = EnemyState.SeekPlayer;
                StartLookOnTarget();
                if (LightSource != null)
                {
                    LightSource.Color = Color.LightSalmon;
                }
            }
        }

        private void StartLookOnTarget()
        {
            // A Triple light keeps sweeping; every other type stops LookAround and turns toward
            // the target through LookForTarget. LightSource.Type is read, so a light is required.
            if (LightSource.Type != LightType.Triple)
            {
                SteeringManager.Behaviours[SteeringManager.BehaviourType.LookAround] = 0;
                SteeringManager.AddBehaviour(SteeringManager.BehaviourType.LookForTarget, 1.0f);
            }
        }

        //Bool for attack after lost contact
        public void StartAttack(bool globalAttack = false)
        {
            if (!IsStatic)
            {
                // Calls made while already attacking change nothing but the rotation speed.
                if (State != EnemyState.AttackPlayer)
                {
                    //Attack player if we can see him
                    if (CanAttackRaycast())
                    {
                        if (LightSource != null)
                        {
                            LightSource.Color = Color.Salmon;
                        }
                        if (!IsStatic)
                        {
                            State = EnemyState.AttackPlayer;
                            SteeringManager.Target = ModelUI.Instance.Player.Position;

                            SteeringManager.AddBehaviour(SteeringManager.BehaviourType.Pursuit, AttackSpeed);
                            SteeringManager.RemoveBehaviour(SteeringManager.BehaviourType.FollowPath);
                            StartLookOnTarget();
                        }
                    }else if (globalAttack)
                    {
                        // A global alarm starts a seek only for a guard that is not already
                        // seeking, so an ongoing seek keeps its route and timer.
                        if (State != EnemyState.AttackPlayer && State != EnemyState.SeekPlayer)
                        {
                            StartSeek(ModelUI.Instance.Player.Position);
                        }
                    }
                }
                CheckRotationSpeed();
            }
            else
            {
                // A guard without a path answers any attack call by turning toward the player's
                // position, whether or not it can see the player.
                StartSeek(ModelUI.Instance.Player.Position);
            }
        }

        /// <summary>
        /// Guards without a path are skipped, so their LookAround weight is set only by the seek
        /// and idle code.
        /// </summary>
        public void CheckRotationSpeed()
        {
            if (!IsStatic)
            {
                if (State == EnemyState.SeekPlayer || State == EnemyState.AttackPlayer)
                {
                    // Create sets AttackRotationSpeed to twice RotationSpeed.
                    SteeringManager.Behaviours[SteeringManager.BehaviourType.LookAround] = AttackRotationSpeed;
                }
                else
                {
                    SteeringManager.Behaviours[SteeringManager.BehaviourType.LookAround] = RotationSpeed;
                }
            }
        }


        public void SetPath(LinkedList<MyPathNode> path)
        {
            // Does nothing when Path is null; otherwise it restarts at waypoint 0, and a null
            // route leaves the path empty.
            if (Path != null)
            {
                Path.Waypoints.Clear();
                Path.Next = 0;
                if (path != null)
                {
                    Path.SetWaypoint(path.Select(myPathNode => myPathNode.ToPosition()).ToList());
                }
            }
        }

        public override bool CanAttackRaycast()
        {
            // Both are body positions in simulation units, so the sight range below is converted
            // to match.
            Vector2 playerPosition = ModelUI.Instance.Player.Body.Position;
            Vector2 guardPosition = Body.Position;

            bool canAtack = true;

            float distance = float.MaxValue;
            Vector2.Distance(ref playerPosition, ref guardPosition, out distance);
            float sightRange = ConvertUnits.ToSimUnits(LightSource.Range);
            if (State == EnemyState.AttackPlayer)
            {
                // While attacking, sight reaches 800 display units whatever the light range, so a
                // chase keeps contact farther out.
                sightRange = ConvertUnits.ToSimUnits(800);
            }
            if (distance < sightRange)
            {
                // Casts from the player to the guard; any fixture tagged "wall" or holding an
                // Obstacle clears canAtack and clips the ray, and every other fixture is skipped
                // with -1.
                ModelUI.Instance.World.RayCast((f, p, n, fr) =>
                {
                    Body body = f.Body;
                    if ((body.UserData is string && (string) body.UserData == "wall") || (body.UserData is Obstacle))
                    {
                        canAtack = false;
                        return fr;
                    }
                    return -1;
                }, playerPosition, guardPosition);
            }
            else
            {
                //Light source is not reach player
                return false;
            }

            return canAtack;
        }

        public static WatcherEnemy Create(World world, EnemyType type, Vector2 position, EnemyData enemyData, LightSource source = null, bool autorotation = true)
        {
            WatcherEnemy enemy = null;
            // WatchTower and Walker get the same sprite and a circle of radius 16 display units;
            // None and any type not listed return null.
            switch (type)
            {
                case EnemyType.WatchTower:
                    enemy = new WatcherEnemy("game/enemies/halfenemy", enemyData);
                    enemy.Body = BodyFactory.CreateCircle(world, ConvertUnits.ToSimUnits(16), 1f, enemy);
                    break;
                case EnemyType.Walker:
                    enemy = new WatcherEnemy("game/enemies/halfenemy", enemyData);
                    enemy.Body = BodyFactory.CreateCircle(world, ConvertUnits.ToSimUnits(16), 1f, enemy);
                    break;
                case EnemyType.None:
                    break;
            }

            if(enemy != null)
            {
                // Speeds come from EnemyManager; turning while attacking is twice the normal rate,
                // and AttackSpeed is fixed at 50.
                enemy.AttackRotationSpeed = ModelUI.Instance.EnemyManager.GetEnemyRotationSpeed()*2;
                enemy.RotationSpeed = ModelUI.Instance.EnemyManager.GetEnemyRotationSpeed();
                enemy.Speed = ModelUI.Instance.EnemyManager.GetEnemySpeed();
                enemy.SeekSpeed = ModelUI.Instance.EnemyManager.GetEnemySeekSpeed();
                enemy.AttackSpeed = 50.0f;

                // Automatic turning is controlled by enemyData.AutoRotation.
                if (enemyData.AutoRotation)
                {
                    enemy.SteeringManager.AddBehaviour(SteeringManager.BehaviourType.LookAround, ModelUI.Instance.EnemyManager.GetEnemyRotationSpeed());
                }
                // position is given in display units and converted for the body.
                enemy.Body.Position = ConvertUnits.ToSimUnits(position);
            }

            return enemy;
        }
    }
}
