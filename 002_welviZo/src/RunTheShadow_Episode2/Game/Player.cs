/*
 * Moves the player along a path drawn by the player and decorates it with child sprites.
 * AddPointsToPath collects control points up to the PathLength cap. Each Update advances Distance
 * along the spline and sets the body velocity toward the point at that distance. ResetPath clears
 * everything once the end is reached, unless CanMoveFastOnPath is set. CreateBody must run before
 * Update or ResetPath, since both use Body. A ten-second invisibility timer runs separately.
 */
using System;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo;
using welviZo.Effects;
using welviZo.Graphics;
using welviZo.Input;
using welviZo.Utils;
using RunTheShadowAE.Utils;
using RunTheShadow_Episode2.Game.Input;

namespace RunTheShadow_Episode2.Game
{
    public class Player : PhysicSprite
    {
        private readonly NamedSprite background;
        public bool CanDrawPath;
        public bool CanMoveFastOnPath;
        public float Distance;
        public float FastSpeed = 400;
        public bool GodMode;
        private readonly NamedSprite light;
        private readonly NamedSprite rotatingPlatform;
        public float Speed = 250;
        /// <summary>
        /// Filled by AddPointsToPath; Update walks its length through Distance.
        /// </summary>
        public SplinePath SplinePath = new SplinePath();
        public bool StickObstacle;
        public bool Unvisible;
        private TimeSpan unvisibleTimer;
        private readonly TimeSpan UNVISIBLE_TIME = TimeSpan.FromSeconds(10);

        public Player(string name)
            : base(name)
        {
            SetCenterOrigin();

            // Starts at zero scale; GrowLight and HideLight animate it.
            light = new NamedSprite("game/flashbomb", true);
            light.Scale = Vector2.Zero;
            light.Color = Color.CadetBlue;
            light.Opacity = .5f;
            AddChildAndControlByParent(light, false);

            background = new NamedSprite("game/flashbomb", true);
            // A fixed scale of about 0.094 for the glow behind the player.
            background.Scale = new Vector2(96f/1024f);
            background.Color = Color.CadetBlue;
            background.Opacity = .5f;
            background.SetAnchorPoint(AnchorPoint.Center);
            AddChildAndControlByParent(background, false);

            rotatingPlatform = new NamedSprite("game/rotator", true);
            rotatingPlatform.Scale = new Vector2(.8f);
            rotatingPlatform.SetCenterOrigin();
            AddChildAndControlByParent(rotatingPlatform, false);
        }

        public bool IsTouched
        {
            get
            {
                return SplinePath.ControlPoint.Count > 0;
            }
        }

        public bool MoveOnPath
        {
            get
            {
                return SplinePath.Path.Count > 1;
            }
        }

        public void CreateBody()
        {
            // The circle has a radius of 6 display units and density 2. The mass set below
            // replaces the density-derived mass.
            Body = BodyFactory.CreateCircle(ModelUI.Instance.World, ConvertUnits.ToSimUnits(6), 2f, this);
            Body.IsStatic = false;
            Body.IgnoreGravity = true;
            Body.FixedRotation = true;
            // Replaces the sprite passed to CreateCircle as user data, so anything reading the
            // body's UserData gets the string "Player".
            Body.UserData = "Player";
            Body.LinearDamping = 5f;
            Body.AngularDamping = 5f;
            Body.Mass = 10f;
            Body.IsBullet = false;
            Body.BodyType = BodyType.Dynamic;
        }

