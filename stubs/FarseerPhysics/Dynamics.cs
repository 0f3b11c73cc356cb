// Replacement of Farseer Physics (World, Body, Fixture, contacts, BodyFactory, DebugViewXNA): own code, only the members the game calls.
using System;
using System.Collections.Generic;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Newtonsoft.Json;

namespace FarseerPhysics.Dynamics
{
    /// <summary>fixtureA belongs to the body whose handler is called. Returning false turns the contact's response off.</summary>
    public delegate bool OnCollisionEventHandler(Fixture fixtureA, Fixture fixtureB, Contact contact);

    public delegate void OnSeparationEventHandler(Fixture fixtureA, Fixture fixtureB);

    /// <summary>Return -1 to ignore the fixture, 0 to stop, the fraction to clip the ray there, 1 to go on unclipped.</summary>
    public delegate float RayCastCallback(Fixture fixture, Vector2 point, Vector2 normal, float fraction);

    public enum BodyType
    {
        Static,
        Dynamic
    }

    [Flags]
    public enum Category
    {
        None = 0,
        Cat1 = 1,
        Cat2 = 2,
        Cat3 = 4,
        Cat10 = 512,
        All = int.MaxValue
    }

    public class Fixture
    {
        internal readonly ShapeType Type;
        internal readonly float Radius, Area, Density;
        internal readonly Vector2[] Local, LocalNormals, World, WorldNormals;
        internal Vector2 Center, Min, Max;
        internal float Friction = 0.2f;
        internal Category Categories = Category.Cat1, CollidesWith = Category.All;
        internal short Group;

        internal Fixture(Body body, float radius, Vertices polygon, float density)
        {
            Body = body;
            Density = density;
            if (polygon == null)
            {
                Type = ShapeType.Circle;
                Radius = radius;
                Area = MathHelper.Pi * radius * radius;
                return;
            }
            // The outline is used as given, with no convex hull and no vertex limit, and the tests
            // in Narrowphase treat it as convex; Farseer's PolygonShape by default replaces a
            // vertex list with its convex hull.
            Type = ShapeType.Polygon;
            var v = new Vertices();
            foreach (Vector2 p in polygon)
                if (v.Count == 0 || Vector2.DistanceSquared(v[v.Count - 1], p) > 1e-12f)
                    v.Add(p);
            if (v.Count > 1 && Vector2.DistanceSquared(v[0], v[v.Count - 1]) <= 1e-12f)
                v.RemoveAt(v.Count - 1);
            if (v.SignedArea() < 0)
                v.Reverse();
            Area = v.SignedArea();
            Local = v.ToArray();
            LocalNormals = new Vector2[Local.Length];
            World = new Vector2[Local.Length];
            WorldNormals = new Vector2[Local.Length];
            for (int i = 0; i < Local.Length; i++)
            {
                Vector2 e = Local[(i + 1) % Local.Length] - Local[i];
                LocalNormals[i] = Vector2.Normalize(new Vector2(e.Y, -e.X));
            }
        }

        public Body Body { get; private set; }

        public bool IsSensor { get; internal set; }

        internal void Sync()
        {
            Vector2 pos = Body.Position;
            if (Type == ShapeType.Circle)
            {
                Center = pos;
                Min = pos - new Vector2(Radius);
                Max = pos + new Vector2(Radius);
                return;
            }
            float cos = (float)Math.Cos(Body.Rotation), sin = (float)Math.Sin(Body.Rotation);
            Min = new Vector2(float.MaxValue);
            Max = new Vector2(float.MinValue);
            for (int i = 0; i < Local.Length; i++)
            {
                World[i] = pos + new Vector2(cos * Local[i].X - sin * Local[i].Y, sin * Local[i].X + cos * Local[i].Y);
                WorldNormals[i] = new Vector2(cos * LocalNormals[i].X - sin * LocalNormals[i].Y, sin * LocalNormals[i].X + cos * LocalNormals[i].Y);
                Min = Vector2.Min(Min, World[i]);
                Max = Vector2.Max(Max, World[i]);
            }
        }

