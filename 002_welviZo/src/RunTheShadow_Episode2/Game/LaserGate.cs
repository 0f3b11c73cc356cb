/*
 * Create turns LaserData into a switch sensor, a fading gate sprite and node sprites, hiding each
 * node whose data has an orientation. CheckFitObstacle fills such a node when an obstacle of the
 * same orientation comes within 32 units, and freezes the obstacle there. After StartSwitch,
 * Update walks an indicator along the nodes and turns each one it reaches light green; at the last
 * node it calls SwitchOn, which disables and hides the gate, while BreakSwitch stops the walk.
 * Until the gate is switched, Draw links adjacent visible nodes with lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo;
using welviZo.Audio;
using welviZo.Effects;
using welviZo.Graphics;
using welviZo.SceneSystem;

namespace RunTheShadow_Episode2.Game
{
    public class LaserGate : Node
    {
        public static Texture2D LineTexture;

        public bool DuringSwitch;

        public bool Switched;

        public bool SquareConnected;

        public PhysicSprite Gate;
        /// <summary>
        /// Index into LaserData.SquareNodes of the node the indicator is heading for; StartSwitch
        /// sets it to 1 because the indicator starts on node 0.
        /// </summary>
        int indicatorFallowIndex;
        public Vector2 IndicatorPosition;

        public LaserData LaserData;

        public Color LockedColor;

        public Color UnlockedColor;

        public List<NamedSprite> Nodes;

        /// <summary>
        /// Create adds a key only for the nodes it hides, those with a non-None orientation, which
        /// are the nodes CheckFitObstacle looks up.
        /// </summary>
        public Dictionary<NamedSprite, SquareOrientation> Orientation;

        public Vector2 OrigPosition;

        public PhysicSprite Switch;

        public LaserGate() : base("LaserGate")
        {
        }

        /// <summary>
        /// True once every node is visible: nodes without an orientation are visible from the start
        /// and the others once CheckFitObstacle fills them; an empty list also counts as connected.
        /// </summary>
        public bool IsConnected => Nodes.All(s => s.Visible);

        public override void Update(GameTime gameTime)
        {
            if (DuringSwitch)
            {
                Math.Sin(Director.GameTime.TotalGameTime.TotalSeconds * 1.3);
                // Only the direction of the returned velocity is kept, so the indicator advances 2
                // units per Update toward its target.
                IndicatorPosition += Vector2.Normalize(ModelUI.Instance.GetVelocityToDirection(IndicatorPosition, LaserData.SquareNodes[indicatorFallowIndex].ToVector(), 20,gameTime) ) * 2f;
                // Arrival tolerance is 3 units; with 2-unit steps straight at the target, a start
                // 7 units away becomes 5, then 3, then 1, which counts as arrived.
                if (Vector2.Distance(IndicatorPosition, LaserData.SquareNodes[indicatorFallowIndex].ToVector()) < 3f)
                    if (LaserData.SquareNodes.Count > indicatorFallowIndex + 1)
                    {
                        // Nodes was built in SquareNodes order, so after the increment Nodes[index
                        // - 1] is the node just reached; reaching node 1 sets the index to 2 and
                        // colours Nodes[1].
                        indicatorFallowIndex++;
                        Nodes[indicatorFallowIndex - 1].Color = Color.LightGreen;
                    }
                    else
                    {
                        SwitchOn();
                    }
            }
            base.Update(gameTime);
        }

        public void SwitchOn()
        {
            Switched = true;
            DuringSwitch = false;
            // Disabling the body removes the gate's collisions; Children includes the switch and
            // the gate, so they too take UnlockedColor.
            Gate.Body.Enabled = false;
            Gate.Visible = false;
            foreach (NamedSprite sprite in Children.Cast<NamedSprite>())
                sprite.Color = UnlockedColor;
        }

        public override void Draw()
        {
            // Once switched, nothing is drawn: not the lines, the children or the indicator.
            if (!Switched)
            {
                int i = 1;
                // Switched is false here, so the bound is Nodes.Count and one segment is drawn per
                // adjacent pair, from index 1 on.
                while (i < (Switched ? Nodes.Count - 1 : Nodes.Count))
                {
                    Vector2 point1 = Nodes[i].Position;
                    Vector2 point2 = Nodes[i - 1].Position;
                    if (Nodes[i].Visible && Nodes[i - 1].Visible)
                    {
                        Rectangle r = new Rectangle();
                        // The rectangle starts near point2, is as long as the gap and 4 thick, and
                        // is rotated about its top-left; e.g. point2 (100,100) and point1
                        // (100,150) give (102, 98, 50, 4) at angle π/2, with no +4 because the X
                        // values are equal.
                        if (point1.Y > point2.Y)
                            r = new Rectangle((int)point2.X + 2, (int)point2.Y - 2, (int)Vector2.Distance(point2, point1), 4);
                        else
                            r = new Rectangle((int)point2.X - 2, (int)point2.Y - 2, (int)Vector2.Distance(point2, point1), 4);
                        if (point1.X < point2.X)
                            r.Y += 4;
                        float angle = (float)Math.Atan2(point1.Y - point2.Y, point1.X - point2.X);
                        if (Gate != null)
                            Director.SpriteBatch.Draw(LineTexture, r, null, Gate.Color * Gate.Opacity, angle, Vector2.Zero, SpriteEffects.None, 0);
                    }
                    i++;
                }
                base.Draw();
                if (DuringSwitch)
                    Director.SpriteBatch.DrawCentered(AssetsManager.Textures["game/lasernode"], IndicatorPosition, LockedColor);
            }
        }

        public void StartSwitch()
        {
            DuringSwitch = true;
            Switch.Color = Color.LightGreen;
            IndicatorPosition = LaserData.SquareNodes[0].ToVector();
            indicatorFallowIndex = 1;
        }

        public void BreakSwitch()
        {
            DuringSwitch = false;
            Switch.Color = Color.White;
            Nodes.ForEach(s => s.Color = Color.White);
        }

        /// <summary>
        /// Only hidden slots are candidates, and the slot's orientation must equal the obstacle's;
        /// the bottom orientations get a small offset from the node centre, and a value outside the
        /// enum throws.
        /// </summary>
        public void CheckFitObstacle(Obstacle obstacle)
        {
            foreach (NamedSprite namedSprite in Nodes.Where(s => !s.Visible))
            {
                if (Vector2.Distance(namedSprite.Position, obstacle.Position) < 32f && Orientation[namedSprite] == obstacle.Orientation)
                {
                    obstacle.Position = namedSprite.Position;
                    switch (obstacle.Orientation)
                    {
                        case SquareOrientation.None:
                            break;
                        case SquareOrientation.TopLeft:
                            break;
                        case SquareOrientation.TopRight:
                            break;
                        case SquareOrientation.BottomLeft:
                            obstacle.Position += new Vector2(-3f, 4f);
                            break;
                        case SquareOrientation.BottomRight:
                            obstacle.Position += new Vector2(3f, 4f);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    namedSprite.Visible = true;
                    obstacle.Body.ResetDynamics();
                    obstacle.Body.IsStatic = true;
                    AudioManager.Instance.PlayFX("sound/push", 1f, 1f, 1f, false);
                }
            }
        }

        public static LaserGate Create(string switchName, string gateName, string nodeName, LaserData laserData)
        {
            LaserGate gate = new LaserGate();
            gate.Switch = new PhysicSprite(switchName);
            gate.OrigPosition = laserData.GatePosition;
            // A 64 by 64 pixel sensor, converted to simulation units, in Cat10 and colliding only
            // with Cat1, so it reports overlap without pushing bodies.
            gate.Switch.Body = FarseerPhysics.Factories.BodyFactory.CreateRectangle(ModelUI.Instance.World, FarseerPhysics.ConvertUnits.ToSimUnits(64), FarseerPhysics.ConvertUnits.ToSimUnits(64), 1, Vector2.Zero, gate.Switch);
            gate.Switch.Body.BodyType = FarseerPhysics.Dynamics.BodyType.Static;
            gate.Switch.Body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat10;
            gate.Switch.Body.CollidesWith = FarseerPhysics.Dynamics.Category.Cat1;
            gate.Switch.Position = laserData.SwitchPosition;
            gate.Switch.Body.IsSensor = true;
            gate.LockedColor = Color.White;
            gate.UnlockedColor = new Color(127, 127, 127);
            gate.LaserData = laserData;
            gate.Gate = PhysicSprite.Create(ModelUI.Instance.World, gateName);
            gate.Gate.Position = laserData.GatePosition;
            gate.Gate.Body.UserData = gate;
            gate.AddChild(gate.Switch);
            gate.AddChild(gate.Gate);
            // One fade cycle lasts 7 seconds: 2 s to 0.3, a 1 s hold, 2 s back to 1, then a 2 s
            // hold, repeated.
            gate.Gate.Actions.Add(new EffectRepeat(new EffectCollection(new welviZo.Effects.Effect[]
            {
                new FadeTo(TimeSpan.FromSeconds(2.0), 0.3f),
                new Delay(TimeSpan.FromSeconds(1.0)),
                new FadeTo(TimeSpan.FromSeconds(2.0), 1f),
                new Delay(TimeSpan.FromSeconds(2.0))
            })));
            gate.Gate.Visible = false;
            if (!laserData.HorizontalGate)
                gate.Gate.Rotation = MathHelper.ToRadians(90f);
            gate.Nodes = new List<NamedSprite>();
            gate.Orientation = new Dictionary<NamedSprite, SquareOrientation>();
            for (int i = 0; i < laserData.SquareNodes.Count; i++)
            {
                Vector2 nodePosition = laserData.SquareNodes[i].ToVector();
                NamedSprite nodeSprite = new NamedSprite(nodeName, true)
                {
                    Position = nodePosition
                };
                nodeSprite.SetAnchorPoint(AnchorPoint.Center);
                if (laserData.SquareNodes[i].Orientation != SquareOrientation.None)
                {
                    nodeSprite.Visible = false;
                    gate.Orientation.Add(nodeSprite, laserData.SquareNodes[i].Orientation);
                }
                gate.AddChild(nodeSprite);
                gate.Nodes.Add(nodeSprite);
            }
            foreach (NamedSprite s in gate.Children.Cast<NamedSprite>())
                s.Color = gate.LockedColor;
            return gate;
        }
    }
}
