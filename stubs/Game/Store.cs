// Stand-in for the app store's in-app billing (no store here): it lists the products it is
// asked for and answers every purchase "not bought". Only a test's own call may set Paid.
using System;
using System.Collections.Generic;

namespace Stubs
{
	public static class Store
	{
		/// <summary>What a purchase answers; false unless a test sets it.</summary>
		public static bool Paid;

		/// <summary>Every product a purchase was asked for, in order.</summary>
		public static readonly List<string> Purchases = new List<string>();

		public static bool Connected { get; private set; }

		public static void Connect()
		{
			Connected = true;
		}

		public static void Purchase(string productId, Action<bool> result)
		{
			Purchases.Add(productId);
			Console.WriteLine("Store: " + productId + (Paid ? " bought" : " not bought"));
			result(Paid);
		}
	}

	/// <summary>Stand-in for the ad banner: it keeps whether a banner is shown and prints each change.</summary>
	public static class AdBanner
	{
		public static bool Shown { get; private set; }

		public static void Show()
		{
			if (!Shown)
				Console.WriteLine("AdBanner: shown");
			Shown = true;
		}

		public static void Hide()
		{
			if (Shown)
				Console.WriteLine("AdBanner: hidden");
			Shown = false;
		}
	}
}
