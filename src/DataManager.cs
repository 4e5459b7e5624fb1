/*
 * Loads the game's configuration tables after the PlayFab login and turns them into static lookup
 * dictionaries, one per row type declared above. DataManager.Start keeps the object across scenes
 * and starts loadData, which waits for the login, requests seven title-data keys through
 * PlayfabManager and then waits until parsedatabase has run. Each table arrives as Base64 text of
 * a zip archive. decomprimijsonString unpacks it, and the get*Data methods split each row into a
 * key/value map and copy the fields across. Once the three loaded flags are set, the save game is
 * loaded, and Update switches to scene 1 after the save game reports loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Heyzap;
using Ionic.Zip;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Json;
using UnityEngine;

/// <summary>
/// One row of the "atleti" table as filled by getAtletiData. Fields that method does not read, such
/// as CostoAtleta or the multipliers, keep their default values until other code sets them.
/// </summary>
public class AtletaData
{

    /// <summary>
    /// Replaced with a fresh dictionary on every parse and keyed by the row id as decimal text, so
    /// row id 3 is looked up as "3".
    /// </summary>
    public static Dictionary<string, AtletaData> objectList;
    public int _ID;
    public string nomeAtleta;
    public string iconaAtleta;
    public int GuadagnoBaseAtleta;
    public float PotenzaGuadagnoCosto;
    public int GuadagnoAtleta;
    public int LivelloAtleta;
    public float CoefficenteAtleta;
    public int CostoBaseAtleta;
    public int MoltiplicatoreAtleta;
    public float CostoAtleta;
    public float TempoInizialeAtleta;
    public float TempoCicloGuadagno;
    public int AtletaBonusPowerUp;
    public float AtletaBonusTrofeo;
    public int AtletaBonusTifosi;
    public int moltiplicatorePowerupattivato;
    public int bonusRiduzioneCosto;
    public int moltiplicatoreTifosi;
    public int moltiplicatoreTrofei;
    public float livellotrofeidasbloccare;
    public float bonusTempoSbloccato;

}
/// <summary>
/// One row of the "inapp" table, filled by getInAppData and shown by GestoreInApp.setInApp.
/// </summary>
public class InAppData
{

    public static Dictionary<string, InAppData> objectList;
    public int _ID;
    public string nomeInApp;
    public string testoInApp;
    public string iconaInApp;
    public int targetInApp;
    public int bonusInApp;
    public int costoInApp;
}


/// <summary>
/// One row of the "powerups" table as filled by getPowerUpData. CostoPowerUp and targhet are not
/// read there.
/// </summary>
public class PowerUpData
{

    public static Dictionary<string, PowerUpData> objectList;
    public int _ID;
    public string nomePowerUp;
    public string iconaPowerUp;
    public string TestoPowerUp;
    public string target;
    public int CifraCostoPowerUp;
    public double CostoPowerUp;
    public double PotenzaPowerUp;
    public int BonusPowerUp;
    public int BonusInvestitoriPowerUp;
    public float ModificatorePotenzaCosto;
    public int ModificatoreBonus;
    public int BonusPowerUpBase;
    public double PotenzaPowerUpBase;
    public string targhet;



}
/// <summary>
/// One row of the "testosoldi" table, read by getTestoSoldiData straight from the JSON object
/// rather than by splitting its text.
/// </summary>
public class TestoSoldiData
{
	
    public static Dictionary<string, TestoSoldiData> objectList;
    public int _ID;
    public int potenzaDivisione;
    public string nomeMisura;
}


/// <summary>
/// One row of the "bonustifosi" table. Several table keys differ from the field names, for example
/// CifraCostoTifosi comes from "cifracostobonustifosi".
/// </summary>
public class TifosiData
{
    public static Dictionary<string, TifosiData> objectList;
    public int _ID;
    public string iconaTifosi;
    public string nomeBonusTifosi;
    public string targetBonusTifosi;
    public string nomeGiocatoreBonus;
    public string tipologiaBonusTifosi;
    public int CifraCostoTifosi;
    public double PotenzaCostoBonusTifosi;
    public float modificatorePotenzaCostoBonusTifosi;
    public int CifraBonusFornitoTifosi;
    public int modificatoreCifraBonusFornitoTifosi;
    public int CifraBonusFornitoTifosiBase;
    public double PotenzaCostoBonusTifosiBase;
}


/// <summary>
/// One row of the "bonustrofei" table with five tiers, each holding a limit, a bonus and a time
/// bonus. Only tiers 3 to 5 also carry a DifferenzialeBonus value.
/// </summary>
public class TrofeiData
{
    public static Dictionary<string, TrofeiData> objectList;
    public int _ID;
    public string iconaTrofeo;
    public string testoTrofeo;
    public string testoBonusTrofeoMoltiplicatore;
    public string TestoTrofeoTempo;
    public string testoLimiteTrofeo;
    public string testoBonusTrofeo;
    public string targetTrofeo;
    public int limiteTrofeo1;
    public float BonusTrofeo1;
    public float BonusTrofeoTempo1;
    public int limiteTrofeo2;
    public float BonusTrofeo2;
    public float BonusTrofeoTempo2;
    public int limiteTrofeo3;
    public float BonusTrofeo3;
    public float BonusTrofeoTempo3;
    public int DifferenzialeBonus3;
    public int limiteTrofeo4;
    public float BonusTrofeo4;
    public float BonusTrofeoTempo4;
    public int DifferenzialeBonus4;
    public int limiteTrofeo5;
    public float BonusTrofeo5;
    public float BonusTrofeoTempo5;
    public int DifferenzialeBonus5;

}
/// <summary>
/// Holds the loading state that other scripts reach through the static Instance, which is set in
/// Start.
/// </summary>
public class DataManager : MonoBehaviour
{
	public UI2DSprite Loaderfiller;
	public static DataManager Instance;
	public PlayerData playerData;
	public bool isConfigLoaded;
	public bool isCalciatoriLoaded;
	public bool isUserInfoLoaded;
	public bool powerUpLoaded;
	/// <summary>
	/// Set once the scene change has been issued, so Update loads scene 1 only a single time even
	/// though its condition stays true.
	/// </summary>
	private bool allReadyCall;

	

	/// <summary>
	/// True only after parsedatabase has run, because that method sets all three flags together at
	/// its end. isUserInfoLoaded is not part of this check.
	/// </summary>
	public bool isDataLoaded{
		get { return isConfigLoaded && isCalciatoriLoaded && powerUpLoaded; }

			}

	 /// <summary>
	 /// Instance is assigned here rather than in Awake, so scripts that read DataManager.Instance
	 /// must not run before this Start. DontDestroyOnLoad keeps the parsed data available after the
	 /// switch to scene 1.
	 /// </summary>
	 void Start ()
	{

		Instance = this;
		DontDestroyOnLoad (gameObject);

		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", 0);
		// The tag matches the one GestoreAds uses when it shows the rewarded video, so an ad is
		// already being fetched while the data loads.
		HZIncentivizedAd.Fetch ("moltiplicatore_soldi");

		playerData = new PlayerData ();

		StartCoroutine (loadData ());
	}
	/// <summary>
	/// Polled every frame. The scene change needs both the parsed tables and SaveGameManager's own
	/// loaded flag.
	/// </summary>
	void Update(){
		if (isDataLoaded && !allReadyCall && SaveGameManager.instance.isSaveGameLoaded) {
			allReadyCall = true;
            
            Application.LoadLevel (1);
			

				}
				
						}
	/// <summary>
	/// Run as a coroutine so the waits below yield one frame at a time instead of blocking the main
	/// thread.
	/// </summary>
	IEnumerator loadData ()
	{
        while (!PlayfabManager.Instance.isLoggedIn)
            yield return null;

		Loaderfiller.fillAmount = Loaderfiller.fillAmount + 0.01f ;
        Loaderfiller.fillAmount = 0.35f;
		getDatabase ();


		// Account data is requested only when the player record has a non-empty email. The tables
		// are requested in either case.
		if (Instance.playerData.email != string.Empty) {
		Loaderfiller.fillAmount = 0.4f ;
		getUseAccountData ();
			
				}
		while (!isDataLoaded)
			yield return null;
		// Runs only after every table has been parsed, so the save game can look up the static
		// dictionaries.
		SaveGameManager.instance.LoadGame();
		
		
		}


	public void getUseAccountData ()
	{
		PlayfabManager.Instance.getUseAccountData ();
	}


	public void updatePlayerStats ()
	{
		
		
		
		PlayfabManager.Instance.savePlayerStats ();

	}

	
	/// <summary>
	/// Builds the list of title-data keys to fetch in one request. The string passed with the list
	/// is the name of parsedatabase below, which receives the resulting key-to-text dictionary.
	/// </summary>
	public void getDatabase ()
	{
            
       
		
		List<string> tableNameList = new List<string> ();
		tableNameList.Add ("atleti");
		tableNameList.Add ("bonustifosi");
		tableNameList.Add ("bonustrofei");
		tableNameList.Add ("bonustrofei_def");
		tableNameList.Add ("inapp");
		tableNameList.Add ("powerups");
		tableNameList.Add ("testosoldi");
		
		PlayfabManager.Instance.loadTitleDatas (tableNameList, "parsedatabase");

		



        }

	/// <summary>
	/// Parses the six tables it reads, in a fixed order, from the fetched dictionary. If any table
	/// is missing or malformed, the call throws before the flags are set, isDataLoaded stays false
	/// and neither the save game load nor the scene change happens.
	/// </summary>
	public void parsedatabase (Dictionary<string, string> dict)
	{
        


		getAtletiData (dict);
		getPowerUpData (dict);
        getTrofeiData (dict);
		getInAppData(dict);
		getTestoSoldiData (dict);
		getTifosiData (dict);
		
		isCalciatoriLoaded = true;
		isConfigLoaded = true;
		powerUpLoaded = true;
	}
	
	

	
	
	
	
	/// <summary>
	/// Rebuilds AtletaData.objectList from the "atleti" entry. The row parsing expects each row's
	/// text to be a flat object in which every key and every value is a quoted string with no
	/// commas or colons inside it.
	/// </summary>
	public void getAtletiData (Dictionary<string, string> dict)
	{
		
		
		JsonArray jsonResult = PlayFab.SimpleJson.DeserializeObject<JsonArray> (decomprimijsonString (dict ["atleti"]));
		AtletaData.objectList = new Dictionary<string, AtletaData>();
		for (int i = 0; i < jsonResult.Count; i++) {
			string baseString = jsonResult [i].ToString ();
			

			Debug.Log (baseString);


			// Drops the first and last characters, meaning the surrounding braces of the row
			// object.
			baseString = baseString.Substring (1, baseString.Length - 2);
		
			string[] tokens = baseString.Split (new char[]{ ',' });

			Dictionary<string, string> tokenDict = new Dictionary<string, string> ();

		// Worked example: the row text {"id":"3","nomeatleta":"X"} becomes the tokens "id":"3" and
		// "nomeatleta":"X". Each token splits at the colon, and trimming one character from each
		// end leaves id and 3, then nomeatleta and X.
		for (int j = 0; j < tokens.Length; j++) {
				string token = tokens [j];

				string[] property = token.Split (new char[]{ ':' });

				property [0] = property [0].Substring (1, property [0].Length - 2);
				property [1] = property [1].Substring (1, property [1].Length - 2);

				// Dictionary.Add throws if the same key appears twice in one row.
				tokenDict.Add (property [0], property [1]);

		}
			AtletaData data = new AtletaData();
			// A key missing from the row throws KeyNotFoundException, and text that is not an
			// integer makes int.Parse throw FormatException. Either one aborts the whole parse.
			data._ID = int.Parse (tokenDict ["id"]);
			data.nomeAtleta = tokenDict ["nomeatleta"];
			data.iconaAtleta = tokenDict ["iconaatleta"];
			// Decimal values are read with the invariant culture, as the table writes "1.5" with a
			// point whatever the device locale.
			data.GuadagnoBaseAtleta = int.Parse (tokenDict ["guadagnobaseatleta"]);
			data.GuadagnoAtleta = int.Parse (tokenDict ["guadagnoatleta"]);
			data.PotenzaGuadagnoCosto = float.Parse (tokenDict ["potenzaguadagnocosto"], CultureInfo.InvariantCulture);
			data.LivelloAtleta = int.Parse (tokenDict ["livelloatleta"]);
			data.CoefficenteAtleta = float.Parse  (tokenDict ["coefficenteatleta"], CultureInfo.InvariantCulture);
			data.CostoBaseAtleta = int.Parse (tokenDict ["costobaseatleta"]);
			data.MoltiplicatoreAtleta = int.Parse (tokenDict ["moltiplicatoreatleta"]);
			data.TempoInizialeAtleta = float.Parse (tokenDict ["tempoinizialeatleta"], CultureInfo.InvariantCulture);
			data.AtletaBonusPowerUp = int.Parse (tokenDict ["atletabonuspowerup"]);
			data.AtletaBonusTrofeo= float.Parse (tokenDict ["atletabonustrofeo"], CultureInfo.InvariantCulture);
			data.AtletaBonusTifosi = int.Parse (tokenDict ["atletabonustifosi"]);

			// The indexer is used instead of Add, so a later row with the same id replaces an
			// earlier one without an error.
			AtletaData.objectList [data._ID.ToString ()] = data;
			
		}
		
		
	}


    /// <summary>
    /// Rebuilds PowerUpData.objectList from the "powerups" entry, splitting each row in the same
    /// way as getAtletiData.
    /// </summary>
    public void getPowerUpData(Dictionary<string, string> dict)
	{


        
		JsonArray jsonResult = PlayFab.SimpleJson.DeserializeObject<JsonArray>(decomprimijsonString(dict["powerups"]));
		PowerUpData.objectList = new Dictionary<string, PowerUpData>();
		for (int i = 0; i < jsonResult.Count; i++)
		{
			string baseString = jsonResult[i].ToString();
			
	


			Debug.Log(baseString);


			baseString = baseString.Substring(1, baseString.Length - 2);

			string[] tokens = baseString.Split(new char[] { ',' });

			Dictionary<string, string> tokenDict = new Dictionary<string, string>();

			for (int j = 0; j < tokens.Length; j++)
			{
				string token = tokens[j];

				string[] property = token.Split(new char[] { ':' });

				property[0] = property[0].Substring(1, property[0].Length - 2);
				property[1] = property[1].Substring(1, property[1].Length - 2);

				tokenDict.Add(property[0], property[1]);

			}

			PowerUpData data = new PowerUpData();
			data._ID = int.Parse(tokenDict["id"]);
			data.nomePowerUp = tokenDict["nomepowerup"];
			data.iconaPowerUp = tokenDict["iconapowerup"];
			data.TestoPowerUp = tokenDict["testopowerup"];
			data.target = tokenDict["target"];
			data.CifraCostoPowerUp = int.Parse(tokenDict["cifracostopowerup"]);
			data.PotenzaPowerUp = double.Parse(tokenDict["potenzapowerup"], CultureInfo.InvariantCulture);
			data.BonusPowerUp= int.Parse(tokenDict["bonuspowerup"]);
			data.BonusInvestitoriPowerUp = int.Parse(tokenDict["bonusinvestitoripowerup"]);
			data.ModificatoreBonus = int.Parse(tokenDict["modificatorebonus"]);
			data.ModificatorePotenzaCosto = float.Parse(tokenDict["modificatorepotenzacosto"], CultureInfo.InvariantCulture);
			data.BonusPowerUpBase = int.Parse(tokenDict["bonuspowerupbase"]);
			data.PotenzaPowerUpBase = double.Parse(tokenDict["potenzapowerupbase"], CultureInfo.InvariantCulture);




			PowerUpData.objectList[data._ID.ToString()] = data;

		}

	}
	



	/// <summary>
	/// Rebuilds TrofeiData.objectList from the "bonustrofei" entry, splitting each row in the same
	/// way as getAtletiData and reading all five tiers.
	/// </summary>
	public void getTrofeiData (Dictionary<string, string> dict)
	{
		
		
		JsonArray jsonResult = PlayFab.SimpleJson.DeserializeObject<JsonArray> (decomprimijsonString (dict ["bonustrofei"]));
		TrofeiData.objectList = new Dictionary<string, TrofeiData>();
		for (int i = 0; i < jsonResult.Count; i++) {
			string baseString = jsonResult [i].ToString ();
		
			Debug.Log (baseString);


			baseString = baseString.Substring (1, baseString.Length - 2);
		
			string[] tokens = baseString.Split (new char[]{ ',' });

			Dictionary<string, string> tokenDict = new Dictionary<string, string> ();

			for (int j = 0; j < tokens.Length; j++) {
				string token = tokens [j];

				string[] property = token.Split (new char[]{ ':' });

				property [0] = property [0].Substring (1, property [0].Length - 2);
				property [1] = property [1].Substring (1, property [1].Length - 2);

				tokenDict.Add (property [0], property [1]);

			}

			TrofeiData data = new TrofeiData();
			data._ID = int.Parse (tokenDict ["id"]);
			data.iconaTrofeo = tokenDict ["iconatrofeo"];
			data.targetTrofeo =(tokenDict ["targettrofeo"]);
			data.limiteTrofeo1 = int.Parse (tokenDict ["limitetrofeo1"]);
			data.BonusTrofeo1 = float.Parse (tokenDict ["bonustrofeo1"], CultureInfo.InvariantCulture);
			data.BonusTrofeoTempo1 = float.Parse(tokenDict ["bonustrofeotempo1"], CultureInfo.InvariantCulture);
			data.limiteTrofeo2 = int.Parse (tokenDict ["limitetrofeo2"]);
			data.BonusTrofeo2 = float.Parse (tokenDict ["bonustrofeo2"], CultureInfo.InvariantCulture);
			data.BonusTrofeoTempo2 = float.Parse(tokenDict ["bonustrofeotempo2"], CultureInfo.InvariantCulture);
			data.limiteTrofeo3 = int.Parse (tokenDict ["limitetrofeo3"]);
			data.BonusTrofeo3 = float.Parse (tokenDict ["bonustrofeo3"], CultureInfo.InvariantCulture);
			data.BonusTrofeoTempo3 = float.Parse(tokenDict ["bonustrofeotempo3"], CultureInfo.InvariantCulture);
			data.DifferenzialeBonus3 = int.Parse (tokenDict ["differenzialebonus3"]);
			data.limiteTrofeo4 = int.Parse (tokenDict ["limitetrofeo4"]);
			data.BonusTrofeo4 = float.Parse (tokenDict ["bonustrofeo4"], CultureInfo.InvariantCulture);
			data.BonusTrofeoTempo4 = float.Parse (tokenDict ["bonustrofeotempo4"], CultureInfo.InvariantCulture);
			data.DifferenzialeBonus4 = int.Parse (tokenDict ["differenzialebonus4"]);
			data.limiteTrofeo5 = int.Parse (tokenDict ["limitetrofeo5"]);
			data.BonusTrofeo5 = float.Parse (tokenDict ["bonustrofeo5"], CultureInfo.InvariantCulture);
			data.BonusTrofeoTempo5 = float.Parse(tokenDict ["bonustrofeotempo5"], CultureInfo.InvariantCulture);
			data.DifferenzialeBonus5 = int.Parse (tokenDict ["differenzialebonus5"]);
			data.testoBonusTrofeo= (tokenDict ["testobonustrofeo"]);
			data.testoLimiteTrofeo =(tokenDict ["testolimitetrofeo"]);
			data.testoTrofeo =(tokenDict ["testotrofeo"]);
			data.TestoTrofeoTempo =(tokenDict ["testotrofeotempo"]);
			// The table key orders its words differently from the field name, so the key must stay
			// spelled exactly as written here.
			data.testoBonusTrofeoMoltiplicatore =(tokenDict ["testotrofeobonusmoltiplicatore"]);



			TrofeiData.objectList [data._ID.ToString ()] = data;

			
		}
		
		
	}


	/// <summary>
	/// Rebuilds InAppData.objectList from the "inapp" entry. targetInApp, bonusInApp and costoInApp
	/// must be integer text.
	/// </summary>
	public void getInAppData (Dictionary<string, string> dict)
	{
		
		
		JsonArray jsonResult = PlayFab.SimpleJson.DeserializeObject<JsonArray> (decomprimijsonString (dict ["inapp"]));
		InAppData.objectList = new Dictionary<string, InAppData>();
		for (int i = 0; i < jsonResult.Count; i++) {
			string baseString = jsonResult [i].ToString ();
		
			Debug.Log (baseString);


			baseString = baseString.Substring (1, baseString.Length - 2);
		
			string[] tokens = baseString.Split (new char[]{ ',' });

			Dictionary<string, string> tokenDict = new Dictionary<string, string> ();

			for (int j = 0; j < tokens.Length; j++) {
				string token = tokens [j];

				string[] property = token.Split (new char[]{ ':' });

				property [0] = property [0].Substring (1, property [0].Length - 2);
				property [1] = property [1].Substring (1, property [1].Length - 2);

				tokenDict.Add (property [0], property [1]);

			}

			InAppData data = new InAppData();
			data._ID = int.Parse (tokenDict ["id"]);
			data.nomeInApp = tokenDict ["nomeinapp"];
			data.testoInApp= (tokenDict ["testoinapp"]);
			data.iconaInApp = tokenDict ["iconainapp"];
			data.targetInApp = int.Parse (tokenDict ["targetinapp"]);
			data.bonusInApp= int.Parse (tokenDict ["bonusinapp"]);
			data.costoInApp = int.Parse (tokenDict ["costoinapp"]);

			




           
			
			InAppData.objectList [data._ID.ToString ()] = data;

			
		}
		
		
	}

	
	/// <summary>
	/// Rebuilds TifosiData.objectList from the "bonustifosi" entry, splitting each row in the same
	/// way as getAtletiData.
	/// </summary>
	public void getTifosiData (Dictionary<string, string> dict)
	{
		
		
		JsonArray jsonResult = PlayFab.SimpleJson.DeserializeObject<JsonArray> (decomprimijsonString (dict ["bonustifosi"]));
		TifosiData.objectList = new Dictionary<string, TifosiData>();
		for (int i = 0; i < jsonResult.Count; i++) {
			string baseString = jsonResult [i].ToString ();
		
			Debug.Log (baseString);


			baseString = baseString.Substring (1, baseString.Length - 2);
		
			string[] tokens = baseString.Split (new char[]{ ',' });

			Dictionary<string, string> tokenDict = new Dictionary<string, string> ();

			for (int j = 0; j < tokens.Length; j++) {
				string token = tokens [j];

				string[] property = token.Split (new char[]{ ':' });

				property [0] = property [0].Substring (1, property [0].Length - 2);
				property [1] = property [1].Substring (1, property [1].Length - 2);

				tokenDict.Add (property [0], property [1]);

			}
			TifosiData data = new TifosiData();
			data._ID = int.Parse (tokenDict ["id"]);
			data.iconaTifosi = tokenDict ["iconatifosi"];
			data.nomeBonusTifosi = tokenDict ["nomebonustifosi"];
			data.targetBonusTifosi =(tokenDict ["targetbonustifosi"]);
			data.tipologiaBonusTifosi=(tokenDict ["tipologiabonustifosi"]);
			data.CifraCostoTifosi = int.Parse(tokenDict ["cifracostobonustifosi"]);
			data.PotenzaCostoBonusTifosi = double.Parse(tokenDict ["potenzacostobonustifosi"], CultureInfo.InvariantCulture);
			data.modificatorePotenzaCostoBonusTifosi = float.Parse(tokenDict ["modificatorepotenzacostotifosi"], CultureInfo.InvariantCulture);
			data.CifraBonusFornitoTifosi = int.Parse(tokenDict ["cifrabonusfornitotifosi"]);
			data.modificatoreCifraBonusFornitoTifosi = int.Parse(tokenDict ["modificatorecifrabonusfornitotifosi"]);
			data.nomeGiocatoreBonus = tokenDict ["nomegiocatorebonus"];
			data.CifraBonusFornitoTifosiBase = int.Parse(tokenDict ["cifrabonusfornitotifosibase"]);
			data.PotenzaCostoBonusTifosiBase = double.Parse(tokenDict ["potenzacostobonustifosibase"], CultureInfo.InvariantCulture);




			TifosiData.objectList [data._ID.ToString ()] = data;

			
		}
		
		
	}
	
	
	/// <summary>
	/// Rebuilds TestoSoldiData.objectList from the "testosoldi" entry, reading each element as a
	/// JsonObject instead of splitting its text.
	/// </summary>
	public void getTestoSoldiData (Dictionary<string, string> dict)
	{
		
		
		JsonArray jsonResult = PlayFab.SimpleJson.DeserializeObject<JsonArray> (decomprimijsonString (dict ["testosoldi"]));
		TestoSoldiData.objectList = new Dictionary<string, TestoSoldiData>();
		for (int i = 0; i < jsonResult.Count; i++) {
			JsonObject jsonTestoSoldi = jsonResult [i] as JsonObject;
			TestoSoldiData data = new TestoSoldiData();
			// The as string casts give null when a value is not a JSON string, for example an
			// unquoted number, and int.Parse then throws on the null.
			data._ID = int.Parse (jsonTestoSoldi ["id"] as string);
			data.nomeMisura = jsonTestoSoldi ["nomemisura"] as string;
			data.potenzaDivisione = int.Parse (jsonTestoSoldi ["potenzadivisione"] as string);

		
			TestoSoldiData.objectList [data._ID.ToString ()] = data;

			
		}
		
		
	}
	
	
	/// <summary>
	/// Builds the translation table for the current language from the "Localization" entry and
	/// hands it to LocalizedString. Each row maps its "tag" value to the text in the column named
	/// after the language.
	/// </summary>
	public void parseLocalization (Dictionary<string, string> dict)
	{
		string language = LocalizedString.getLanguage ();

		string field;
		string value;
		Hashtable Translation = new Hashtable ();
		Translation.Clear ();
		JsonArray jsonResult = PlayFab.Json.JsonWrapper.DeserializeObject<JsonArray> (decomprimijsonString (dict ["Localization"]));
		for (int i = 0; i < jsonResult.Count; i++) {
			field = (jsonResult [i] as JsonObject) ["tag"] as string;
			value = (jsonResult [i] as JsonObject) [language] as string;
			// Rows with no tag, an empty tag or no text for this language are skipped, so those
			// tags get no translation.
			if ((field != null && value != null && field != string.Empty)) {
				// When a tag appears more than once, the first row wins and later rows are
				// ignored.
				if (!Translation.ContainsKey (field)) {
					Translation.Add (field, value);
				}
                
				
			} 



		}
		LocalizedString.setTextTable (Translation);
		
	}
	
	
	
	
	
	/// <summary>
	/// Inverse of decomprimijsonString: zips the UTF-8 bytes of the text as one entry named
	/// "replay" and returns the archive as Base64.
	/// </summary>
	public static string comprimijsonString (string baseString)
	{
		MemoryStream output = new MemoryStream ();
		using (ZipOutputStream zip = new ZipOutputStream (output))
		{
			zip.PutNextEntry ("replay");
			byte[] buffer = System.Text.Encoding.UTF8.GetBytes (baseString);
			zip.Write (buffer, 0, buffer.Length);
		}
		
		// Read only after the using block has disposed the zip stream, since the archive is
		// complete only once that stream is finished. MemoryStream.ToArray still works after the
		// stream has been closed.
		byte[] zipbuffer = output.ToArray ();
		string str = System.Convert.ToBase64String (zipbuffer);
	
		Debug.Log (" STRING ");
		Debug.Log (str);
		
		
		output.Close ();
		
		return str;
		
		
	}
	
	/// <summary>
	/// Decodes Base64 text into a zip archive and returns the contents of its entries as text. An
	/// archive with no entries returns the empty string.
	/// </summary>
	public static string decomprimijsonString (string baseString)
	{
		string jsonString = string.Empty;
		
		byte[] zipbuffer = System.Convert.FromBase64String (baseString);
		
		
		MemoryStream input = new MemoryStream (zipbuffer);
		
		using (ZipFile zip = ZipFile.Read (input))
		{
			// jsonString is overwritten on each pass, so with several entries only the last one is
			// returned.
			foreach (ZipEntry e in zip)
			{

				using (MemoryStream output = new MemoryStream ())
				{

					e.Extract (output);
					
					// Extract leaves the position at the end of the written data, so it is rewound
					// before ReadToEnd, which would otherwise return nothing.
					output.Position = 0;
					
					StreamReader reader = new StreamReader (output);
					
					jsonString = reader.ReadToEnd ();
					
				}
			}
		}

		Debug.Log ("DECODED STRING ");
		Debug.Log (jsonString);

		return jsonString;
		
		
	}
}
