/*
 * One level's layout with defaults: background "level1", player start (200,200), an empty exit
 * polygon, and empty lists of enemies, laser gates, obstacles, star positions and static light
 * polygons.
 */
using System.Collections.Generic;
using FarseerPhysics.Common;
using Microsoft.Xna.Framework;

namespace RunTheShadow_Episode2.Game
{
    public class LevelData
    {
        public string Background = "level1";

        public List<EnemyData> EnemyDatas = new List<EnemyData>();

        public List<LaserData> LaserGates = new List<LaserData>();

        public List<ObstacleData> Obstacles = new List<ObstacleData>();

        public Vector2 PlayerPosition = new Vector2(200f, 200f);
        public Vertices Exit = new Vertices();

        public List<Vector2> StarPositions = new List<Vector2>();

        public List<Vertices> StaticLightVertices = new List<Vertices>();

    }
}