        internal bool ShouldCollide(Fixture other)
        {
            if (Group == other.Group && Group != 0)
                return Group > 0;
            return (CollidesWith & other.Categories) != 0 && (Categories & other.CollidesWith) != 0;
        }

        internal static bool Overlap(Vector2 minA, Vector2 maxA, Vector2 minB, Vector2 maxB)
        {
            return minA.X <= maxB.X && minB.X <= maxA.X && minA.Y <= maxB.Y && minB.Y <= maxA.Y;
        }
    }

    public class Body
    {
        private static int nextId;
        internal readonly int Id = nextId++;
        internal World World;
        internal Vector2 Min, Max;
        private BodyType bodyType = BodyType.Static;
        private Vector2 linearVelocity;
        private float? mass;

        internal Body(World world, Vector2 position, object userData)
        {
            Position = position;
            UserData = userData;
            world.Bodies.Add(this);
            World = world;
        }

        public event OnCollisionEventHandler OnCollision;

        public event OnSeparationEventHandler OnSeparation;

        /// <summary>Null once the body has left its world (RemoveBody, Clear, Dispose).</summary>
        public List<Fixture> FixtureList { get; internal set; } = new List<Fixture>();

        public ContactEdge ContactList { get; internal set; }

        public Vector2 Position { get; set; }

        public float Rotation { get; set; }

        public object UserData { get; set; }

        public bool Enabled { get; set; } = true;

        public bool FixedRotation { get; set; }

        public bool IgnoreGravity { get; set; }

        public bool IsBullet { get; set; }

        /// <summary>
        /// Stored only: bodies never sleep in this stub, while Farseer lets a resting body with
        /// this set fall asleep.
        /// </summary>
        public bool SleepingAllowed { get; set; } = true;

        /// <summary>
        /// Stored only, like FixedRotation: Step gives bodies no angular velocity, so Rotation
        /// changes only when set, whereas Farseer integrates and damps rotation.
        /// </summary>
        public float AngularDamping { get; set; }

        public float LinearDamping { get; set; }

        /// <summary>Static bodies keep a zero velocity.</summary>
        public Vector2 LinearVelocity
        {
            get { return linearVelocity; }
            set { if (bodyType != BodyType.Static) linearVelocity = value; }
        }

        public BodyType BodyType
        {
            get { return bodyType; }
            set
            {
                bodyType = value;
                if (value == BodyType.Static)
                    linearVelocity = Vector2.Zero;
            }
        }

        public bool IsStatic
        {
            get { return bodyType == BodyType.Static; }
            set { BodyType = value ? BodyType.Static : BodyType.Dynamic; }
        }

        /// <summary>Density times area of the fixtures until a mass is set.</summary>
        public float Mass
        {
            get
            {
                if (mass.HasValue)
                    return mass.Value;
                float m = 0;
                ForEachFixture(f => m += f.Density * f.Area);
                // A static body also reports this mass here (density times area, or 1), while
                // Farseer gives static bodies a mass of zero; InverseMass still treats any
                // non-dynamic body as immovable.
                return m > 0 ? m : 1;
            }
            set { mass = value > 0 ? value : 1; }
        }

        internal float InverseMass
        {
            get { return bodyType == BodyType.Dynamic ? 1 / Mass : 0; }
        }

        public float Friction { set { ForEachFixture(f => f.Friction = value); } }

        public bool IsSensor { set { ForEachFixture(f => f.IsSensor = value); } }

        public Category CollisionCategories { set { ForEachFixture(f => f.Categories = value); } }

        public Category CollidesWith { set { ForEachFixture(f => f.CollidesWith = value); } }

        public short CollisionGroup { set { ForEachFixture(f => f.Group = value); } }

