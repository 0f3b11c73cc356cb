/*
 * Runs one level of a game on a zero-gravity Farseer world: LoadLevel tears down the previous
 * level and rebuilds walls, enemies, obstacles, bonuses, lights and laser gates from the current
 * LevelData, and Update steps physics, checks the exit and applies double-tap power-ups. Touch
 * handlers let the player draw a spline path starting at the player sprite, or drag movable
 * obstacles onto free cells of a 50 by 30 A* grid. BuildLevelGrid and RefreshGridAroundObstacle
 * keep that grid's wall flags in step with the level walls and obstacles. Collision callbacks on
 * the player body charge score, end the game or start laser switches, and SaveSettings and
 * LoadSettings write running state into a dictionary and reapply it to objects LoadLevel has
 * already created, matched by original position.
 */
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Common.PolygonManipulation;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using gartaZa.Engine.Particles;
using welviZo;
using welviZo.Audio;
using welviZo.Effects;
using welviZo.Graphics;
using welviZo.Input;
using welviZo.SceneSystem;
using welviZo.Utils;
using ProjectAttack.Abstracts;
using RunTheShadow_Episode2.Game.AStar;
using RunTheShadow_Episode2.Game.Light;
using RunTheShadow_Episode2.Game.Managers;
using RunTheShadowAE.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
namespace RunTheShadow_Episode2.Game
{
    /// <summary>
    /// Scene layer that owns the physics World and the managers for enemies, obstacles,
    /// projectiles, lights, particles and path finding; Initialize must run once before LoadLevel,
    /// which can then run again for each level.
    /// </summary>
    public class Model : ClickableLayer
    {
        /// <summary>
        /// Flat record that SaveSettings and LoadSettings use for every kind of saved object; each
        /// kind fills only some fields, and OrigPosition is the key LoadSettings uses to find the
        /// live object again.
        /// </summary>
        public class ChildProxy
        {
            /// <summary>
            /// Serialized body of a saved enemy; its UserData is set to null before it is stored.
            /// </summary>
            public FarseerPhysics.Dynamics.Body.BodySerializer BodyData;

            public EnemyState EnemyState;

            public Vector2 EnemyTarget;

            public Vector2 EnemyWaypoint;

            public Point NextPathPoint;

            /// <summary>
            /// Taken from enemy.Path.Next on save and written back to it on load.
            /// </summary>
            public int NextWaypoint;

            public Vector2 OrigPosition;

            public Vector2 Position;

            public float ROtation;

            public bool Visible;
        }

        /// <summary>
        /// Equals 1 / PIXELS_PER_METER on both axes; LoadVerts multiplies vertices by it, so a
        /// point at (250, 100) becomes (2.5, 1).
        /// </summary>
        public static readonly Vector2 SCALE_VECTOR = new Vector2(0.01f, 0.01f);

        /// <summary>
        /// Divisor LoadPhysicBody uses to turn traced pixel outlines into physics meters.
        /// </summary>
        public const float PIXELS_PER_METER = 100f;

        public static float PLAYER_DAMPING = 0.9f;

        public static float ENEMY_DAMPING = 10f;

        public static float GLOBAL_POWERUP_DROP_CHANCE = 0.15f;

        internal AStarManager AStarManager;

        private NamedSprite background;

        /// <summary>
        /// Raised whenever a new path starts in StartTouch or the speed arrow is hidden in Update;
        /// nothing in this class lowers it again.
        /// </summary>
        protected bool clearRenderTarget;

        public int CollectedStars;

        /// <summary>
        /// Movable obstacle being dragged, set by StartTouch and cleared in EndTouch; while it is
        /// set, Draw shows its ghost and MoveTouch moves the ghost instead of extending the path.
        /// </summary>
        private Obstacle currentMoveObstacle;

        /// <summary>
        /// Ghost tint chosen by SetObstacleGhostPosition: green when the cell is allowed, salmon
        /// when it is not.
        /// </summary>
        private Color currentMoveObstacleColor;

        /// <summary>
        /// Node position of the grid cell under the finger, where Draw centers the ghost.
        /// </summary>
        private Vector2 currentMoveObstaclePosition;

        /// <summary>
        /// Level score: LoadLevel sets it to 1000, wall and obstacle hits lower it through
        /// DeleteScore, stars raise it through AddScore.
        /// </summary>
        public int CurrentScore;

        /// <summary>
        /// Touch that owns path drawing; null between gestures, and MoveTouch ignores every other
        /// touch.
        /// </summary>
        public Touch CurrentTouch;

        /// <summary>
        /// Cleared when a new path starts in StartTouch and on every LoadLevel.
        /// </summary>
        public List<DistanceVector> DrawablePath = new List<DistanceVector>();

        /// <summary>
        /// Holds ModelUI's score as it was just before each AddScore or DeleteScore call.
        /// </summary>
        public int DisplayScore;

        internal EnemyManager EnemyManager;

        private NamedSprite flashBomb;

        public TimeSpan HitTime = TimeSpan.Zero;

        public float LastLength;

        public Body LevelBody;

        /// <summary>
        /// Time spent in the level, added up each Update and saved and restored as seconds.
        /// </summary>
        public TimeSpan LevelTime = TimeSpan.Zero;

        internal LightManager LightManager;

        internal ObstacleManager ObstacleManager;

        internal ParticleSystem ParticleManager;

        private int particleTarget = 1;

        public Player Player;

        public Polygon Polygon;

        internal ProjectileManager ProjectileManager;

        private NamedSprite speedArrow;

        public World World;

        public LevelData CurrentLevel
        {
            get
            {
                return LevelManager.Instance.CurrentLevel;
            }
        }

        public Model()
            : base("Model")
        {
        }

