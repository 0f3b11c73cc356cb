/*
 * A sprite-based light that tests whether a point is lit, using a circle for the Whole type and
 * one or more wedge polygons for the others. CreateLight picks the texture and wedges for each
 * type, sizes the light and registers it with the light manager. Each Update moves the light to
 * its parent and rebuilds the wedge lines from Rotation, Range and Position. RenderLight draws the
 * texture, and SetSize ties Range to Scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo;
using welviZo.Graphics;
using welviZo.Utils;

namespace RunTheShadow_Episode2.Game.Light
{
	public class LightSource : NamedSprite
	{
		/// <summary>
		/// One entry per wedge; it stays empty for the Whole type, which tests reach by distance
		/// instead.
		/// </summary>
		public List<Polygon> LightPolygons = new List<Polygon>();
		public float MaxRangeRadius = 512;
		public float Range = 256;
		/// <summary>
		/// Clamped to the range 0 to MaxRangeRadius only when RenderLight runs.
		/// </summary>
		public float RangeRadius = 512;
		public LightSize Size = LightSize.X256;
		public LightType Type;
		/// <summary>
		/// Wedge width in degrees, shared by every polygon; each AddPolygon call overwrites it, so
		/// all wedges of one light take the last width given.
		/// </summary>
		int lightAngle;

		public LightSource(string name)
			: base(name, true)
		{

		}

		public override void Initialize()
		{
			base.Initialize();
		}

		public override void Update(GameTime gameTime)
		{
			// Copying the parent's position first lets the wedges rebuilt by RefreshPolygon follow
			// a light attached to a moving node.
			if (Parent != null)
				Position = (Parent as GraphicNode).Position;
			RefreshPolygon();
			base.Update(gameTime);
		}

		public override void Draw()
		{

		}

		public void RenderLight()
		{
			if (Visible)
			{
				RangeRadius = MathHelper.Clamp(RangeRadius, 0, MaxRangeRadius);
				Range = 256 * Scale.X;
				Director.SpriteBatch.Draw(AssetsManager.Textures[Name], Position, null, Color * Opacity, Rotation, Origin, Scale, SpriteEffects, 1);
			}
		}

		public  void AddPolygon(int startAngle, int angle)
		{
			lightAngle = angle;

			// Half widths use integer division, so 60 gives 30 and 30 gives 15. These first lines
			// use the Range in force at the call, 256 by default, until SetSize refreshes them.
			var startPoint = VectorExtensions.AngleToVector(Rotation - MathHelper.ToRadians(angle / 2), Range, Position);
			var midPoint = VectorExtensions.AngleToVector(Rotation - MathHelper.ToRadians(startAngle), Range, Position);
			var endPoint = VectorExtensions.AngleToVector(Rotation + MathHelper.ToRadians(angle / 2), Range, Position);

			var polygon = new Polygon
			{
				StartAngle = MathHelper.ToRadians(startAngle),
				Lines = new List<Line>
					{
						new Line { Start = startPoint, End = endPoint, Color = Color.Red },
						new Line { Start = startPoint, End = Position, Color = Color.Yellow },
						new Line { Start = midPoint, End = endPoint, Color = Color.Green },
						new Line { Start = midPoint, End = Position, Color = Color.White }
					}
			};
			LightPolygons.Add(polygon);
		}

		public void RefreshPolygon()
		{
			foreach (Polygon polygon in LightPolygons)
			{
				// Each wedge spans StartAngle plus or minus half the light angle around Rotation.
				// With Rotation 0 and a Pie60 wedge at 90°, the edges sit at 60° and 120° and the
				// midpoint at 90°, all Range from Position.
				var startPoint = VectorExtensions.AngleToVector(Rotation + polygon.StartAngle - MathHelper.ToRadians(lightAngle / 2), Range, Position);
				var midPoint = VectorExtensions.AngleToVector(Rotation + polygon.StartAngle, Range, Position);
				var endPoint = VectorExtensions.AngleToVector(Rotation + polygon.StartAngle + MathHelper.ToRadians(lightAngle / 2), Range, Position);
				polygon.Lines[0].Start = startPoint;
				polygon.Lines[1].Start = startPoint;
				polygon.Lines[2].Start = midPoint;
				polygon.Lines[3].Start = endPoint;


				polygon.Lines[0].End = midPoint;
				polygon.Lines[2].End = endPoint;

				// The four lines close the shape Position, start, mid, end and back to Position,
				// so the arc is drawn as two chords.
				polygon.Lines[1].End = polygon.Lines[3].End = Position;
			}
		}

		public bool ContainsPoint(Vector2 point)
		{
			if (Type == LightType.Whole)
			{
				return Vector2.Distance(Position, point) <= Range;
			}

			// With no polygons this returns false.
			return LightPolygons.Any(lightPolygon => lightPolygon.Contains(point));
		}

		/// <summary>
		/// Returns the new scale so callers can animate back to it; Range becomes 256 times the
		/// scale, giving 44.8, 128, 256 and 512 for the four sizes.
		/// </summary>
		public Vector2 SetSize(LightSize size)
		{
			switch (size)
			{
				case LightSize.X48:
					Scale = new Vector2(0.175f);
					break;

				case LightSize.X128:
					Scale = new Vector2(0.5f);
					break;

				case LightSize.X256:
					Scale = new Vector2(1f);
					break;

				case LightSize.X512:
					Scale = new Vector2(2f);
					break;
				default:
					throw new ArgumentOutOfRangeException("size");
			}
			Size = size;
			// Range and the cones follow the new size at once, not only from the next RenderLight,
			// so a guard does not see with the default 256 before the level is first drawn.
			Range = 256 * Scale.X;
			RefreshPolygon();
			return Scale;
		}

		public static LightSource CreateLight(LightType type, Vector2 position, LightSize size = LightSize.X128)
		{
			LightSource light = null;
			switch (type)
			{

				case LightType.Pie60:
					light = new LightSource("game/lights/light60") { Position = position };
					light.AddPolygon(90, 60);
					break;
				case LightType.Double:
					light = new LightSource("game/lights/doublelight60") { Position = position };
					light.AddPolygon(90, 60);
					light.AddPolygon(270, 60);
					break;

				case LightType.Triple:
					light = new LightSource("game/lights/triplelight30") { Position = position };
					light.AddPolygon(30, 30);
					light.AddPolygon(150, 30);
					light.AddPolygon(270, 30);
					break;

				case LightType.Half:
					light = new LightSource("game/lights/halflight") { Position = position };
					light.AddPolygon(90, 180);
					break;

				case LightType.Whole:
					// No position is set and no wedges are added, so ContainsPoint falls back to
					// the circle of radius Range.
					light = new LightSource("game/lights/light512");
					break;

				default:
					throw new ArgumentOutOfRangeException("type");
			}

			// SetSize runs after the wedges exist, so its RefreshPolygon rebuilds them at the
			// chosen size.
			light.SetSize(size);
			light.Type = type;

			// ModelUI.Instance and its LightManager must already exist before any light is
			// created.
			ModelUI.Instance.LightManager.LightSources.Add(light);
			return light;
		}
	}
}
