/*
 * Checks Farseer behaviours the game relies on, each test starting with a fresh zero-gravity World
 * because xUnit creates a new class instance per test. Most tests drive a 0.1 m circle right at 3
 * m/s for 60 steps of 1/60 s, about 3 m if unblocked, and then check whether static boxes, dynamic
 * boxes, sensors, filtered boxes or a false OnCollision stopped it. Other tests cover contact and
 * separation events, ray-cast clipping, point queries on rotated and disabled bodies, tracing a
 * pixel mask into convex pieces, and a JSON round trip of body data. Area and Cross are shoelace
 * and orientation helpers for the polygon test.
 */
using System.Collections.Generic;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Common.PolygonManipulation;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Newtonsoft.Json;
using Xunit;

namespace Game.Tests.Physics
{
    public class PhysicsTests
    {
        private readonly World world = new World(Vector2.Zero);

        // A player-like circle (radius 0.1 m, mass 10) driven to the right by setting its velocity each step.
        private Body DriveCircle(int steps)
        {
            // A density of 2 would give a mass of about 0.063 kg (π × 0.1² × 2); the mass is then
            // set to 10 directly.
            Body circle = BodyFactory.CreateCircle(world, 0.1f, 2f, "Player");
            circle.IsStatic = false;
            circle.Mass = 10;
            for (int i = 0; i < steps; i++)
            {
                // Velocity is set again every step, so a contact can hold the circle back only for
                // that step; the circle keeps pushing.
                circle.LinearVelocity = new Vector2(3, 0);
                world.Step(1 / 60f);
            }
            return circle;
        }

        [Fact]
        public void CircleIsStoppedByStaticBox()
        {
            BodyFactory.CreateRectangle(world, 1, 1, 1, new Vector2(1.5f, 0));
            Body circle = DriveCircle(60);
            // The box's left face is at x = 1.0, so the circle's centre stops one radius short of
            // it, near 0.9; the range allows for contact tolerance.
            Assert.InRange(circle.Position.X, 0.88f, 0.91f);
        }

        [Fact]
        public void DynamicObstacleIsPushedAndDamped()
        {
            Body box = BodyFactory.CreateRectangle(world, 0.5f, 0.5f, 1, new Vector2(0.5f, 0));
            box.IsStatic = false;
            box.Mass = 5;
            box.LinearDamping = 10;
            Body circle = DriveCircle(60);
            Assert.True(box.Position.X > 2.5f);
            // The box is pushed past 2.5 and the circle stays behind the box's left face (box.X −
            // 0.25) by at least 0.09, close to its 0.1 radius.
            Assert.True(circle.Position.X < box.Position.X - 0.25f - 0.09f);
            // With the circle stopped, only damping 10 acts on the box, and after one second it is
            // almost at rest.
            circle.ResetDynamics();
            for (int i = 0; i < 60; i++)
                world.Step(1 / 60f);
            Assert.True(box.LinearVelocity.Length() < 0.01f);
        }

        [Fact]
        public void SensorReportsButDoesNotBlock()
        {
            Body sensor = BodyFactory.CreateRectangle(world, 0.5f, 0.5f, 1, new Vector2(1, 0));
            sensor.IsSensor = true;
            int begins = 0;
            sensor.OnCollision += (a, b, c) => { begins++; return true; };
            Body circle = DriveCircle(60);
            // A sensor still raises OnCollision, once when the contact begins, but the circle
            // passes through it (next line).
            Assert.Equal(1, begins);
            Assert.True(circle.Position.X > 2.5f);
        }

        [Fact]
        public void CategoriesThatDoNotMatchPassThrough()
        {
            Body box = BodyFactory.CreateRectangle(world, 1, 1, 1, new Vector2(1.5f, 0));
            // The circle keeps the default category and mask; the box collides only with Cat3, so
            // filtering drops the pair and no event is raised.
            box.CollisionCategories = Category.Cat2;
            box.CollidesWith = Category.Cat3;
            bool reported = false;
            box.OnCollision += (a, b, c) => reported = true;
            Body circle = DriveCircle(60);
            Assert.False(reported);
            Assert.True(circle.Position.X > 2.5f);
        }