        public override void Initialize()
        {
            base.Initialize();
            // Zero gravity, so bodies only move through what the game applies to them.
            World = new World(new Vector2(0, 0));
            LightManager = new LightManager();
            ProjectileManager = new ProjectileManager();
            EnemyManager = new EnemyManager();
            ObstacleManager = new ObstacleManager();
            ParticleManager = new ParticleSystem("ParticleSystem");
            AStarManager = new AStarManager();
            // Static 1x1 white texture handed to LaserGate before LoadLevel creates any gate.
            LaserGate.LineTexture = TextureGenerator.GenerateRectangle(1, 1, Color.White);

            // Stays disabled until LoadLevel finishes, so the touch handlers return early before a
            // level exists.
            Enabled = false;

            // A single emitter using the star texture; LoadLevel later moves the whole particle
            // system to the exit's centroid.
            ParticleManager.AddEmitter(new Vector2(1, 2),
                                       new Vector2(0, 360),
                                       new Vector2(0, 360),
                                       new Vector2(3),
                                       Vector2.One,
                                       new Vector2(96, 96),
                                       new Color(41, 171, 226),
                                       Color.White,
                                       new Color(41, 171, 226) * 0.2f,
                                       Color.White * 0.2f,
                                       new Vector2(50, 50),
                                       new Vector2(0, 0),
                                       5,
                                       Vector2.Zero,
                                       AssetsManager.Textures["game/star"]);

            // The flash bomb and speed arrow sprites are created once, hidden and centered so
            // Position is their middle; LoadLevel adds them again after it clears Children.
            flashBomb = new NamedSprite("game/flashbomb", true)
            {
                Visible = false
            };
            flashBomb.SetAnchorPoint(AnchorPoint.Center);

            speedArrow = new NamedSprite("game/speedarrow", true)
            {
                Visible = false
            };
            speedArrow.SetAnchorPoint(AnchorPoint.Center);
        }

        // Load[LEVEL] erzeugt alle statischen Komponenten
        public virtual void LoadLevel()
        {
            // DISPOSE
            if (LevelBody != null)
            {
                // The previous level's wall body is disposed first; World.Clear further down
                // removes whatever bodies remain.
                LevelBody.Dispose();
            }
            // Clearing Children drops the player, background, sprites and bonuses from this layer;
            // each is added again below.
            Children.Clear();
            // Enemies are disposed before both enemy lists are emptied, and EnemyManager then goes
            // back in as the first child.
            for (int i = 0; i < EnemyManager.Children.Count; i++)
            {
                EnemyManager.Children[i].Dispose();
            }
            EnemyManager.Enemies.Clear();
            EnemyManager.Children.Clear();
            // Projectiles are disposed here, but their lists are only cleared after the new level
            // is selected, just before ProjectileManager.Initialize.
            for (int i = 0; i < ProjectileManager.Children.Count; i++)
            {
                ProjectileManager.Children[i].Dispose();
            }
            AddChild(EnemyManager);
            // Light sources and hulls are emptied; new hulls come from StaticLightVertices further
            // down.
            LightManager.LightSources.Clear();
            LightManager.ConvexHulls.Clear();
            for (int i = 0; i < ObstacleManager.Children.Count; i++)
            {
                ObstacleManager.Children[i].Dispose();
            }
            ObstacleManager.Children.Clear();
            ObstacleManager.Obstacles.Clear();

            // DATA LOADING
            LevelManager.Instance.SetCurrentLevel(gartaZaSettings.Instance.CurrentLevel);
            // World.Clear has to come before the new wall body is loaded and the grid is built,
            // because BuildLevelGrid marks every cell whose point hits any fixture in the world.
            World.Clear();
            ProjectileManager.Children.Clear();
            ProjectileManager.Projectiles.Clear();
            ProjectileManager.Initialize();

            if (background != null)
            {
                background.RemoveFromParent();
                background.Dispose();
            }
            // The level's Background name picks both the image and the '.physic' texture that the
            // wall shape is traced from.
            background = new NamedSprite(AssetsManager.AddTexture(string.Format("leveldata/{0}", CurrentLevel.Background)), false);
            // Static wall body tagged with the string "wall"; in playerOnCollision it falls into
            // the string branch, where a static body costs a hit.
            LevelBody = LoadPhysicBody(string.Format("leveldata/{0}.physic", CurrentLevel.Background), Vector2.Zero, Vector2.One, 0, "wall");

            // The wall is in category 1 only and collides only with category 1.
            LevelBody.CollisionCategories = Category.Cat1;
            LevelBody.CollidesWith = Category.Cat1;

            // The grid is built while the wall body is the only body in the freshly cleared world,
            // so IsStaticWall marks level walls; the player body, enemies and obstacles are
            // created after this call.
            AStarManager.Initialize(BuildLevelGrid(LevelBody));
            AddChild(speedArrow);
            // The Player object is created once and reused; each load calls CreateBody, attaches
            // both collision handlers to Player.Body, moves it to the level start and resets its
            // path.
            if (Player == null)
            {
                Player = new Player("game/player")
                {
                    Position = CurrentLevel.PlayerPosition
                };
            }
            Player.CreateBody();
            Player.Body.OnCollision += playerOnCollision;
            Player.Body.OnSeparation += playerOnSeparation;
            Player.Position = CurrentLevel.PlayerPosition;
            Player.ResetPath();
            AddChild(Player);

            #region Level 39
            // Watch towers for a few level numbers are appended to the level's EnemyDatas before
            // enemies are built; for level 39 the four towers sit at x = 100, 200, 300, 400 and y
            // = 70 + 3 * 80 = 310, facing -90 degrees.
            if (gartaZaSettings.Instance.CurrentLevel == 39)
            {
                for (int i = 0; i < 4; i++)
                {
                    EnemyData enemyData = new EnemyData
                    {
                        EnemyType = EnemyType.WatchTower,
                        LightType = LightType.None,
                        PathData = new List<Vector2>(),
                        StartRotation = MathHelper.ToRadians(-90)
                    };
                    enemyData.PathData.Add(new Vector2(100 + i * 100, 70 + 3 * 80));
                    CurrentLevel.EnemyDatas.Add(enemyData);
                }
            }
            #endregion

            #region Level 40
            else if (gartaZaSettings.Instance.CurrentLevel == 40)
            {
                for (int i = 0; i < 2; i++)
                {
                    EnemyData enemyData = new EnemyData
                    {
                        EnemyType = EnemyType.WatchTower,
                        LightType = LightType.None,
                        PathData = new List<Vector2>(),
                        StartRotation = MathHelper.ToRadians(0)
                    };
                    // Level 40 gets two towers at (32, 96) and (32, 160) with rotation 0.
                    enemyData.PathData.Add(new Vector2(32, 64 * 1.5f + i * 64));
                    CurrentLevel.EnemyDatas.Add(enemyData);
                }
            }
            #endregion

            #region Level 10
            else if (gartaZaSettings.Instance.CurrentLevel == 10)
            {
                for (int i = 0; i < 3; i++)
                {
                    EnemyData enemyData = new EnemyData
                    {
                        EnemyType = EnemyType.WatchTower,
                        LightType = LightType.None,
                        PathData = new List<Vector2>(),
                        StartRotation = MathHelper.ToRadians(-90)
                    };
                    // Level 10 gets three towers at (200, 460), (400, 460) and (600, 460), facing
                    // -90 degrees.
                    enemyData.PathData.Add(new Vector2(200 + i * 200, 460));
                    CurrentLevel.EnemyDatas.Add(enemyData);
                }
            }
            #endregion

            #region Level 16
            else if (gartaZaSettings.Instance.CurrentLevel == 16)
            {
                for (int i = 0; i < 2; i++)
                {
                    EnemyData enemyData = new EnemyData
                    {
                        EnemyType = EnemyType.WatchTower,
                        LightType = LightType.None,
                        PathData = new List<Vector2>(),
                        StartRotation = MathHelper.ToRadians(0)
                    };
                    // Level 16 gets two towers at (32, 260) and (32, 310) with rotation 0.
                    enemyData.PathData.Add(new Vector2(32, 260 + i * 50));
                    CurrentLevel.EnemyDatas.Add(enemyData);
                }
            }
            #endregion

            // Each enemy starts at the first point of its PathData, so PathData must not be empty;
            // when the light type is not None, a light is created at that same point.
            foreach (EnemyData enemyData in CurrentLevel.EnemyDatas)
            {
                LightSource light = null;
                if (enemyData.LightType != LightType.None)
                {
                    light = LightSource.CreateLight(enemyData.LightType, enemyData.PathData.First(), enemyData.LightSize);
                }
                BaseEnemy enemy = EnemyManager.CreateEnemy(enemyData, light);
                // OrigPosition is the key LoadSettings uses to match saved enemy records back to
                // these instances.
                enemy.OrigPosition = enemyData.PathData.First();
                if (light != null)
                {
                    (enemy as WatcherEnemy).AddLight(light);
                }
            }

            AddChild(background);
            AddChild(ObstacleManager);
            AddChild(ProjectileManager);
            foreach (var item in CurrentLevel.Obstacles)
            {
                // Each obstacle's cells on the A* grid are marked as walls right after it is
                // created, before it joins the manager.
                Obstacle obstacle = Obstacle.CreateObstacle(World, item);
                RefreshGridAroundObstacle(obstacle.GetAbsoluteBoundRectangle());
                ObstacleManager.AddObstacle(obstacle);
            }
            foreach (var item in CurrentLevel.StarPositions)
            {
                // Bonuses go straight into this layer's Children, which is where SaveSettings and
                // LoadSettings look for them.
                AddChild(Bonus.CreateBonus(item));
            }
            EnemyManager.Initialize();
            ParticleManager.Initialize();
            // Both Position and LastPos are set to the exit polygon's centroid.
            ParticleManager.Position = CurrentLevel.Exit.GetCentroid();
            ParticleManager.LastPos = CurrentLevel.Exit.GetCentroid();

            foreach (var item in CurrentLevel.StaticLightVertices)
            {
                LightManager.ConvexHulls.Add(new StaticConvexHull("Convex", item));
            }

            foreach (var item in CurrentLevel.LaserGates)
            {
                ObstacleManager.AddLaser(LaserGate.Create("game/laserswitch", "game/lasergate", "game/lasernode", item));
            }
            AddChild(flashBomb);
            // Input is enabled only once everything is built, and per-level progress resets to
            // 1000 points, no stars, no touch, zero time and an empty trail.
            Enabled = true;
            CurrentScore = 1000;
            CollectedStars = 0;
            CurrentTouch = null;
            LevelTime = TimeSpan.Zero;
            DrawablePath.Clear();
        }