        private void ForEachFixture(Action<Fixture> action)
        {
            if (FixtureList != null)
                FixtureList.ForEach(action);
        }

        internal bool Active(World world)
        {
            return Enabled && World == world;
        }

        internal void Sync()
        {
            Min = new Vector2(float.MaxValue);
            Max = new Vector2(float.MinValue);
            foreach (Fixture f in FixtureList)
            {
                f.Sync();
                Min = Vector2.Min(Min, f.Min);
                Max = Vector2.Max(Max, f.Max);
            }
        }

        internal bool RaiseCollision(Fixture own, Fixture other, Contact contact)
        {
            return OnCollision == null || OnCollision(own, other, contact);
        }

        internal void RaiseSeparation(Fixture own, Fixture other)
        {
            if (OnSeparation != null)
                OnSeparation(own, other);
        }

        public void ResetDynamics()
        {
            linearVelocity = Vector2.Zero;
        }

        /// <summary>Changes the velocity by impulse / mass; there is no rotation response, so the point is not used.</summary>
        public void ApplyLinearImpulse(Vector2 impulse, Vector2 point)
        {
            linearVelocity += impulse * InverseMass;
        }

        public void Dispose()
        {
            if (World != null)
                World.RemoveBody(this);
        }

        public BodySerializer GetBodyData()
        {
            return new BodySerializer
            {
                Position = Position,
                Rotation = Rotation,
                LinearVelocity = linearVelocity,
                BodyType = bodyType,
                Enabled = Enabled,
                FixedRotation = FixedRotation,
                LinearDamping = LinearDamping,
                Mass = Mass,
                UserData = UserData
            };
        }

        /// <summary>Restores the saved state; the body keeps its own UserData.</summary>
        public void LoadBodyData(BodySerializer data)
        {
            BodyType = data.BodyType;
            Position = data.Position;
            Rotation = data.Rotation;
            LinearVelocity = data.LinearVelocity;
            Enabled = data.Enabled;
            FixedRotation = data.FixedRotation;
            LinearDamping = data.LinearDamping;
            Mass = data.Mass;
        }

        /// <summary>Save-game snapshot of a body (not in Farseer releases); UserData is not written to JSON.</summary>
        public class BodySerializer
        {
            public Vector2 Position;
            public float Rotation;
            public Vector2 LinearVelocity;
            public BodyType BodyType;
            public bool Enabled;
            public bool FixedRotation;
            public float LinearDamping;
            public float Mass;

            [JsonIgnore]
            public object UserData { get; set; }
        }
    }

    public class World
    {
        private const float Slop = 0.005f, MaxTranslation = 2f;
        internal readonly List<Body> Bodies = new List<Body>();
        private readonly Dictionary<long, Contact> contacts = new Dictionary<long, Contact>();
        private readonly Vector2 gravity;
        private int stamp;

        public World(Vector2 gravity)
        {
            this.gravity = gravity;
        }

        private static long Key(Body a, Body b)
        {
            return a.Id < b.Id ? ((long)a.Id << 32) | (uint)b.Id : ((long)b.Id << 32) | (uint)a.Id;
        }

        /// <summary>Takes the body out at once, dropping its contacts without separation events.</summary>
        public void RemoveBody(Body body)
        {
            // Farseer's RemoveBody queues the body and takes it out during the next step; here the
            // body is gone before this method returns.
            if (body.World != this)
                return;
            Bodies.Remove(body);
            foreach (var pair in new List<KeyValuePair<long, Contact>>(contacts))
                if (pair.Value.FixtureA.Body == body || pair.Value.FixtureB.Body == body)
                    contacts.Remove(pair.Key);
            body.World = null;
            body.FixtureList = null;
            body.ContactList = null;
        }

        public void Clear()
        {
            foreach (Body body in Bodies.ToArray())
                RemoveBody(body);
        }