        [Fact]
        public void OnCollisionFalseTurnsTheResponseOff()
        {
            // Returning false from OnCollision turns the response off, so the circle passes
            // through as if the box were absent.
            BodyFactory.CreateRectangle(world, 1, 1, 1, new Vector2(1.5f, 0)).OnCollision += (a, b, c) => false;
            Assert.True(DriveCircle(60).Position.X > 2.5f);
        }

        [Fact]
        public void CollisionAndSeparationAreRaisedOnceEach()
        {
            Body wall = BodyFactory.CreateRectangle(world, 1, 1, 1, new Vector2(1.5f, 0), "wall");
            Body circle = BodyFactory.CreateCircle(world, 0.1f, 2f, "Player");
            circle.BodyType = BodyType.Dynamic;
            var events = new List<string>();
            circle.OnCollision += (own, other, contact) =>
            {
                // The entry records the other body's name, whether the first fixture belongs to
                // the circle, and whether the contact touches.
                events.Add("begin " + other.Body.UserData + " " + (own.Body == circle) + " " + contact.IsTouching());
                return true;
            };
            circle.OnSeparation += (own, other) => events.Add("end " + other.Body.UserData);
            for (int i = 0; i < 120; i++)
            {
                // At 0.05 m per step the circle reaches the wall around step 18 and is held
                // pressing against it until step 80, then moves back away from it.
                circle.LinearVelocity = new Vector2(i < 80 ? 3 : -3, 0);
                world.Step(1 / 60f);
                // At step 70 the circle is still pressed on the wall, so its first contact must
                // involve the wall.
                if (i == 70)
                    Assert.Contains(wall, new[] { circle.ContactList.Contact.FixtureA.Body, circle.ContactList.Contact.FixtureB.Body });
            }
            // One begin and one end in total, even though the circle touched the wall for about 60
            // steps.
            Assert.Equal(new[] { "begin wall True True", "end wall" }, events);
            // After the circle has moved away, no contact remains.
            Assert.Null(circle.ContactList);
        }

        [Fact]
        public void RayCastIsClippedAtTheFirstWall()
        {
            BodyFactory.CreateRectangle(world, 1, 1, 1, new Vector2(4, 0), "far");
            BodyFactory.CreateRectangle(world, 1, 1, 1, new Vector2(2, 0), "near");
            BodyFactory.CreateCircle(world, 0.3f, 1, new Vector2(1, 0), "glass");
            var seen = new List<string>();
            Vector2 hit = Vector2.Zero;
            // The callback's return value steers the cast: -1 ignores this fixture and goes on,
            // and returning the fraction clips the ray at this hit, so anything farther is
            // skipped.
            world.RayCast((f, p, n, fr) =>
            {
                seen.Add((string)f.Body.UserData);
                if ((string)f.Body.UserData == "glass")
                    return -1;
                hit = p;
                return fr;
            }, Vector2.Zero, new Vector2(6, 0));
            // The far box at 4 lies beyond the clip at the near box, so it is never reported.
            Assert.Equal(new[] { "glass", "near" }, seen);
            // The near box's left face is at 2 − 0.5 = 1.5.
            Assert.Equal(1.5f, hit.X, 3);
        }

        [Fact]
        public void TestPointFindsEnabledFixturesOnly()
        {
            Body box = BodyFactory.CreateRectangle(world, 1, 1, 1, new Vector2(2, 2));
            // Rotated 45°, the unit box becomes a diamond: a point is inside when |dx| + |dy| ≤
            // 0.707. (0, 0.65) from the centre is inside; (0.45, 0.45) adds up to 0.9 and is
            // outside, although it lies inside the unrotated box.
            box.Rotation = MathHelper.PiOver4;
            Assert.Same(box, world.TestPoint(new Vector2(2, 2.65f)).Body);
            Assert.Null(world.TestPoint(new Vector2(2.45f, 2.45f)));
            // A disabled body's fixtures are not found even at its centre.
            box.Enabled = false;
            Assert.Null(world.TestPoint(new Vector2(2, 2)));
        }