        private void playerOnSeparation(Fixture fixtureA, Fixture fixtureB)
        {
            // Leaving a laser switch's body while its gate is mid-switch breaks the switch; any
            // other separation does nothing.
            if (fixtureB.Body.UserData is PhysicSprite)
            {
                PhysicSprite sprite = fixtureB.Body.UserData as PhysicSprite;
                if (sprite.Parent is LaserGate)
                {
                    LaserGate laser = sprite.Parent as LaserGate;
                    if (sprite == laser.Switch && laser.DuringSwitch)
                    {
                        laser.BreakSwitch();
                    }
                }
            }
        }

        private bool playerOnCollision(Fixture fixtureA, Fixture fixtureB, FarseerPhysics.Dynamics.Contacts.Contact contact)
        {
            // fixtureB is treated as the body the player touched, and the handler branches on its
            // UserData; it always returns true, so the contact is kept and resolved by the physics
            // step.
            if (fixtureB.Body.UserData is PhysicSprite)
            {
                PhysicSprite sprite = fixtureB.Body.UserData as PhysicSprite;
                if (sprite.Parent is LaserGate)
                {
                    LaserGate laser = sprite.Parent as LaserGate;
                    if (sprite == laser.Switch)
                    {
                        // A switch starts only if its gate is not already switched and reports
                        // IsConnected.
                        if (!laser.Switched && laser.IsConnected)
                        {
                            laser.StartSwitch();
                        }
                    }
                }
                else if (fixtureB.Body.UserData is BaseEnemy)
                {
                    // Touching a WatcherEnemy ends the game at once; touching any other enemy only
                    // stops the path, and only when that enemy's first fixture is not a sensor or
                    // its body is static.
                    if (fixtureB.Body.UserData is WatcherEnemy)
                    {
                        Player.Die();
                        GameWorld.Instance.State = GameState.GameOver;
                    }
                    else if (!fixtureB.Body.FixtureList[0].IsSensor || fixtureB.Body.IsStatic)
                    {
                        Player.ResetPath();
                    }
                }
                else if (fixtureB.Body.UserData is Obstacle)
                {
                    // An obstacle hit stops the path, sends enemies to seek the player, shows a
                    // hit ring and takes GameVariables.HIT_SCORE from the score.
                    Player.ResetPath();
                    EnemyManager.SeekPlayer();
                    SpawnHitEffect(Player.Position);
                    DeleteScore(GameVariables.HIT_SCORE);
                }
            }
            else if (fixtureB.Body.UserData is LaserGate)
            {
                Player.ResetPath();
            }
            else
            {
                // A body tagged with the string "light" makes enemies attack; this test and the
                // static test below are independent, so a static "light" body triggers both.
                if (fixtureB.Body.UserData is string && (fixtureB.Body.UserData as string).Equals("light"))
                {
                    EnemyManager.AttackPlayer();
                }
                // Static bodies, such as the wall tagged "wall", cost a hit unless some laser gate
                // is in the middle of switching.
                if (fixtureB.Body.IsStatic)
                {
                    if (!ObstacleManager.LaserGates.Any(s => s.DuringSwitch))
                    {
                        Player.ResetPath();
                        EnemyManager.SeekPlayer();
                        SpawnHitEffect(Player.Position);
                        DeleteScore(GameVariables.HIT_SCORE);
                    }
                }
            }
            return true;
        }

