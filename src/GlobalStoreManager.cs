using UnityEngine;
using System.Collections.Generic;
using Store;

/// <summary>
/// The game's wrapper of the app store: loads the prices of the gg packs and buys them.
/// </summary>
public class GlobalStoreManager : MonoBehaviour {

	public static bool isInappLoaded = false;
	public static Dictionary<string, string> storePriceList = new Dictionary<string, string>();

	// Use this for initialization
	void Start () {
		foreach (string id in new string[] {"killerclick.gg1", "killerclick.gg2", "killerclick.gg3"})
			storePriceList[id] = BillingStore.GetPrice(id);
		isInappLoaded = true;
	}

	/// <summary>
	/// A paid pack is given through CompraHard.giveHard, which also removes the loading panel; an
	/// unpaid answer only removes the panel.
	/// </summary>
	public static void purchase(string productId)
	{
		BillingStore.Purchase(productId, (id, paid) => {
			if (paid)
				FindObjectOfType<CompraHard>().giveHard(id);
			else
				LoadingPanel.removeLoading();
		});
	}
}
