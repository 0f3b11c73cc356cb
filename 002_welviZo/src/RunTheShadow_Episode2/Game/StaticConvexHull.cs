/*
 * Registers a polygon with the light manager and draws the shadow it casts from a light.
 * DrawShadows marks edges whose normal points away from the light, finds that run of edges, and
 * extrudes each vertex in it 9000 units from the light into a triangle strip.
 * InitializeStaticMembers must run first, because it creates the shared effect.
 */
using System;
using FarseerPhysics.Common;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using welviZo;
using welviZo.Graphics;
using RunTheShadow_Episode2.Game.Light;

namespace RunTheShadow_Episode2.Game
{
	public class StaticConvexHull : GraphicNode
	{
		private static BasicEffect drawingEffect;

		private bool[] backFacing;

		public Vertices Vertices = new Vertices();

		private int primitiveCount;

		public VertexPositionColor[] shadowVertices;

		public StaticConvexHull(string name, Vertices vert) : base(name)
		{
			Vertices = vert;
		    ModelUI.Instance.LightManager.ConvexHulls.Add(this);
			LoadContent(Director.ContentManager);
		}

		public override void LoadContent(ContentManager contentManager)
		{
			// Vertices must be final before this, because backFacing holds one flag per edge of
			// the closed polygon.
			int count = Vertices.Count;
			primitiveCount = count;
			backFacing = new bool[count];
			base.LoadContent(contentManager);
		}

		public static void InitializeStaticMembers(GraphicsDevice device)
		{
			drawingEffect = new BasicEffect(device)
			{
				TextureEnabled = false,
				VertexColorEnabled = true,
				LightingEnabled = false
			};
			PresentationParameters pp = device.PresentationParameters;
			// Maps x 0..width and y 0..height with y pointing down, so vertex positions are in
			// pixels.
			Matrix projection = Matrix.CreateOrthographicOffCenter(0f, pp.BackBufferWidth, pp.BackBufferHeight, 0f, 1f, 50f);
			Matrix view = Matrix.CreateLookAt(new Vector3(0f, 0f, 5f), new Vector3(0f, 0f, 0f), new Vector3(0f, 1f, 0f));
			drawingEffect.World = Matrix.Identity;
			drawingEffect.Projection = projection;
			drawingEffect.View = view;
		}

		public void DrawShadows(LightSource lightSource)
		{
			for (int i = 0; i < primitiveCount; i++)
			{
				Vector2 currentVertex = new Vector2(Vertices[i].X, Vertices[i].Y) + Position - Offset;
				int nextIndex = (i + 1) % primitiveCount;
				Vector2 nextVertex = new Vector2(Vertices[nextIndex].X, Vertices[nextIndex].Y) + Position - Offset;
				Vector2 middleVertex = (currentVertex + nextVertex) / 2;
				Vector2 LightDir = lightSource.Position - middleVertex;
				// This is the edge direction turned 90 degrees; a non-positive dot product with
				// the direction to the light marks the edge back-facing.
				Vector2 edgeDir = new Vector2
				{
					X = -(nextVertex.Y - currentVertex.Y),
					Y = +(nextVertex.X - currentVertex.X)
				};
				if (Vector2.Dot(edgeDir, LightDir) > 0)
					backFacing[i] = false;
				else
					backFacing[i] = true;
			}
			int firstIndex = 0;
			int lastIndex = 0;
			// firstIndex ends at the vertex where the back-facing run begins, and lastIndex at the
			// vertex where it ends.
			for (int i = 0; i < primitiveCount; i++)
			{
				int nextIndex = (i + 1) % primitiveCount;
				if (backFacing[i] && !backFacing[nextIndex])
					lastIndex = nextIndex;
				if (!backFacing[i] && backFacing[nextIndex])
					firstIndex = nextIndex;
			}
			int shadowVertexCount;
			// Counts the vertices from firstIndex to lastIndex, wrapping; with 4 vertices, first 3
			// and last 1 give 4+1-3+1 = 3 (vertices 3, 0, 1). If no edge changes facing, both
			// indices stay 0 and every vertex is used plus the first again.
			if (lastIndex > firstIndex)
				shadowVertexCount = lastIndex - firstIndex + 1;
			else
				shadowVertexCount = primitiveCount + 1 - firstIndex + lastIndex;
			this.shadowVertices = new VertexPositionColor[shadowVertexCount * 2];
			int currentIndex = firstIndex;
			for (int i = 0; i != shadowVertexCount * 2; i += 2)
			{
				Vector3 v1 = (new Vector3(Vertices[currentIndex].X, Vertices[currentIndex].Y, 0) + new Vector3(Position - Offset, 0));
				this.shadowVertices[i] = new VertexPositionColor();
				this.shadowVertices[i].Color = Color.Transparent;
				this.shadowVertices[i].Position = v1;
				this.shadowVertices[i + 1] = new VertexPositionColor();
				this.shadowVertices[i + 1].Color = Color.Transparent;
				Vector3 v0 = v1 - new Vector3(lightSource.Position, 0);
				v0.Normalize();
				// The second vertex of each pair lies 9000 units from the light, on the line
				// through the hull vertex.
				this.shadowVertices[i + 1].Position = new Vector3(lightSource.Position, 0) + (v0 * 9000);
				currentIndex = (currentIndex + 1) % primitiveCount;
			}

			drawingEffect.CurrentTechnique.Passes[0].Apply();
			// A strip of 2n vertices forms 2n - 2 triangles.
			Director.GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleStrip, this.shadowVertices, 0, (shadowVertexCount * 2)-2);
		}
	}
}