        public override void Update(GameTime gameTime)
        {
            // Particles and level time advance every frame, before physics.
            UpdateParticle(gameTime);
            LevelTime += gameTime.ElapsedGameTime;
            #region Update FarseerPhysics. Limited to 60 Hz
            float timestep = 0f;
            // The physics step follows frame time but is capped at 1/60 s: a 16.67 ms frame gives
            // a slow step of 16.67 * 0.0002 = 0.0033 s, or 16.67 * 0.001 = 0.0167 s (the cap) with
            // CanMoveFastOnPath; a 50 ms frame still steps only 0.0167 s.
            if (!Player.CanMoveFastOnPath)
            {
                timestep = Math.Min((float)gameTime.ElapsedGameTime.TotalMilliseconds * 0.0002f, 0.016666668f);
            }
            else
            {
                timestep = Math.Min((float)gameTime.ElapsedGameTime.TotalMilliseconds * 0.001f, 0.016666668f);
            }
            #endregion
            // Once the spline path is used up, the speed arrow is hidden and clearRenderTarget is
            // raised.
            if (speedArrow.Visible && Player.SplinePath.Path.Count == 0)
            {
                speedArrow.Visible = false;
                clearRenderTarget = true;
            }
            World.Step(timestep);
            Vector2 pos = Player.Position;
            // A PointInPolygon result above zero counts as inside the exit; the state is set to
            // GameWin on every frame the player stays there.
            if (CurrentLevel.Exit.PointInPolygon(ref pos) > 0)
            {
                GameWorld.Instance.State = GameState.GameWin;
                speedArrow.Visible = false;
            }

            // A double-tap uses the current power-up only when it lands more than 32 px from the
            // player and, if the speed arrow is visible, more than 32 px from the arrow as well.
            if (Director.Input.Gestures.Any(s => s.GestureType == GestureType.DoubleTap))
            {
                GestureSample gesture = Director.Input.Gestures.FirstOrDefault(s => s.GestureType == GestureType.DoubleTap);
                if (Vector2.Distance(gesture.Position, Player.Position) > 32)
                {
                    if (Vector2.Distance(gesture.Position, speedArrow.Position) > 32 || !speedArrow.Visible)
                    {
                        #region PowerUps
                        PowerUp power = gartaZaSettings.Instance.PowerUpManager.CurrentPowerUp;
                        if (power != null && power.Count > 0)
                        {
                            // The charge is spent as soon as the tap is accepted, before the type
                            // is checked, so an audio trap on an occupied point still uses one.
                            power.Count--;
                            if (power.Equals(gartaZaSettings.Instance.PowerUpManager.Unvisible))
                            {
                                Player.StartUnvisible();
                                AudioManager.Instance.PlayFX("sound/opendoor", 0.5f);
                            }
                            else if (power.Equals(gartaZaSettings.Instance.PowerUpManager.AudioTrap))
                            {
                                // The audio trap needs the tapped point to be outside every
                                // fixture in the world; enemies then follow that point, and a hit
                                // ring with sound marks it.
                                if (World.TestPoint(ConvertUnits.ToSimUnits(gesture.Position)) == null)
                                {
                                    SpawnHitEffect(gesture.Position);
                                    EnemyManager.StartFallowTarget(gesture.Position);
                                }
                            }
                            else if (power.Equals(gartaZaSettings.Instance.PowerUpManager.FlashBomb))
                            {
                                AudioManager.Instance.PlayFX("sound/click");
                                // The flash bomb freezes all enemies and plays a 0.35 s ring that
                                // grows while fading, then hides itself; its Actions list is
                                // cleared first, so a new bomb replaces one that is still
                                // animating.
                                EnemyManager.FreezeAllEnemy();
                                flashBomb.Position = gesture.Position;
                                flashBomb.Scale = Vector2.Zero;
                                flashBomb.Actions.Clear();
                                flashBomb.Visible = true;
                                EffectCollection col = new EffectCollection(
                                    new Spawn(
                                        new FadeOut(TimeSpan.FromSeconds(0.35f)),
                                          new ScaleToTwo(TimeSpan.FromSeconds(0.35f), new Vector2(2))),
                                  new EffectVisible(false));
                                flashBomb.Actions.Add(col);
                            }
                            GameWorld.Instance.CheckHud();
                        }

                        #endregion
                    }
                }
            }

            // Children update after this frame's physics step and input.
            base.Update(gameTime);
        }

        private void UpdateParticle(GameTime gameTime)
        {
            ParticleManager.Update(gameTime);
        }

        public override void Draw()
        {
            base.Draw();
            ParticleManager.Draw();
            // The dragged obstacle's ghost is drawn after the children and particles, tinted by
            // SetObstacleGhostPosition.
            if (currentMoveObstacle != null)
            {
                Director.SpriteBatch.DrawCentered(currentMoveObstacle.Name, currentMoveObstaclePosition, currentMoveObstacleColor, 0.0f, null, 1F, currentMoveObstacle.SpriteEffects);
            }
        }

        public Rectangle GetAbsoluteBoundRectangle(string assetName, Vector2 position)
        {
            // Works out the rectangle a texture covers when centered at position, scaled by this
            // layer's Scale; for a 64x32 texture at Scale 1 and position (100, 50) the origin is
            // (32, 16), so the rectangle starts at (68, 34), and CanPutObstacle tests obstacles
            // with it.
            Rectangle rect = AssetsManager.Textures[assetName].Bounds;
            rect.Width = (int)(rect.Width * Scale.X);
            rect.Height = (int)(rect.Height * Scale.Y);
            Vector2 origin = new Vector2(rect.Width / 2, rect.Height / 2);
            rect.X += (int)(position.X - origin.X * Scale.X);
            rect.Y += (int)(position.Y - origin.Y * Scale.Y);
            return rect;
        }