        [Fact]
        public void LShapedMaskIsTracedAndPartitionedIntoConvexPieces()
        {
            // 20x20 px mask: left column (x < 10) and bottom row (y >= 10) are opaque.
            var data = new uint[400];
            for (int y = 0; y < 20; y++)
                for (int x = 0; x < 20; x++)
                    data[y * 20 + x] = x < 10 || y >= 10 ? 0xFFFFFFFF : 0u;
            // The traced outline of the L has its 6 corners as vertices.
            Vertices outline = PolygonTools.CreatePolygon(data, 20, false);
            Assert.Equal(6, outline.Count);
            // Simplifying with 0.1 tolerance drops points that add nothing to the shape; Bayazit
            // then splits the concave L into convex pieces.
            List<Vertices> pieces = Triangulate.ConvexPartition(SimplifyTools.DouglasPeuckerSimplify(outline, 0.1f), TriangulationAlgorithm.Bayazit, true, 0.001f);
            float area = 0;
            foreach (Vertices piece in pieces)
            {
                area += System.Math.Abs(Area(piece));
                for (int i = 0; i < piece.Count; i++)
                    Assert.True(Cross(piece[i], piece[(i + 1) % piece.Count], piece[(i + 2) % piece.Count]) >= 0);
                // Scaling by 0.01 turns pixels into metres after the area has been summed, so 20
                // px becomes 0.2 m.
                piece.Scale(new Vector2(0.01f));
            }
            // Opaque area = 10 × 20 (column) + 10 × 10 (rest of the bottom row) = 300 px².
            Assert.Equal(300, area, 2);
            BodyFactory.CreateCompoundPolygon(world, pieces, 1);
            // (0.05, 0.05) is pixel (5, 5) in the column and (0.15, 0.15) is pixel (15, 15) in the
            // bottom row; (0.15, 0.05) is pixel (15, 5), the empty notch.
            Assert.NotNull(world.TestPoint(new Vector2(0.05f, 0.05f)));
            Assert.NotNull(world.TestPoint(new Vector2(0.15f, 0.15f)));
            Assert.Null(world.TestPoint(new Vector2(0.15f, 0.05f)));
            Vector2 notch = new Vector2(15, 5), arm = new Vector2(5, 15);
            // The outline itself stays in pixels, and PointInPolygon returns -1 outside and 1
            // inside.
            Assert.Equal(-1, outline.PointInPolygon(ref notch));
            Assert.Equal(1, outline.PointInPolygon(ref arm));
        }

        [Fact]
        public void BodyDataIsSavedAndLoadedThroughJson()
        {
            Body saved = BodyFactory.CreateCircle(world, ConvertUnits.ToSimUnits(6), 2f, new Vector2(1.25f, 2.5f), "Player");
            saved.BodyType = BodyType.Dynamic;
            saved.Mass = 10;
            saved.LinearVelocity = new Vector2(0.5f, -1);
            saved.UserData = saved;
            // As Model.SaveSettings / LoadSettings: stored in the settings dictionary, read back via ToString().
            var gameData = new Dictionary<string, object> { ["PlayerBody"] = saved.GetBodyData() };
            // Newtonsoft reads the dictionary's values back as JSON objects, so the body data is
            // turned back into text and deserialized a second time below.
            var loadedData = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(gameData, Formatting.Indented));
            Body loaded = BodyFactory.CreateCircle(world, 0.06f, 2f, "Player");
            loaded.LoadBodyData(JsonConvert.DeserializeObject<Body.BodySerializer>(loadedData["PlayerBody"].ToString()));
            Assert.Equal(saved.Position, loaded.Position);
            Assert.Equal(saved.LinearVelocity, loaded.LinearVelocity);
            Assert.False(loaded.IsStatic);
            Assert.Equal(10, loaded.Mass);
            // The loaded body's UserData is the string "Player", even though the saved body's
            // UserData had been set to the body itself.
            Assert.Equal("Player", loaded.UserData);
        }

        /// <summary>
        /// Shoelace formula: half the sum of the cross products of consecutive vertices about the
        /// origin; it is positive for counter-clockwise winding.
        /// </summary>
        private static float Area(Vertices v)
        {
            float a = 0;
            for (int i = 0; i < v.Count; i++)
                a += Cross(Vector2.Zero, v[i], v[(i + 1) % v.Count]);
            return a / 2;
        }

        /// <summary>
        /// z component of (b − a) × (c − a); it is positive when a → b → c turns left and 0 when
        /// the points are collinear.
        /// </summary>
        private static float Cross(Vector2 a, Vector2 b, Vector2 c)
        {
            return (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
        }
    }
}
