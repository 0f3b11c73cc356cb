/*
 * Holds the shared 2D state that the drawable nodes in this namespace build on: position, offset,
 * origin, scale, rotation, colour, opacity, visibility and a local bound rectangle. Each Update
 * can pull Position, and optionally Scale, from a GraphicNode parent before the base Node update
 * runs. The bound helpers turn the local rectangle into an on-screen one from Position, Origin and
 * Scale, and subclasses read these values in their own Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo.SceneSystem;

namespace welviZo.Graphics
{
    public class GraphicNode : Node
    {
        private Vector2 origPosition;


        public GraphicNode(string name) : base(name)
        {
            Color = Color.White;
            Opacity = 1.0f;
            Scale = LocalScale = Vector2.One;
            Visible = true;
        }

        public virtual Vector2 Position { get; set; }

        public Vector2 OrigPosition
        {
            get { return origPosition; }
            // Setting OrigPosition also moves the node to that point, so it works as a resettable
            // home position; setting Position later leaves OrigPosition unchanged.
            set { Position = origPosition = value; }
        }

        public Vector2 Offset { get; set; }

        public virtual float Opacity { get; set; }

        public Vector2 Origin { get; set; }

        public float BaseRotation { get; set; }

        public virtual float Rotation { get; set; }

        public virtual Vector2 Scale { get; set; }

        public virtual Vector2 LocalScale { get; set; }

        public virtual bool Visible { get; set; }

        public Rectangle BoundRectangle { get; set; }

        public Vector2 Size { get; set; }

        public Color Color { get; set; }

        public Color GlobalColor
        {
            // Sets this node's own colour and that of every child that is a GraphicNode.
            set
            {
                Color = value;
                // Потомки
                foreach (var child in Children)
                {
                    var gnChild = child as GraphicNode;
                    if (gnChild != null)
                    {
                        gnChild.Color = value;
                    }
                }
            }
        }

        public object Tag { get; set; }

        public float X
        {
            get { return Position.X; }
            // Vector2 is a value type, so X and Y rebuild the whole Position through its setter,
            // which lets overrides of Position see the change.
            set { Position = new Vector2(value, Position.Y); }
        }

        public float Y
        {
            get { return Position.Y; }
            set { Position = new Vector2(Position.X, value); }
        }

        public virtual void SetCenterOrigin()
        {
            // Integer sizes give half-pixel origins: a 101 by 50 rectangle gives origin (50.5,
            // 25).
            Origin = new Vector2(((float) BoundRectangle.Width)/2, ((float) BoundRectangle.Height)/2);
        }

        /// <summary>
        ///   Discribe bound rectangle with (x, y) - Position (- x, y - origin) in postion with Scale 
        /// </summary>
        /// <returns></returns>
        public Rectangle GetBoundRectangle()
        {
            var boundRectangle = BoundRectangle;

            // Example: BoundRectangle (0,0,100,50), Position (200,100), Origin (50,25) and Scale
            // (2,2) give (100,50,200,100). Offset and Rotation are not included, and each
            // coordinate is truncated to int.
            boundRectangle.X += (int) (Position.X - Origin.X*Scale.X);
            boundRectangle.Y += (int) (Position.Y - Origin.Y*Scale.Y);
            boundRectangle.Width = (int) (boundRectangle.Width*Scale.X);
            boundRectangle.Height = (int) (boundRectangle.Height*Scale.Y);

            return boundRectangle;
        }

        public Rectangle GetAbsoluteBoundRectangle()
        {
            // Gives the same rectangle as GetBoundRectangle, since the X and Y shifts do not
            // depend on the scaled width and height.
            var boundRectangle = BoundRectangle;

            boundRectangle.Width = (int) (boundRectangle.Width*Scale.X);
            boundRectangle.Height = (int) (boundRectangle.Height*Scale.Y);

            boundRectangle.X += (int) (Position.X - Origin.X*Scale.X);
            boundRectangle.Y += (int) (Position.Y - Origin.Y*Scale.Y);

            return boundRectangle;
        }

        public override void Update(GameTime gameTime)
        {
            // Following happens only while ControlByParent is set and the parent is a GraphicNode.
            // The node then lands at the parent's Position plus its own Offset, overwriting any
            // Position set since the last update.
            if (ControlByParent && Parent is GraphicNode)
            {
                Position = ((GraphicNode) Parent).Position + Offset;
                if (ScaleByParent)
                {
                    Scale = ((GraphicNode) Parent).Scale;
                }
            }

            base.Update(gameTime);
        }

        public bool ScaleByParent;

        /// <summary>
        ///   Контроллируем состояние угла и положения 
        /// </summary>
        /// <param name="child"> </param>
        /// <param name="zOrder"> </param>
        /// <returns> </returns>
        public override int AddChildAndControlByParent(Node child, bool zOrder = false)
        {
            // The child must be a GraphicNode or these casts fail. This node's BaseRotation takes
            // the child's current Rotation, and the child's origin is centred before it is
            // attached.
            BaseRotation = (child as GraphicNode).Rotation;
            (child as GraphicNode).SetCenterOrigin();
            return base.AddChildAndControlByParent(child, zOrder);
        }
    }
}