        public override bool StartTouch(Touch touch)
        {
            // No touch is passed on while no level is loaded.
            if (!Enabled)
            {
                return false;
            }
            // Only a finger arriving while no touch is claimed goes through the path and drag
            // checks below.
            if (CurrentTouch == null)
            {
                CurrentTouch = touch;
                // A new path starts only when the touch is inside the player's bounds and closer
                // than 48 px to its position; the path restarts at that point, and the trail and
                // its length are reset.
                if (Player.GetAbsoluteBoundRectangle().Contains(touch.Position.ToPoint()) && Vector2.Distance(Player.Position, touch.Position) < 48)
                {
                    Player.AddPointsToPath(touch.Position, true);
                    DrawablePath.Clear();
                    LastLength = 0;
                    clearRenderTarget = true;
                    Player.CanMoveFastOnPath = Player.CanDrawPath = true;
                }
                // The first movable obstacle whose bounds contain the touch becomes the dragged
                // one, with its ghost placed at once; this runs even if the same touch also
                // started a path, and MoveTouch then drags instead of drawing.
                for (int i = 0; i < ObstacleManager.Obstacles.Count; i++)
                {
                    if (ObstacleManager.Obstacles[i].Movable)
                    {
                        if (ObstacleManager.Obstacles[i].GetAbsoluteBoundRectangle().Contains(touch.Position.ToPoint()))
                        {
                            currentMoveObstacle = ObstacleManager.Obstacles[i];
                            SetObstacleGhostPosition(touch);
                            break;
                        }
                    }
                }
            }
            // Touching within 48 px of a visible speed arrow claims CurrentTouch even if another
            // finger holds it, and turns drawing and fast mode back on for the existing path.
            if (speedArrow.Visible && Vector2.Distance(speedArrow.Position, touch.Position) < 48)
            {
                CurrentTouch = touch;
                Player.CanMoveFastOnPath = Player.CanDrawPath = true;
            }
            return base.StartTouch(touch);
        }

        public override bool MoveTouch(Touch touch)
        {
            if (!Enabled)
            {
                return false;
            }
            // Moves from any finger other than the claimed one are ignored.
            if (touch != CurrentTouch)
                return false;
            if (currentMoveObstacle != null)
            {
                SetObstacleGhostPosition(touch);
            }
            else
            {
                if (Player.CanDrawPath)
                {
                    #region Create SplinePath
                    // A point closer than 8 px to the last control point is dropped, so a slow
                    // drag does not flood the spline; an empty path always takes the point.
                    if (!(Player.SplinePath.ControlPoint.Any() &&
                    Vector2.Distance(Player.SplinePath.ControlPoint.Last(), touch.Position) <= 8))
                    {
                        Player.AddPointsToPath(touch.Position);
                    }
                    #endregion
                    // In fast mode, the speed arrow is hidden as soon as the path has fewer than
                    // PathLength control points.
                    if (Player.CanMoveFastOnPath && speedArrow.Visible && Player.SplinePath.ControlPoint.Count < gartaZaSettings.Instance.PathLength)
                    {
                        speedArrow.Actions.Clear();
                        speedArrow.Visible = false;
                    }
                }
                else
                {
                    // While drawing is off, a finger that comes back within the player's bounds
                    // and 96 px of it restarts the path at that point, but CanDrawPath stays false
                    // here.
                    if (Player.GetAbsoluteBoundRectangle().Contains(touch.Position.ToPoint()) && Vector2.Distance(Player.Position, touch.Position) < 96)
                    {
                        Player.AddPointsToPath(touch.Position, true);
                    }
                }
            }
            return base.MoveTouch(touch);
        }

        public override void EndTouch(Touch touch)
        {
            if (!Enabled)
            {
                return;
            }
            // If the cell under the finger passes CanPutObstacle, the obstacle's old cells are
            // freed, it snaps to the cell's node position and its new cells are marked; otherwise
            // it stays put. The drag ends either way.
            if (currentMoveObstacle != null)
            {
                Point point = AStarManager.AStar.GetGridCoordinates(touch.Position);
                if (CanPutObstacle(point))
                {
                    ModelUI.Instance.RefreshGridAroundObstacle(currentMoveObstacle.GetAbsoluteBoundRectangle(), clear: true);
                    currentMoveObstacle.Position = AStarManager.PathGrid[point.X, point.Y].ToPosition();
                    ModelUI.Instance.RefreshGridAroundObstacle(currentMoveObstacle.GetAbsoluteBoundRectangle());
                }
                currentMoveObstacle = null;
            }
            // Releasing the claimed finger turns drawing and fast mode off and hides the player's
            // light.
            if (touch == CurrentTouch)
            {
                CurrentTouch = null;
                Player.CanDrawPath = Player.CanMoveFastOnPath = false;
                Player.HideLight();
            }
            // Runs on every release, including other fingers and obstacle drops.
            ShowSpeedArrow();
            base.EndTouch(touch);
        }

        public void ShowSpeedArrow()
        {
            // Needs more than five control points and a hidden arrow; the arrow sits on the
            // second-to-last point and points along the segment from the third-to-last to it, so
            // (0, 0) then (10, 0) puts it at (10, 0) with direction (1, 0).
            if (Player.SplinePath.ControlPoint.Count > 5 && !speedArrow.Visible)
            {
                Vector2 lastPoint = Player.SplinePath.ControlPoint[Player.SplinePath.ControlPoint.Count - 2];
                Vector2 preLastPoint = Player.SplinePath.ControlPoint[Player.SplinePath.ControlPoint.Count - 3];
                Vector2 dir = lastPoint - preLastPoint;
                dir.Normalize();
                float angle = dir.VectorToAngle();
                speedArrow.Visible = true;
                speedArrow.Scale = new Vector2(0.5f);
                // It starts transparent at half scale, older actions are dropped, and a FadeTo
                // action brings it in.
                speedArrow.Opacity = 0;
                speedArrow.Actions.Clear();
                speedArrow.Actions.Add(new FadeTo(1, 1));
                speedArrow.Position = lastPoint;
                speedArrow.Rotation = angle;
                // The color line below overwrites this one.
                speedArrow.Color = Color.Lerp(Color.White, Color.Salmon, Player.SplinePath.ControlPoint.Count / gartaZaSettings.Instance.PathLength);
                speedArrow.Color = ModelUI.Instance.LineColor;
            }
        }