        /// <summary>A fixture of an enabled body containing the point, or null.</summary>
        public Fixture TestPoint(Vector2 point)
        {
            foreach (Body body in Bodies.ToArray())
                if (body.Enabled)
                    foreach (Fixture f in body.FixtureList)
                    {
                        f.Sync();
                        if (Narrowphase.TestPoint(f, point))
                            return f;
                    }
            return null;
        }

        /// <summary>Reports the fixtures of enabled bodies the segment enters, nearest first, under the callback's clipping.</summary>
        public void RayCast(RayCastCallback callback, Vector2 point1, Vector2 point2)
        {
            var hits = new List<(float fraction, Fixture fixture, Vector2 normal)>();
            foreach (Body body in Bodies.ToArray())
                if (body.Enabled)
                    foreach (Fixture f in body.FixtureList)
                    {
                        f.Sync();
                        float fraction;
                        Vector2 normal;
                        if (Narrowphase.RayCast(f, point1, point2, 1, out fraction, out normal))
                            hits.Add((fraction, f, normal));
                    }
            // Farseer reports ray hits in broadphase order; sorting here makes the callback see
            // hits nearest first, so a clipped fraction only cuts off later, farther fixtures.
            hits.Sort((a, b) => a.fraction.CompareTo(b.fraction));
            float max = 1;
            foreach (var hit in hits)
            {
                if (hit.fraction > max)
                    break;
                float value = callback(hit.fixture, point1 + (point2 - point1) * hit.fraction, hit.normal, hit.fraction);
                if (value == 0)
                    return;
                if (value > 0)
                    max = value;
            }
        }

        /// <summary>
        /// Finds contacts (raising OnCollision and OnSeparation once per begin and end), damps and
        /// solves the velocities, moves the bodies and pushes overlapping ones apart.
        /// </summary>
        public void Step(float dt)
        {
            stamp++;
            Body[] active = Bodies.FindAll(b => b.Enabled).ToArray();
            foreach (Body b in active)
                b.Sync();
            for (int i = 0; i < active.Length; i++)
                for (int j = i + 1; j < active.Length; j++)
                    FindContact(active[i], active[j]);
            foreach (var pair in new List<KeyValuePair<long, Contact>>(contacts))
            {
                Contact c = pair.Value;
                if (c.Stamp == stamp)
                    continue;
                contacts.Remove(pair.Key);
                if (c.Enabled)
                {
                    c.FixtureA.Body.RaiseSeparation(c.FixtureA, c.FixtureB);
                    c.FixtureB.Body.RaiseSeparation(c.FixtureB, c.FixtureA);
                }
            }
            var solve = new List<Manifold>();
            foreach (Body b in Bodies)
                b.ContactList = null;
            foreach (Contact c in contacts.Values)
            {
                c.FixtureA.Body.ContactList = new ContactEdge { Contact = c, Next = c.FixtureA.Body.ContactList };
                c.FixtureB.Body.ContactList = new ContactEdge { Contact = c, Next = c.FixtureB.Body.ContactList };
                if (c.Enabled && c.FixtureA.Body.Active(this) && c.FixtureB.Body.Active(this))
                    solve.AddRange(c.Manifolds.FindAll(m => !m.A.IsSensor && !m.B.IsSensor));
            }
            foreach (Body b in active)
                if (b.BodyType == BodyType.Dynamic && b.Active(this))
                    b.LinearVelocity = (b.LinearVelocity + (b.IgnoreGravity ? Vector2.Zero : gravity * dt)) / (1 + dt * b.LinearDamping);
            var normalImpulse = new float[solve.Count];
            var tangentImpulse = new float[solve.Count];
            for (int iteration = 0; iteration < 8; iteration++)
                for (int k = 0; k < solve.Count; k++)
                {
                    Body a = solve[k].A.Body, b = solve[k].B.Body;
                    float ia = a.InverseMass, ib = b.InverseMass;
                    if (ia + ib == 0)
                        continue;
                    Vector2 n = solve[k].Normal, t = new Vector2(-n.Y, n.X);
                    float total = Math.Max(normalImpulse[k] - Vector2.Dot(b.LinearVelocity - a.LinearVelocity, n) / (ia + ib), 0);
                    Vector2 impulse = n * (total - normalImpulse[k]);
                    normalImpulse[k] = total;
                    float limit = (float)Math.Sqrt(solve[k].A.Friction * solve[k].B.Friction) * total;
                    float friction = MathHelper.Clamp(tangentImpulse[k] - Vector2.Dot(b.LinearVelocity - a.LinearVelocity, t) / (ia + ib), -limit, limit);
                    impulse += t * (friction - tangentImpulse[k]);
                    tangentImpulse[k] = friction;
                    a.LinearVelocity -= impulse * ia;
                    b.LinearVelocity += impulse * ib;
                }
            foreach (Body b in active)
                if (b.BodyType == BodyType.Dynamic && b.Active(this))
                    Move(b, dt, active);
            for (int iteration = 0; iteration < 4; iteration++)
                foreach (Manifold old in solve)
                {
                    Body a = old.A.Body, b = old.B.Body;
                    float ia = a.InverseMass, ib = b.InverseMass;
                    Manifold m;
                    old.A.Sync();
                    old.B.Sync();
                    if (ia + ib == 0 || !Narrowphase.Collide(old.A, old.B, out m) || m.Depth <= Slop)
                        continue;
                    Vector2 correction = m.Normal * (Math.Min(m.Depth - Slop, 0.2f) * 0.8f / (ia + ib));
                    a.Position -= correction * ia;
                    b.Position += correction * ib;
                }
        }

