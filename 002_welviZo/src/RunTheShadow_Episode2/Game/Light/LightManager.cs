/*
 * Holds the level's static convex hulls and its light sources; CreateLight in LightSource adds
 * every light it builds to LightSources.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using welviZo;
using welviZo.Graphics;
using welviZo.Utils;

namespace RunTheShadow_Episode2.Game.Light
{
	public class LightManager
	{
		public List<StaticConvexHull> ConvexHulls = new List<StaticConvexHull>();
		public List<LightSource> LightSources = new List<LightSource>();

		public LightManager()
		{

		}
	}
}