        /// <summary>
        /// Überprüft ob die Position maybe frei ist
        /// </summary>
        private bool CanPutObstacle(Point point)
        {
            // The cell is rejected if any enemy's position lies inside the obstacle's rectangle
            // centered on the cell's node, if the cell is a static wall, or if the player's
            // position is inside that rectangle. Only positions are tested, not full bounds, and
            // cells marked IsWall by other obstacles are not rejected here.
            foreach (BaseEnemy enemy in EnemyManager.Enemies)
            {
                Rectangle rect = GetAbsoluteBoundRectangle(currentMoveObstacle.Name, AStarManager.PathGrid[point.X, point.Y].ToPosition());
                if (rect.Contains(enemy.Position.ToPoint()))
                {
                    return false;
                }
            }
            if (!AStarManager.PathGrid[point.X, point.Y].IsStaticWall)
            {
                Rectangle rect = GetAbsoluteBoundRectangle(currentMoveObstacle.Name, AStarManager.PathGrid[point.X, point.Y].ToPosition());
                return !rect.Contains(Player.Position.ToPoint());
            }
            return false;
        }

        private void SetObstacleGhostPosition(Touch touch)
        {
            // The ghost snaps to the cell's node position whether or not the cell is allowed; only
            // the tint differs, and both tints are at 75% opacity.
            Point point = AStarManager.AStar.GetGridCoordinates(touch.Position);
            if (CanPutObstacle(point))
            {
                this.currentMoveObstaclePosition = AStarManager.PathGrid[point.X, point.Y].ToPosition();
                this.currentMoveObstacleColor = Color.Green * 0.75f;
            }
            else
            {
                this.currentMoveObstaclePosition = AStarManager.PathGrid[point.X, point.Y].ToPosition();
                this.currentMoveObstacleColor = Color.Salmon * 0.75f;
            }
        }

        private List<Body> GetBodiesInContactWithBody(Body body)
        {
            List<Body> returnBodies = new List<Body>();
            // Walks the body's contact edges and collects the other body of every contact that is
            // touching; a body touching through several fixtures appears once per contact.
            for (FarseerPhysics.Dynamics.Contacts.ContactEdge edge = body.ContactList; edge != null; edge = edge.Next)
            {
                if (edge.Contact.IsTouching())
                {
                    if (edge.Contact.FixtureA.Body == body)
                    {
                        returnBodies.Add(edge.Contact.FixtureB.Body);
                    }
                    else
                    {
                        returnBodies.Add(edge.Contact.FixtureA.Body);
                    }
                }
            }
            return returnBodies;
        }

        public void SpawnHitEffect(Vector2 position, bool withSound = true)
        {
            if (withSound)
            {
                AudioManager.Instance.PlayFX("sound/collision6");
            }
            // Each call adds a new glow ring that fades, grows and tints to salmon over 2 s, then
            // the callback takes it out of the layer and disposes it.
            Sprite effectAsset = new Sprite("game/glowring");
            effectAsset.SetCenterOrigin();
            effectAsset.Position = position;
            EffectCallMethod callMethod = new EffectCallMethod((s) =>
            {
                effectAsset.RemoveFromParent();
                effectAsset.Dispose();
            }
            );
            EffectCollection col = new EffectCollection(new Spawn(new FadeOut(TimeSpan.FromSeconds(2)), new ScaleTo(TimeSpan.FromSeconds(2), true), new FadeColor(Color.Salmon, TimeSpan.FromSeconds(2))), callMethod);
            effectAsset.Actions.Add(col);
            AddChild(effectAsset);
        }

        #region Score
        public void ConsumeStar()
        {
            // The star counter raised here belongs to ModelUI, not this class's CollectedStars;
            // the score rises by GameVariables.STAR_SCORE.
            ModelUI.Instance.CollectedStars++;
            AddScore(GameVariables.STAR_SCORE);
        }

        public void AddScore(int addScore)
        {
            // DisplayScore records ModelUI's score from before the change.
            DisplayScore = ModelUI.Instance.CurrentScore;
            CurrentScore += addScore;
        }

        public void DeleteScore(int deleteScore)
        {
            DisplayScore = ModelUI.Instance.CurrentScore;
            // The penalty is clamped to between 0 and CurrentScore, so a non-negative score never
            // drops below zero: at 30 points a 50-point hit leaves 0, and a negative penalty
            // becomes 0.
            CurrentScore -= MathHelper.Clamp(deleteScore, 0, CurrentScore);
        }

        #endregion

        #region Physix

        public Body LoadPhysicBody(string texture, Vector2 position, Vector2 scale, short collisionGroup = 0, object userdata = null, bool isStatic = true)
        {
            // Traces the texture's outline into convex pieces, then scales each from pixels to
            // meters by scale / PIXELS_PER_METER, so a 300 px wide outline at scale 1 becomes 3 m
            // wide; the pieces make up one compound body of density 1.
            List<Vertices> verts = Process(Director.ContentManager.Load<Texture2D>(texture));
            List<Vertices> vertsScale = new List<Vertices>();
            foreach (Vertices item in verts)
            {
                Vertices ver = new Vertices(item);
                Vector2 vec = new Vector2(scale.X / PIXELS_PER_METER, scale.Y / PIXELS_PER_METER);
                ver.Scale(vec);
                vertsScale.Add(ver);
            }
            Body body = BodyFactory.CreateCompoundPolygon(World, vertsScale, 1f);
            // Static unless isStatic is false, with friction 0.2 and the given collision group and
            // user data.
            body.IsStatic = isStatic;
            body.Friction = 0.2f;
            body.CollisionGroup = collisionGroup;
            body.UserData = userdata;
            return body;
        }

        public List<Vertices> Process(Texture2D input)
        {
            // Each pixel's color channels are multiplied by its alpha in byte arithmetic and
            // packed into a row-major uint array, index y * width + x, which is what CreatePolygon
            // is given along with the width.
            uint[] data = new uint[input.Width * input.Height];
            Color[] colorData = new Color[input.Width * input.Height];
            input.GetData<Color>(colorData);
            for (int i = 0; i < input.Height; ++i)
            {
                for (int j = 0; j < input.Width; j++)
                {
                    Color color = colorData[i * input.Width + j];
                    color.R *= color.A;
                    color.G *= color.A;
                    color.B *= color.A;
                    data[i * input.Width + j] = color.PackedValue;
                }
            }

            // The traced outline is simplified with Douglas-Peucker at tolerance 0.1 and split
            // into convex pieces with Bayazit's algorithm, since Farseer polygon fixtures must be
            // convex.
            Vertices verts = PolygonTools.CreatePolygon(data, input.Width, false);

            Vector2 centroid = -verts.GetCentroid();

            List<Vertices> list = Triangulate.ConvexPartition(SimplifyTools.DouglasPeuckerSimplify(verts, 0.1f),
                TriangulationAlgorithm.Bayazit, true, 0.001f);
            Vector2 scale = new Vector2(1, 1);
            foreach (var item in list)
            {
                item.Scale(ref scale);
            }
            return list;
        }