        private void FindContact(Body a, Body b)
        {
            if (!a.Active(this) || !b.Active(this) || (a.BodyType != BodyType.Dynamic && b.BodyType != BodyType.Dynamic) || !Fixture.Overlap(a.Min, a.Max, b.Min, b.Max))
                return;
            List<Manifold> manifolds = null;
            foreach (Fixture fa in a.FixtureList)
                foreach (Fixture fb in b.FixtureList)
                {
                    Manifold m;
                    if (fa.ShouldCollide(fb) && Fixture.Overlap(fa.Min, fa.Max, fb.Min, fb.Max) && Narrowphase.Collide(fa, fb, out m))
                        (manifolds = manifolds ?? new List<Manifold>()).Add(m);
                }
            if (manifolds == null)
                return;
            // Contacts are kept per body pair, so OnCollision is raised once, for the first
            // overlapping fixture pair, even when several fixtures touch; Farseer keeps one
            // contact, and raises events, per fixture pair.
            long key = Key(a, b);
            Contact c;
            if (!contacts.TryGetValue(key, out c))
            {
                contacts[key] = c = new Contact(manifolds[0].A, manifolds[0].B);
                bool enabledA = a.RaiseCollision(c.FixtureA, c.FixtureB, c);
                bool enabledB = b.RaiseCollision(c.FixtureB, c.FixtureA, c);
                c.Enabled = enabledA && enabledB;
            }
            c.Manifolds = manifolds;
            c.Stamp = stamp;
        }

        /// <summary>Moves by velocity (at most 2 m a step); a bullet moves in small steps and stops in the first body it newly enters.</summary>
        private void Move(Body body, float dt, Body[] active)
        {
            Vector2 move = body.LinearVelocity * dt;
            float length = move.Length();
            if (length > MaxTranslation)
            {
                body.LinearVelocity *= MaxTranslation / length;
                move *= MaxTranslation / length;
                length = MaxTranslation;
            }
            int steps = 1;
            if (body.IsBullet)
                steps = (int)Math.Min(100, Math.Ceiling(length / Math.Max(0.5f * Math.Min(body.Max.X - body.Min.X, body.Max.Y - body.Min.Y), 0.01f)));
            for (int s = 0; s < steps; s++)
            {
                body.Position += move / steps;
                if (body.IsBullet && EntersNewBody(body, active))
                    break;
            }
        }

