using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ProjectAttack.Abstracts;

namespace RunTheShadow_Episode2.Game.Managers
{
	public class SteeringManager
	{
		public BaseEnemy Owner;
		public Vector2 Target;
		public Dictionary<BehaviourType, float> Behaviours = new Dictionary<BehaviourType, float>();

		public SteeringManager(BaseEnemy owner)
		{
			Owner = owner;
		}

		/// <summary>
		/// Calling again for a type replaces its force rather than adding to it.
		/// </summary>
		public void AddBehaviour(BehaviourType type, float force)
		{
			if (!Behaviours.ContainsKey(type))
				Behaviours.Add(type, force);
			else
				Behaviours[type] = force;
		}

		public void RemoveBehaviour(BehaviourType type)
		{
			if (Behaviours.ContainsKey(type))
			{
				Behaviours.Remove(type);
			}
		}

		public void Update(GameTime gameTime)
		{
			if (Behaviours.ContainsKey(BehaviourType.LookForTarget))
			{
				Owner.Rotation = LookForTarget();
			}
			if (Behaviours.ContainsKey(BehaviourType.LookAround))
			{
				LookAround(gameTime);
			}

			if (Behaviours.ContainsKey(BehaviourType.FollowPath))
			{
				// When both FollowPath and Pursuit are present, Pursuit is applied last and
				// overwrites the velocity.
				Owner.Velocity = FollowPath() * Behaviours[BehaviourType.FollowPath] * (float)gameTime.ElapsedGameTime.TotalSeconds;
			}

			if (Behaviours.ContainsKey(BehaviourType.Pursuit))
			{
				Owner.Velocity = Pursue() * Behaviours[BehaviourType.Pursuit] * (float)gameTime.ElapsedGameTime.TotalSeconds;
			}
		}

		public Vector2 Seek(Vector2 targetPos)
		{
			Vector2 desiredVelocity = targetPos - Owner.Position; //vector between the unit and its target
			// If the owner is already on the target the difference is zero and Normalize yields
			// NaN.
			desiredVelocity.Normalize();
			desiredVelocity *= (Owner.Speed); //we multiply to get its max speed
			return (desiredVelocity - Owner.Body.LinearVelocity); //we return the force that should be applied towards the target
		}

		public Vector2 Pursue()
		{
			// Lead time is distance over own speed: 100 units away at speed 5 predicts 20 s of
			// player motion ahead.
			float lookAheadTime = (ModelUI.Instance.Player.Position - Owner.Position).Length() / Owner.Speed;
			var computeFuturePos = ModelUI.Instance.Player.Position + lookAheadTime * ModelUI.Instance.Player.Body.LinearVelocity;

			return Seek(computeFuturePos);
		}

		public float LookForTarget()
		{
			var toTarget = Target - Owner.Position;
			// Subtracting 90 degrees aligns the sprite whose forward is down the Y axis; a target
			// right of the owner gives -90 degrees.
			return (float)(Math.Atan2(toTarget.Y, toTarget.X) - MathHelper.ToRadians(90));
		}

		Vector2 FollowPath()
		{
			// Within 10 units of a waypoint the path advances to the next one.
			float distance = 10; //we round it up so it passesthrough lookt ahead waypoint it will go to the next waypoint (considering there is)
			if (!Owner.Path.IsLast() || Owner.Path.Looped)
			{
				if (Owner.Path.Waypoints.Count > 0 && Owner.Path.Next < Owner.Path.Waypoints.Count)//this aint to collide with empty list
				{
					if ((Owner.Position - Owner.Path.NextWaypoint()).Length() < distance)
					{
						Owner.Path.AdvanceToNext();//we only goes here if we are close enough to waypoint
					}
					if (!Owner.Path.IsLast() || Owner.Path.Looped)//this is for not entering here again if there is not more waypoints someone could say
						return Seek(Owner.Path.NextWaypoint());//says how much force need to be applied to reach the target
					else
						return Vector2.Zero; //keep last waypoint and look at him
				}
			}
			return Vector2.Zero;
		}

		public void LookAround(GameTime gameTime)
		{
			// The LookAround force is treated as degrees per second: 30 over a 0.5 s frame turns
			// 15 degrees.
			Owner.Rotation += MathHelper.ToRadians(((float)gameTime.ElapsedGameTime.TotalSeconds * Behaviours[BehaviourType.LookAround]));
		}

		/// <summary>
		/// Bit-flag values, though SteeringManager keys a dictionary with them and never combines
		/// them.
		/// </summary>
		public enum BehaviourType
		{
			None = 0,
			All = 0x7fffffff,

			Flee = 1 << 0,
			Arrive = 1 << 1,
			Wander = 1 << 2,
			Cohesion = 1 << 3,
			Separation = 1 << 4,
			Allignment = 1 << 5,
			ObstacleAvoidance = 1 << 6,
			WallAvoidance = 1 << 7,
			FollowPath = 1 << 8,
			Pursuit = 1 << 9,
			Interpose = 1 << 10,
			Hide = 1 << 11,
			Flock = 1 << 12,
			LookForTarget = 1 << 13,
			LookAround = 1 << 14,
			OffsetPursuit = 1 << 15,
			Cat17 = 1 << 16,
			Cat18 = 1 << 17,
			Cat19 = 1 << 18,
			Cat20 = 1 << 19,
			Cat21 = 1 << 20,
			Cat22 = 1 << 21,
			Cat23 = 1 << 22,
			Cat24 = 1 << 23,
			Cat25 = 1 << 24,
			Cat26 = 1 << 25,
			Cat27 = 1 << 26,
			Cat28 = 1 << 27,
			Cat29 = 1 << 28,
			Cat30 = 1 << 29,
			Cat31 = 1 << 30,
		}
	}
}
