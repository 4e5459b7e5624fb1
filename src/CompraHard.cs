/*
 * Runs a shop panel for a hard currency. It shows the player's balance and three purchase packs,
 * fills in store prices once GlobalStoreManager reports its in-app list loaded, and starts
 * purchases behind a loading overlay. giveHard credits the balance for a product id. The balance
 * is the static HardNumero, shared by all instances and redrawn every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

#region AMMSettings
public class AMMSettings {
	public const string VERSION_NUMBER = "1.6";
}
#endregion

public class CompraHard : MonoBehaviour
{
#region attributi
	public int NumeroHardInApp1;
	public int NumeroHardInApp2;
	public int NumeroHardInApp3;

	public float PrezzoInApp1;
	public float PrezzoInApp2;
	public float PrezzoInApp3;

	public UILabel TestoInApp1;
	public UILabel TestoInApp2;
	public UILabel TestoInApp3;

	public UILabel TestoPrezzoInApp1;
	public UILabel TestoPrezzoInApp2;
	public UILabel TestoPrezzoInApp3;

	public UILabel testoBonusTotale;
	public UILabel NumeroHard;

	public static int HardNumero = 0;
#endregion

#region internalFunction
	// Use this for initialization
	void Start()
	{
		NumeroHard.text = "" + HardNumero;
		// Start overwrites any values set in the Inspector for pack sizes and prices.
		NumeroHardInApp1 = 20;
		NumeroHardInApp2 = 50;
		NumeroHardInApp3 = 120;


		PrezzoInApp1 = 0.99f;
		PrezzoInApp2 = 1.99f;
		PrezzoInApp3 = 3.99f;

		TestoInApp1.text = "" + NumeroHardInApp1;
		TestoInApp2.text = "" + NumeroHardInApp2;
		TestoInApp3.text = "" + NumeroHardInApp3;

		// The price labels stay blank until setProductPrice fills them with the store's own price
		// strings.
		TestoPrezzoInApp1.text = "";
		TestoPrezzoInApp2.text = "";
		TestoPrezzoInApp3.text = "";

		StartCoroutine(setProductPrice());
	}

	IEnumerator setProductPrice() {
		// Waits one frame per check, so the coroutine ends only after the store has loaded.
		while(!GlobalStoreManager.isInappLoaded) {
			yield return null;
		}
		TestoPrezzoInApp1.text = GlobalStoreManager.storePriceList["killerclick.gg1"];
		TestoPrezzoInApp2.text = GlobalStoreManager.storePriceList["killerclick.gg2"];
		TestoPrezzoInApp3.text = GlobalStoreManager.storePriceList["killerclick.gg3"];
	}

	// Update is called once per frame
	void Update()
	{
		NumeroHard.text = "" + HardNumero;
		testoBonusTotale.text = "x" + Soldi.MoltiplicatoreInApp;
	}
#endregion

#region internalFunctions for InApp
	public void CompraHardInApp1() {
		// The overlay added here is removed in giveHard.
		LoadingPanel.addLoading();
		GlobalStoreManager.purchase("killerclick.gg1");
	}
	
	public void CompraHardInApp2() {
		LoadingPanel.addLoading();
		GlobalStoreManager.purchase("killerclick.gg2");
	}
	
	public void CompraHardInApp3() {
		LoadingPanel.addLoading();
		GlobalStoreManager.purchase("killerclick.gg3");
	}

	public void giveHard(string productIdentifier) {
		LoadingPanel.removeLoading();

		// For example, a balance of 10 becomes 60 for killerclick.gg2. An unknown id adds nothing,
		// but the event is still logged and the game still saved.
		switch(productIdentifier){
		case "killerclick.gg1" :
			HardNumero += NumeroHardInApp1;
			break;
		case "killerclick.gg2" :
			HardNumero += NumeroHardInApp2;
			break;
		case "killerclick.gg3" :
			HardNumero += NumeroHardInApp3;
			break;
		}
		Dictionary<string,object> analyticsData = new Dictionary<string,object>();
		analyticsData.Add("", "");
		UnityEngine.Analytics.Analytics.CustomEvent("InApp", analyticsData);
		SaveGameManager.instance.SaveGame ();
		NumeroHard.text = "" + HardNumero;
	}
#endregion
}