        public override void Update(GameTime gameTime)
        {
            rotatingPlatform.Position = Position;
            // The platform spins at 3 radians a second while a path is being drawn, otherwise at
            // 2.
            if (CanDrawPath)
                rotatingPlatform.Rotation += (float)gameTime.ElapsedGameTime.TotalSeconds * 3;
            else
                rotatingPlatform.Rotation += (float)gameTime.ElapsedGameTime.TotalSeconds * 2;

            if (Unvisible)
            {
                unvisibleTimer += gameTime.ElapsedGameTime;
                // After 10 s, StopUnvisible ends the effect and resets the timer.
                if (unvisibleTimer > UNVISIBLE_TIME)
                {
                    StopUnvisible();
                }
            }
            if (SplinePath.Path.Count > 0)
            {
                if (Distance < SplinePath.Length)
                {
                    // At Speed 250 and a 1/60 s frame, the player advances about 4.2 pixels along
                    // the path when fast or drawing, and about 1.04 pixels otherwise.
                    float newValue = Distance + (float)gameTime.ElapsedGameTime.TotalSeconds * ((CanMoveFastOnPath || CanDrawPath) ? Speed : Speed / 4);
                    // Touching an obstacle forces the quarter speed even when fast or drawing.
                    if (StickObstacle)
                        newValue = Distance + (float)gameTime.ElapsedGameTime.TotalSeconds * Speed / 4;
                    Distance = newValue;

                    if (Distance < SplinePath.Length)
                    {
                        var point = SplinePath.GetPointAt(Distance);
                        // The body is steered with a velocity toward the spline point instead of
                        // being placed on it, so physics collisions still apply.
                        Body.LinearVelocity = ConvertUnits.ToSimUnits(ModelUI.Instance.GetVelocityToDirection(Position, point, 1f, gameTime));
                    }
                    else
                    {
                        // The end of the path has been passed: the body stops, and the path is
                        // cleared unless fast movement keeps it.
                        Body.ResetDynamics();
                        if (!CanMoveFastOnPath)
                            ResetPath();
                    }
                }
                else
                {
                    if (!CanMoveFastOnPath)
                        ResetPath();
                }
            }

            
            base.Update(gameTime);
        }

        public override void Draw()
        {
            if (Unvisible)
            {
                // Drawn before base.Draw, so the player sprite appears on top of the overlay.
                Director.SpriteBatch.DrawCentered(AssetsManager.Textures["game/unvisible"], Position, Color.White);
            }
            base.Draw();
        }

        public void ResetPath()
        {
            // Clears every spline list and the length together, so IsTouched and MoveOnPath both
            // turn false.
            SplinePath.Path.Clear();
            SplinePath.ControlPoint.Clear();
            SplinePath.Lengths.Clear();
            SplinePath.Length = 0f;
            Distance = 0f;
            CanDrawPath = false;

            light.Scale = Vector2.Zero;
            // Recentres the platform and the glow on the player, which has stopped.
            rotatingPlatform.Position = background.Position = Position;
            Body.ResetDynamics();
        }

        public void AddPointsToPath(Vector2 vector, bool clearPath = false)
        {
            // A new stroke discards the old path, turns drawing on and grows the light before its
            // first point is added.
            if (clearPath)
            {
                ResetPath();
                CanDrawPath = true;
                GrowLight();
            }

            // Points beyond PathLength are dropped, and the model shows its speed arrow instead.
            if (SplinePath.ControlPoint.Count < gartaZaSettings.Instance.PathLength)
            {
                SplinePath.AddPoint(vector);
                SplinePath.ComputeLength();
            }
            else
            {
                ModelUI.Instance.ShowSpeedArrow();
            }
        }

        public void GrowLight()
        {
            light.Actions.Clear();
            light.Scale = Vector2.Zero;
            // The light grows to a scale of 96/768 = 0.125 over half a second. Clearing its
            // actions first stops an unfinished HideLight from fighting it.
            light.Actions.Add(new ScaleToTwo(TimeSpan.FromSeconds(.5d), new Vector2(96f/768)));
        }

        public void HideLight()
        {
            light.Actions.Clear();
            light.Actions.Add(new ScaleToTwo(TimeSpan.FromSeconds(.5d), Vector2.Zero));
        }

        public void StartUnvisible()
        {
            unvisibleTimer = TimeSpan.Zero;
            Unvisible = true;
        }

        public void StopUnvisible()
        {
            unvisibleTimer = TimeSpan.Zero;
            Unvisible = false;
            // Resets the tint, so any colour set on the player is dropped when invisibility ends.
            Color = Color.White;

        }

        private void DrawLine(int newx, int newy, int oldx, int oldy)
        {
        }

        private void DrawParticles(int xpos, int ypos, int radius)
        {
        }

        public void Die()
        {
            DebugConsole.AddNewTextToConsole("");
        }
    }
}