        public Body LoadPhysicBody(List<Vertices> vert, Vector2 position, short collisionGroup = 0, object userdata = null)
        {
            // Takes prepared vertices as they are, with no unit conversion, and always makes the
            // body static.
            Body body = BodyFactory.CreateCompoundPolygon(World, vert, 1f);
            body.IsStatic = true;
            body.Friction = 0.2f;
            body.CollisionGroup = collisionGroup;
            body.UserData = userdata;
            return body;
        }

        public List<Vertices> LoadVerts(string texture)
        {
            // Loads a prebuilt vertex list through the content pipeline and returns scaled
            // versions with every point multiplied by 0.01.
            List<Vertices> vertlist = Director.ContentManager.Load<List<Vertices>>(texture);
            List<Vertices> scaledVerts = new List<Vertices>();

            foreach (Vertices item in vertlist)
            {
                Vertices ver = new Vertices(item);
                ver.Scale(SCALE_VECTOR);
                scaledVerts.Add(ver);
            }

            return scaledVerts;
        }

        public Vector2 GetVelocityToDirection(Vector2 position, Vector2 target, float speed, GameTime gameTime)
        {
            // Gives the velocity that covers the offset in one frame, times speed: an offset of
            // (10, 0) over 0.5 s at speed 2 gives (40, 0); zero elapsed time gives infinite or NaN
            // components.
            return ((target - position) / (float)gameTime.ElapsedGameTime.TotalSeconds) * speed;
        }

        public static Polygon CreateFromVertices(List<Vertices> vert)
        {
            // Each Vertices list adds its own loop of edges converted to display units; a triangle
            // adds three edges.
            Polygon polygon = new Polygon();
            foreach (var item in vert)
            {
                // Each vertex is joined to the next, and the last one back to the first, so the
                // outline is closed.
                for (int i = 0; i < item.Count; i++)
                {
                    polygon.Add(PhysicUtils.ToDisplayUnits(item[i]), PhysicUtils.ToDisplayUnits(item[(i + 1) % item.Count]));
                }
            }
            return polygon;
        }
        #endregion

        #region PathFinding/Navigation
        public MyPathNode[,] BuildLevelGrid(Body body)
        {
            // Builds a fixed 50 by 30 grid whose node x and y are both spaced by
            // Variables.CellHeight from the origin; walls are found by testing each node's point
            // against every fixture in World.
            Point point = new Point(0, 0);
            MyPathNode[,] grid = new MyPathNode[50, 30];
            for (int x = 0; x < 50; x++)
            {
                for (int y = 0; y < 30; y++)
                {
                    grid[x, y] = new MyPathNode
                    {
                        IsWall = false,
                        X = x * Variables.CellHeight + point.X,
                        Y = y * Variables.CellHeight + point.Y
                    };
                    // A node whose point is inside any fixture becomes both IsWall and
                    // IsStaticWall; RefreshGridAroundObstacle leaves static walls alone, and
                    // CanPutObstacle refuses them.
                    if (World.TestPoint(ConvertUnits.ToSimUnits(grid[x, y].ToPosition())) != null)
                    {
                        grid[x, y].IsWall = grid[x, y].IsStaticWall = true;
                    } 
                }
            }
            return grid;
        }

