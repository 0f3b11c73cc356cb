/*
 * Keeps obstacles and laser gates as child nodes. After the children update each frame, every
 * laser gate checks every obstacle.
 */
using System.Collections.Generic;
using System.Linq;
using welviZo.SceneSystem;

namespace RunTheShadow_Episode2.Game.Managers
{
	public class ObstacleManager : Node
	{
		public List<Obstacle> Obstacles
		{
			// Builds a new filtered list from Children on every read, so a caller gets a snapshot.
			get { return Children.Where(s => s is Obstacle).Cast<Obstacle>().ToList(); }
		}

		public List<LaserGate> LaserGates
		{
			get { return Children.Where(s => s is LaserGate).Cast<LaserGate>().ToList(); }
		}

		public ObstacleManager()
			: base("ObstacleManager")
		{

		}

		public override void Update(Microsoft.Xna.Framework.GameTime gameTime)
		{
			base.Update(gameTime);
			// Calls CheckFitObstacle once per gate and obstacle pair each frame, so 3 gates and 4
			// obstacles give 12 calls.
			foreach (LaserGate laserGate in LaserGates)
			{
				foreach (Obstacle obstacle in Obstacles)
				{
					laserGate.CheckFitObstacle(obstacle);
				}
			}

		}

		public void AddObstacle(Obstacle obstacle)
		{
			AddChild(obstacle);
		}

		public void AddLaser(LaserGate laser)
		{
			AddChild(laser);
		}
	}
}
