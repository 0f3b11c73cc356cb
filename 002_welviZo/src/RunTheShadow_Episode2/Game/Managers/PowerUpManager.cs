/*
 * Defines the purchasable power-ups and a manager that holds one instance of each and looks them
 * up by Id. The JsonIgnore marks leave only Count, Unlocked and Used of each power-up for
 * Json.NET. Saved data therefore carries progress, while names and costs come from the
 * initializers below.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace RunTheShadow_Episode2.Game.Managers
{
	public class PowerUp
	{
		[JsonIgnore]
		public bool CanConsume;
		[JsonIgnore]
		public int Cost;
		public int Count;
		[JsonIgnore]
		public bool Countable;
		[JsonIgnore]
		public string Id;
		[JsonIgnore]
		public string Name;
		public bool Unlocked;
		public bool Used;

		/// <summary>
		/// Compares only Id; because it is an overload and not an override of object.Equals, List
		/// and Dictionary lookups do not use it.
		/// </summary>
		public bool Equals(PowerUp powerUp)
		{
			return powerUp.Id.Equals(Id);
		}
	}


	public class PowerUpManager
	{
		[JsonIgnore]
		public PowerUp CurrentPowerUp;
		[JsonIgnore]
		public List<PowerUp> PowerUps;

		public PowerUp AudioTrap = new PowerUp
		{
			Id = "AudioTrap",
			Name = "Audio Trap",
			Cost = 100,
			Count = 1,
			CanConsume = true,
			Countable = true
		};

		public PowerUp ExchangeStars = new PowerUp
		{
			Id = "Exchange",
			Name = "Exchange",
			Cost = 100,
			CanConsume = true
		};

		public PowerUp ExtraLevels = new PowerUp
		{
			Id = "ExtraLevels",
			Name = "FULL GAME",
			Cost = 10000
		};

		public PowerUp FlashBomb = new PowerUp
		{
			Id = "FlashBomb",
			Name = "Flash Bomb",
			Cost = 200,
			Count = 1,
			CanConsume = true,
			Countable = true
		};

		public PowerUp LongerPath = new PowerUp
		{
			Id = "LongerPath",
			Name = "Longer",
			Cost = 2000
		};

		public PowerUp ResetStars = new PowerUp
		{
			Id = "ResetStars",
			Name = "Reset",
			Cost = 500,
			CanConsume = true
		};

		public PowerUp Unvisible = new PowerUp
		{
			Id = "Unvisible",
			Name = "Unvisible",
			Cost = 300,
			Count = 1,
			CanConsume = true,
			Countable = true
		};

		public PowerUpManager()
		{
			// The list holds the same objects as the fields, so a change made through either is
			// seen by both.
			PowerUps = new List<PowerUp>(new[]
				{
					AudioTrap,
					Unvisible,
					FlashBomb,
					ExtraLevels,
					LongerPath,
					ResetStars,
					ExchangeStars
				});
		}

		public void SetCurrentPowerUp(string id)
		{
			CurrentPowerUp = GetPowerUp(id);
		}
		public PowerUp GetPowerUp(string id)
		{
			// Returns null for an unknown id, and SetCurrentPowerUp then clears CurrentPowerUp;
			// ExchangeStars answers to the id Exchange.
			return PowerUps.FirstOrDefault(s => s.Id == id);
		}
	}
}
