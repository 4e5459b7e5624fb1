/*
 * Saves and restores the game's static state as one compressed JSON string stored under the
 * PlayFab player data key savegame. LoadGame requests that key, and parseLoadGame copies each
 * value back into static fields and into the objectList entries of PowerUpData, TifosiData,
 * AtletaData and TrofeiData; SaveGame walks the same fields to build the JSON, so every key name
 * must match in both methods. Once a load succeeds or the result is "new", SaveGame reschedules
 * itself every 30 seconds for as long as this object lives.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Globalization;

public class SaveGameManager : MonoBehaviour {

	/// <summary>
	/// Set in Start and null until then; the object survives scene loads, so the save loop goes on
	/// across scenes.
	/// </summary>
	public static SaveGameManager instance =null;
	/// <summary>
	/// Becomes true after a successful load or after the first save on a "new" result; stays false
	/// for any other failed load.
	/// </summary>
	public bool isSaveGameLoaded = false;
	/// <summary>
	/// Time of the previous save as read back by parseLoadGame; it is local time from DateTime.Now.
	/// </summary>
	public static DateTime dataultimoaccesso;

	public UIButton btnSalva;
	public Sprite btnSalvaSprite;
	public Sprite btnSalvaAttivo;


	// Use this for initialization
	void Start () 
	{
		DontDestroyOnLoad(gameObject);
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void LoadGame()
	{
		List<string> listavar = new List<string>();
		
		listavar.Add("savegame");
		// The result arrives later in parseLoadGame; nothing here waits for it.
		PlayfabManager.Instance.loadPlayerData(listavar, parseLoadGame);
	}
	
	public void parseLoadGame(bool loaded, string results) {
		// Any other failure, neither loaded nor "new", changes nothing: the flag stays false and
		// no save loop starts.
		if (loaded) {
			
			// The stored string is compressed, so it is decompressed before deserializing,
			// reversing the last steps of SaveGame.
			PlayFab.Json.JsonObject jsonResult = PlayFab.SimpleJson.DeserializeObject<PlayFab.Json.JsonObject>(DataManager.decomprimijsonString(results));
			
			// Decimal values are parsed with the invariant culture to match SaveGame, so 1234.5
			// reads back as 1234.5 and not as 12345 on a device whose culture uses a comma as
			// decimal separator.
			Soldi.soldi = double.Parse(jsonResult["soldi"].ToString(), CultureInfo.InvariantCulture);
			Soldi.soldiguadagnatisessione = double.Parse(jsonResult["soldisessione"].ToString(), CultureInfo.InvariantCulture);
			Soldi.soldiguadagnatiTot = double.Parse(jsonResult["soldiguadagnatitot"].ToString(), CultureInfo.InvariantCulture);
			CompraHard.HardNumero = int.Parse(jsonResult["numerohard"].ToString());
			Soldi.MoltiplicatoreInApp = int.Parse(jsonResult["moltiplicatoreinapp"].ToString());
			Soldi.numeroTifosiAttivato = double.Parse(jsonResult["numerotifosiattivato"].ToString(), CultureInfo.InvariantCulture);
			TifosiHandler.NumeroTifosi = double.Parse(jsonResult["numerotifosidaattivare"].ToString(), CultureInfo.InvariantCulture);
			Soldi.numeroBonusTifosi = int.Parse(jsonResult["numerobonustifosi"].ToString());
			Soldi.MoltiplicatoreTeam = int.Parse(jsonResult["moltiplicatoreteam"].ToString());
			// bool.Parse accepts the True or False text that concatenation produces in SaveGame.
			GestoreAds.KaboomScaricato = bool.Parse(jsonResult["kaboomscaricato"].ToString());
			Soldi.MoltiplicatoreAltreApp = int.Parse(jsonResult["moltiplicatorealtreapp"].ToString());
			GestioneTutorial.PrimoAccesso = bool.Parse(jsonResult["primoaccesso"].ToString());
			// Parsed with the invariant culture, as SaveGame writes it, so a change of device
			// language between two starts still reads the save.
			dataultimoaccesso = DateTime.Parse(jsonResult["dataultimoaccesso"].ToString(), CultureInfo.InvariantCulture);
			Soldi.guadagnoSec = double.Parse(jsonResult["guadagnosec"].ToString(), CultureInfo.InvariantCulture);


			// Here and in the next three arrays, each entry's id looks up an existing objectList
			// item whose fields are then overwritten; items the save does not list keep their
			// current values.
			PlayFab.Json.JsonArray powerup = jsonResult["powerUp"] as PlayFab.Json.JsonArray;
			for(int i = 0; i < powerup.Count; i++){
				PlayFab.Json.JsonObject powerupitem = powerup[i] as PlayFab.Json.JsonObject;
				PowerUpData.objectList[ powerupitem["pwid"].ToString() ].BonusPowerUp = int.Parse(powerupitem["moltiplicatorepowerupdasbloccare"].ToString());
				PowerUpData.objectList[ powerupitem["pwid"].ToString() ].PotenzaPowerUp = double.Parse(powerupitem["potenzapowerup"].ToString(), CultureInfo.InvariantCulture);
			}
				



			PlayFab.Json.JsonArray tifosi = jsonResult["bonusTifosi"] as PlayFab.Json.JsonArray;
			for(int i = 0; i < tifosi.Count; i++){
				PlayFab.Json.JsonObject tifositem = tifosi[i] as PlayFab.Json.JsonObject;
				TifosiData.objectList[ tifositem["tsid"].ToString() ].CifraBonusFornitoTifosi = int.Parse(tifositem["bonustifosidasbloccare"].ToString());
				TifosiData.objectList[ tifositem["tsid"].ToString() ].PotenzaCostoBonusTifosi = double.Parse(tifositem["potenzacostobonustifosi"].ToString(), CultureInfo.InvariantCulture);
			}


			PlayFab.Json.JsonArray atleta = jsonResult["atleti"] as PlayFab.Json.JsonArray;
			for(int i = 0; i < atleta.Count; i++){
				PlayFab.Json.JsonObject atletaitem = atleta[i] as PlayFab.Json.JsonObject;
				AtletaData.objectList[ atletaitem["atid"].ToString() ].LivelloAtleta = int.Parse(atletaitem["livelloatleta"].ToString());
				AtletaData.objectList[ atletaitem["atid"].ToString() ].AtletaBonusPowerUp = int.Parse(atletaitem["moltiplicatorepowerupattivato"].ToString());
				AtletaData.objectList[ atletaitem["atid"].ToString() ].bonusRiduzioneCosto = int.Parse(atletaitem["bonusriduzionecosto"].ToString());
				AtletaData.objectList[ atletaitem["atid"].ToString() ].AtletaBonusTifosi = int.Parse(atletaitem["moltiplicatoretifosi"].ToString());
				AtletaData.objectList[ atletaitem["atid"].ToString() ].AtletaBonusTrofeo = float.Parse(atletaitem["molteplicatoretrofei"].ToString(), CultureInfo.InvariantCulture);
				AtletaData.objectList[ atletaitem["atid"].ToString() ].livellotrofeidasbloccare = float.Parse(atletaitem["livellotrofeidasbloccare"].ToString(), CultureInfo.InvariantCulture);
				AtletaData.objectList[ atletaitem["atid"].ToString() ].bonusTempoSbloccato = float.Parse(atletaitem["bonustemposbloccato"].ToString(), CultureInfo.InvariantCulture);
			}


			PlayFab.Json.JsonArray trofeo = jsonResult["trofei"] as PlayFab.Json.JsonArray;
			for(int i = 0; i < trofeo.Count; i++){
				PlayFab.Json.JsonObject trofeoitem = trofeo[i] as PlayFab.Json.JsonObject;
				TrofeiData.objectList[ trofeoitem["trid"].ToString() ].limiteTrofeo3 = int.Parse(trofeoitem["limitetrofeo3"].ToString());
				TrofeiData.objectList[ trofeoitem["trid"].ToString() ].limiteTrofeo4 = int.Parse(trofeoitem["limitetrofeo4"].ToString());
				TrofeiData.objectList[ trofeoitem["trid"].ToString() ].limiteTrofeo5 = int.Parse(trofeoitem["limitetrofeo5"].ToString());
			}


			isSaveGameLoaded = true;

			// Starts the save loop ten seconds after loading; each SaveGame then queues the next.
			Invoke ("SaveGame", 10);

		} else if (results == "new") {
			
			// On "new", the current in-memory state is written at once as the first save, which
			// also starts the 30-second loop.
			SaveGame();
			isSaveGameLoaded = true;
		}
	}
	public void SaveGame()
	{
		
		
		Dictionary<string, object> jsonsave = new Dictionary<string, object>();
		// Decimal numbers and the date are formatted with the invariant culture, which
		// parseLoadGame reads back whatever the device culture is then.
		jsonsave ["soldi"] = Soldi.soldi.ToString(CultureInfo.InvariantCulture);
		jsonsave ["soldisessione"] = Soldi.soldiguadagnatisessione.ToString(CultureInfo.InvariantCulture);
		jsonsave ["soldiguadagnatitot"] = Soldi.soldiguadagnatiTot.ToString(CultureInfo.InvariantCulture);
		// Integers and booleans become text by string concatenation; booleans come out as True or
		// False.
		jsonsave ["numerohard"] = "" + CompraHard.HardNumero;
		jsonsave ["moltiplicatoreinapp"] = "" + Soldi.MoltiplicatoreInApp;
		jsonsave ["numerotifosiattivato"] = Soldi.numeroTifosiAttivato.ToString(CultureInfo.InvariantCulture);
		jsonsave ["numerotifosidaattivare"] = TifosiHandler.NumeroTifosi.ToString(CultureInfo.InvariantCulture);
		jsonsave ["numerobonustifosi"] = "" + Soldi.numeroBonusTifosi;
		jsonsave ["moltiplicatoreteam"] = "" + Soldi.MoltiplicatoreTeam;
		jsonsave ["kaboomscaricato"] = "" + GestoreAds.KaboomScaricato;
		jsonsave ["moltiplicatorealtreapp"] = "" + Soldi.MoltiplicatoreAltreApp;
		jsonsave ["primoaccesso"] = "" + GestioneTutorial.PrimoAccesso;
		// Stamps the save time; parseLoadGame stores it in dataultimoaccesso on the next load.
		jsonsave ["dataultimoaccesso"] = DateTime.Now.ToString(CultureInfo.InvariantCulture);
		jsonsave ["guadagnosec"] = Soldi.guadagnoSec.ToString(CultureInfo.InvariantCulture);





		// Each item becomes one dictionary with its _ID under pwid; parseLoadGame uses that id to
		// find the item again, so the id key names must stay as they are.
		List<object> powerUpArray = new List<object>();
		foreach(PowerUpData po in PowerUpData.objectList.Values)
		{
			Dictionary<string, object> jsonpowerup = new Dictionary<string, object>();
			jsonpowerup.Add ("pwid", "" + po._ID);
			jsonpowerup.Add ("moltiplicatorepowerupdasbloccare", "" + po.BonusPowerUp);
			jsonpowerup.Add ("potenzapowerup", po.PotenzaPowerUp.ToString(CultureInfo.InvariantCulture));
			powerUpArray.Add(jsonpowerup);
		}
		jsonsave["powerUp"] = powerUpArray;



		List<object> tifosiBonusArray = new List<object>();
		foreach(TifosiData ts in TifosiData.objectList.Values)
		{
			Dictionary<string, object> jsontifosiBonus = new Dictionary<string, object>();
			jsontifosiBonus.Add ("tsid", "" + ts._ID);
			jsontifosiBonus.Add ("bonustifosidasbloccare", "" + ts.CifraBonusFornitoTifosi);
			jsontifosiBonus.Add ("potenzacostobonustifosi", ts.PotenzaCostoBonusTifosi.ToString(CultureInfo.InvariantCulture));
			tifosiBonusArray.Add(jsontifosiBonus);
		}
		jsonsave["bonusTifosi"] = tifosiBonusArray;


		// Key spellings such as molteplicatoretrofei are read back verbatim by parseLoadGame, so
		// changing one side alone breaks loading of that field.
		List<object> atletiArray = new List<object>();
		foreach(AtletaData at in AtletaData.objectList.Values)
		{
			Dictionary<string, object> jsonatleti = new Dictionary<string, object>();
			jsonatleti.Add ("atid", "" + at._ID);
			jsonatleti.Add ("livelloatleta", "" + at.LivelloAtleta);
			jsonatleti.Add ("moltiplicatorepowerupattivato", "" + at.AtletaBonusPowerUp);
			jsonatleti.Add ("bonusriduzionecosto", "" + at.bonusRiduzioneCosto);
			jsonatleti.Add ("moltiplicatoretifosi", "" + at.AtletaBonusTifosi);
			jsonatleti.Add ("molteplicatoretrofei", at.AtletaBonusTrofeo.ToString(CultureInfo.InvariantCulture));
			jsonatleti.Add ("livellotrofeidasbloccare", at.livellotrofeidasbloccare.ToString(CultureInfo.InvariantCulture));
			jsonatleti.Add ("bonustemposbloccato", at.bonusTempoSbloccato.ToString(CultureInfo.InvariantCulture));
			atletiArray.Add(jsonatleti);
		}
		jsonsave["atleti"] = atletiArray;



		List<object> trofeiArray = new List<object>();
		foreach(TrofeiData tr in TrofeiData.objectList.Values)
		{
			Dictionary<string, object> jsontrofei = new Dictionary<string, object>();
			jsontrofei.Add ("trid", "" + tr._ID);
			jsontrofei.Add ("limitetrofeo3", "" + tr.limiteTrofeo3);
			jsontrofei.Add ("limitetrofeo4", "" + tr.limiteTrofeo4);
			jsontrofei.Add ("limitetrofeo5", "" + tr.limiteTrofeo5);
			trofeiArray.Add(jsontrofei);
		}
		jsonsave["trofei"] = trofeiArray;



		string jsonString = PlayFab.SimpleJson.SerializeObject(jsonsave);
		// The full uncompressed JSON is written to the log on each save.
		Debug.Log(jsonString);

		jsonString = DataManager.comprimijsonString(jsonString);
		Dictionary<string, string> data = new Dictionary<string, string>();
		data.Add("savegame", jsonString);
		// Stored under the same savegame key that LoadGame requests.
		PlayfabManager.Instance.savePlayerData(data);

		// CancelInvoke drops every pending Invoke on this component before the next save is
		// queued, so repeated calls do not pile up; after a load at 0 s, saves run at 10, 40, 70 s
		// and so on, and a manual call moves the next save 30 s later.
		CancelInvoke();
		Invoke ("SaveGame", 30);
	}
}