        private bool EntersNewBody(Body body, Body[] active)
        {
            body.Sync();
            Manifold m;
            foreach (Body other in active)
                if (other != body && other.Active(this) && !contacts.ContainsKey(Key(body, other)) && Fixture.Overlap(body.Min, body.Max, other.Min, other.Max))
                    foreach (Fixture fa in body.FixtureList)
                        foreach (Fixture fb in other.FixtureList)
                            if (!fa.IsSensor && !fb.IsSensor && fa.ShouldCollide(fb) && Narrowphase.Collide(fa, fb, out m))
                                return true;
            return false;
        }
    }
}

namespace FarseerPhysics.Dynamics.Contacts
{
    /// <summary>The overlap of two bodies, from its OnCollision to its OnSeparation.</summary>
    public class Contact
    {
        internal List<Manifold> Manifolds;
        internal bool Enabled = true;
        internal int Stamp;

        internal Contact(Fixture a, Fixture b)
        {
            FixtureA = a;
            FixtureB = b;
        }

        public Fixture FixtureA { get; private set; }

        public Fixture FixtureB { get; private set; }

        /// <summary>False when an OnCollision handler turned the contact off.</summary>
        public bool IsTouching()
        {
            // In Farseer IsTouching tells whether the shapes' manifold has points, and the
            // handlers' answer sets Contact.Enabled instead; here this flag is the handlers'
            // answer, and a contact exists only while its bodies overlap.
            return Enabled;
        }
    }

    public class ContactEdge
    {
        public Contact Contact;
        public ContactEdge Next;
    }
}

namespace FarseerPhysics.Factories
{
    /// <summary>Bodies are static until changed; shapes are centred on the body position, compound pieces are in body coordinates.</summary>
    public static class BodyFactory
    {
        public static Body CreateRectangle(World world, float width, float height, float density, object userData = null)
        {
            return CreateRectangle(world, width, height, density, Vector2.Zero, userData);
        }

        public static Body CreateRectangle(World world, float width, float height, float density, Vector2 position, object userData = null)
        {
            float w = width / 2, h = height / 2;
            var box = new Vertices { new Vector2(-w, -h), new Vector2(w, -h), new Vector2(w, h), new Vector2(-w, h) };
            return CreateCompoundPolygon(world, new List<Vertices> { box }, density, position, userData);
        }

        public static Body CreateCircle(World world, float radius, float density, object userData = null)
        {
            return CreateCircle(world, radius, density, Vector2.Zero, userData);
        }

        public static Body CreateCircle(World world, float radius, float density, Vector2 position, object userData = null)
        {
            var body = new Body(world, position, userData);
            body.FixtureList.Add(new Fixture(body, radius, null, density));
            return body;
        }

        public static Body CreateCompoundPolygon(World world, List<Vertices> list, float density, object userData = null)
        {
            return CreateCompoundPolygon(world, list, density, Vector2.Zero, userData);
        }

        private static Body CreateCompoundPolygon(World world, List<Vertices> list, float density, Vector2 position, object userData)
        {
            var body = new Body(world, position, userData);
            foreach (Vertices vertices in list)
                if (vertices.Count >= 3)
                    body.FixtureList.Add(new Fixture(body, 0, vertices, density));
            return body;
        }
    }
}

namespace FarseerPhysics.DebugView
{
    /// <summary>Plain stand-in of Farseer's debug renderer: keeps its settings and draws nothing.</summary>
    public class DebugViewXNA
    {
        public Color DefaultShapeColor;
        public Color SleepingShapeColor;

        public DebugViewXNA(World world)
        {
        }

        public bool Enabled { get; set; }

        public void LoadContent(GraphicsDevice device, ContentManager content)
        {
        }

        public void RenderDebugData(ref Matrix projection, ref Matrix view)
        {
        }
    }
}