        public void RefreshGridAroundObstacle(Rectangle rect, bool clear = false)
        {
            // The rectangle grows by one cell on every side before any cell is tested.
            rect.X -= Variables.CellHeight;
            rect.Y -= Variables.CellHeight;
            rect.Width += Variables.CellHeight * 2;
            rect.Height += Variables.CellHeight * 2;
            // Scans cell indices from the grown rectangle's left and top edges to 16 px past its
            // right and bottom edges, skipping indices outside the 50 by 30 grid and every static
            // wall.
            for (int x = rect.X / Variables.CellHeight; x <= (rect.X + rect.Width + 16) / Variables.CellHeight; x++)
            {
                for (int y = rect.Y / Variables.CellHeight; y <= (rect.Y + rect.Height + 16) / Variables.CellHeight; y++)
                {
                    if (x >= 0 && x < 50 && y >= 0 && y < 30)
                    {
                        if (!AStarManager.PathGrid[x, y].IsStaticWall)
                        {
                            // A node is blocked when a 4x4 box centered on its point meets the
                            // grown rectangle, and opened instead when clear is set; nodes in the
                            // scanned range that miss the rectangle are opened in both modes.
                            if (rect.Intersects(new Rectangle(AStarManager.PathGrid[x, y].X - 2, AStarManager.PathGrid[x, y].Y - 2, 4, 4)))
                            {
                                AStarManager.PathGrid[x, y].IsWall = true;
                                if (clear)
                                {
                                    AStarManager.PathGrid[x, y].IsWall = false;
                                }
                            }
                            else
                            {
                                AStarManager.PathGrid[x, y].IsWall = false;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region SettingsLoader
        public void SaveSettings(Dictionary<string, object> gameData)
        {
            // ResumeGame is the flag LoadSettings checks before it reads anything else.
            gameData["ResumeGame"] = true;
            gameData["GameState"] = (int)GameWorld.Instance.State;
            gameData["PlayerBody"] = Player.Body.GetBodyData();
            gameData["LevelTime"] = LevelTime.TotalSeconds;
            gameData["Score"] = CurrentScore;
            gameData["CollectedStars"] = CollectedStars;
            List<ChildProxy> enemies = new List<ChildProxy>();
            // Only WatcherEnemy instances with more than one path point that are neither laser
            // towers nor watch towers are saved; the others start over when LoadLevel rebuilds
            // them.
            foreach (WatcherEnemy enemy in EnemyManager.Enemies.Where(s => s is WatcherEnemy))
            {
                if (enemy.EnemyData.PathData.Count > 1 && enemy.EnemyData.EnemyType != EnemyType.LaserTower && enemy.EnemyData.EnemyType != EnemyType.WatchTower)
                {
                    ChildProxy proxy = new ChildProxy
                    {
                        Position = enemy.Position,
                        OrigPosition = enemy.OrigPosition,
                        Visible = enemy.Visible,
                        ROtation = enemy.Rotation,
                        BodyData = enemy.Body.GetBodyData(),
                        EnemyState = enemy.State,
                        EnemyTarget = enemy.SteeringManager.Target,
                        NextWaypoint = enemy.Path.Next
                    };
                    // UserData is set to null in the saved body data, so the record does not hold
                    // the enemy object.
                    proxy.BodyData.UserData = null;
                    enemies.Add(proxy);
                }
            }
            List<ChildProxy> bonuses = new List<ChildProxy>();
            // Every bonus still in Children is saved, and LoadSettings removes any bonus whose
            // OrigPosition is missing from this list.
            foreach (Node node in Children)
            {
                if (node is Bonus)
                {
                    Bonus bonus = node as Bonus;
                    ChildProxy proxy = new ChildProxy
                    {
                        Position = bonus.Position,
                        OrigPosition = bonus.OrigPosition,
                        Visible = bonus.Visible
                    };
                    bonuses.Add(proxy);
                }
            }
            List<ChildProxy> laser = new List<ChildProxy>();
            foreach (LaserGate laserGate in ObstacleManager.LaserGates)
            {
                // Only gates that are already switched are recorded, by OrigPosition alone.
                if (laserGate.Switched)
                {
                    ChildProxy proxy = new ChildProxy
                    {
                        OrigPosition = laserGate.OrigPosition
                    };
                    laser.Add(proxy);
                }
            }
            List<ChildProxy> obstacles = new List<ChildProxy>();
            // Movable obstacles keep their original position as the key and their current position
            // as the value.
            foreach (Obstacle obstacle in ObstacleManager.Obstacles.Where(s => s.Movable))
            {
                ChildProxy proxy = new ChildProxy
                {
                    OrigPosition = obstacle.OrigPosition,
                    Position = obstacle.Position
                };
                obstacles.Add(proxy);
            }
            // The lists are stored as objects, and LoadSettings reads each one back through
            // ToString and a JSON deserializer, so by then they must be JSON text.
            gameData["Enemys"] = enemies;
            gameData["Bonus"] = bonuses;
            gameData["Laser"] = laser;
            gameData["Obstacles"] = obstacles;
        }

        public void LoadSettings(Dictionary<string, object> gameData)
        {
            try
            {
                // Without the ResumeGame key nothing is restored. Everything after it needs
                // LoadLevel to have built the level, because records are applied to existing
                // enemies, bonuses, gates and obstacles found by OrigPosition.
                if (!gameData.ContainsKey("ResumeGame"))
                {
                    return;
                }
                if (GameWorld.Instance.tutorialDialog.Visible)
                {
                    GameWorld.Instance.tutorialDialog.Leave();
                }
                // Play and Pause both come back as Resume; any other state is kept.
                GameWorld.Instance.State = (GameState)Convert.ToInt32(gameData["GameState"]);
                if (GameWorld.Instance.State == GameState.Play || GameWorld.Instance.State == GameState.Pause)
                {
                    GameWorld.Instance.State = GameState.Resume;
                }

                #region Enemys
                List<ChildProxy> enemys = FileSystem.JsonDeserializer<List<ChildProxy>>(gameData["Enemys"].ToString());
                foreach (var enm in enemys)
                {
                    // SingleOrDefault throws if two enemies share an OrigPosition, which lands in
                    // the catch below; a record with no match is skipped.
                    BaseEnemy enemy = EnemyManager.Enemies.SingleOrDefault(s => s.OrigPosition == enm.OrigPosition);
                    if (enemy != null)
                    {
                        enemy.SteeringManager.Target = enm.EnemyTarget;
                        if (enemy is WatcherEnemy)
                        {
                            (enemy as WatcherEnemy).State = enm.EnemyState;
                        }
                        enemy.Position = enm.Position;
                        enemy.Path.Next = enm.NextWaypoint;
                        // The enemy's light child, if it has one, moves to the restored position.
                        LightSource lightSource = enemy.Children.SingleOrDefault(s => s is LightSource) as LightSource;
                        if (lightSource != null)
                        {
                            lightSource.Position = enemy.Position;
                        }
                    }
                }
                #endregion

                #region Bonus
                List<ChildProxy> bonuses = FileSystem.JsonDeserializer<List<ChildProxy>>(gameData["Bonus"].ToString());
                // The bonuses are copied with ToList before removal, so RemoveFromParent does not
                // change Children while it is being enumerated.
                foreach (Bonus bonus in Children.Where(s => s is Bonus).ToList().Cast<Bonus>().Where(bonus => bonuses.All(s => s.OrigPosition != bonus.OrigPosition)))
                {
                    bonus.RemoveFromParent();
                }
                #endregion

                #region LaserSwitch
                List<ChildProxy> laserSwitch = FileSystem.JsonDeserializer<List<ChildProxy>>(gameData["Laser"].ToString());
                foreach (var obs in laserSwitch)
                {
                    LaserGate laserGate = ObstacleManager.Children.Where(s => s is LaserGate).Cast<LaserGate>().ToList().SingleOrDefault(s => s.OrigPosition == obs.OrigPosition);
                    if (laserGate != null)
                    {
                        // Restored gates are marked switched and then switched on.
                        laserGate.Switched = true;
                        laserGate.SwitchOn();
                    }
                }
                #endregion

                #region Obstacles
                List<ChildProxy> obstacles = FileSystem.JsonDeserializer<List<ChildProxy>>(gameData["Obstacles"].ToString());
                foreach (var obstacleProxy in obstacles)
                {
                    Obstacle obstacle = ObstacleManager.Obstacles.SingleOrDefault(s => s.OrigPosition == obstacleProxy.OrigPosition);
                    if (obstacle != null)
                    {
                        // Grid cells are freed at the old position before the move and marked at
                        // the new one, in the same order as an obstacle drop in EndTouch.
                        RefreshGridAroundObstacle(obstacle.GetAbsoluteBoundRectangle(), clear: true);
                        obstacle.Position = obstacleProxy.Position;
                        RefreshGridAroundObstacle(obstacle.GetAbsoluteBoundRectangle());
                    }
                }
                #endregion
                Player.Body.LoadBodyData(FileSystem.JsonDeserializer<FarseerPhysics.Dynamics.Body.BodySerializer>(gameData["PlayerBody"].ToString()));
                // LevelTime is unboxed directly as a double, so the stored value must be a double.
                LevelTime = TimeSpan.FromSeconds((double)gameData["LevelTime"]);
                CurrentScore = Convert.ToInt32(gameData["Score"]);
                CollectedStars = Convert.ToInt32(gameData["CollectedStars"]);
            }
            catch (Exception)
            {
                // Any exception while restoring falls back to Play, and whatever was restored
                // before the failure stays applied.
                GameWorld.Instance.State = GameState.Play;
            }
        }
        #endregion SettingsLoader
    }
}
