// Stand-in for the app store's billing (not rebuilt): prices from its own catalog.json, and
// purchases answered half a second of game time later, unpaid unless a test's own call set it to pay.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace Store
{
	public static class BillingStore
	{
		static bool pays;

		/// <summary>For tests only: makes the next purchases paid.</summary>
		public static void SetPaying(bool paying)
		{
			pays = paying;
		}

		public static string GetPrice(string productId)
		{
			string catalog = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Store", "catalog.json"));
			return JsonSerializer.Deserialize<Dictionary<string, string>>(catalog)[productId];
		}

		public static void Purchase(string productId, Action<string, bool> answer)
		{
			bool paid = pays;
			Engine.After(0.5f, () => answer(productId, paid));
		}
	}
}
