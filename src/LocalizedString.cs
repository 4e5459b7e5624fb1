/*
 * Holds one static table of translated strings keyed by tag. GetText loads it on first use from
 * the LocalizationString JSON resource, taking each entry's value for the language from
 * getLanguage, and returns the key itself when no translation exists. LoadLanguage is a second
 * loader that reads a key=value text resource instead. Both loaders return early once the table
 * exists, so whichever of them or setTextTable fills it first wins.
 */
using UnityEngine;
using System;
using System.Collections;
using PlayFab.Json;


using System.IO;


public class LocalizedString {
	
	
	private static Hashtable textTable;
	public static bool isLoaded = false;
	
	public static bool LoadLanguage()
	{
		
		
		if(textTable != null) return true;

			SystemLanguage language = Application.systemLanguage;
			string systemLang = "en";
			switch(language)
			{
			case SystemLanguage.Italian:
				systemLang = "it";
				break;
			case SystemLanguage.English:
				systemLang = "en";
				break;
			
			case SystemLanguage.French:
				systemLang = "fr";
				break;
			
			case SystemLanguage.German:
				systemLang = "de";
				break;
			
			case SystemLanguage.Spanish:
				systemLang = "es";
				break;
			case SystemLanguage.Portuguese:
				systemLang = "pt";
				break;
			default:
				systemLang = "en";
				break;
			}
		

		const string resourceSetName = "String/LocalizableString";
		// A language's position in this array plus one is the field index after a line is split on
		// '='. For example, "de" gives 4, so its value is the fifth field.
		string[] langVers = new string[] {"it","en","fr","de","es","fr","pt","es-latam"};

		
	
		
		TextAsset textFil = Resources.Load(resourceSetName, typeof(TextAsset)) as TextAsset;
		
		if(textFil == null) 
		{
			Debug.Log(resourceSetName + " file not found.");
			return false;
		}

		
	
		
		if(textTable == null)
		{
			textTable = new Hashtable();		
		}
		
		
		
		
		
		textTable.Clear();
		
		int language_ID = 1;
		foreach(string it in langVers)
		{
			if(it == systemLang)
			{
				
					Debug.Log ("TROVATA LINGUA " + language_ID);
				break;
			}
			
			language_ID++;
		}
		
		StringReader sr = new StringReader(textFil.text);
			
		
			while(true)
			{
				
				string line = sr.ReadLine();
				
				if (line == null)
				{
					break;
				}
				
				// Lines without '=' are skipped. A line with exactly one '=' gives the same value
				// for every language.
				string[] wordAndText = line.Split('=');
				
				if (wordAndText.Length < 2)
				{					
					continue;
				}
				
				if(wordAndText.Length == 2)
				{
					string key = wordAndText[0].Trim(new char[] {' ', '\"'} );
					string val = wordAndText[1].Trim(new char[] {' ', '\"'} );
					
					//** Replace "\n" with '\n'
					val = val.Replace("\\n", "\n");
					
					if (key != null && val != null && key != string.Empty)
					{
						// Duplicate keys keep the first value read.
						if (!textTable.ContainsKey(key))		
							textTable.Add(key, val);
					}
				}
				else
				{
					string key = wordAndText[0].Trim(new char[] {' ', '\"'} ); 
					// An empty field for the chosen language falls back to the third field, which
					// the array above places at "en".
					string val = wordAndText[language_ID].Trim(new char[] {' ', '\"'} );
					
					if(val == string.Empty)
						val = wordAndText[2].Trim(new char[] {' ', '\"'} );
					
					//*** Replace "\n" with '\n'
					val = val.Replace("\\n", "\n");
					
					if (key != null && val != null && key != string.Empty)
					{
						if (!textTable.ContainsKey(key))		
							textTable.Add(key, val);
					}
				}
			}
			
			sr.Close();
			
		return true;
	}
	

	public static string GetText(string key)
	{
		// Returns at once after the first load, so every later call is just a hash lookup. A
		// missing key comes back unchanged.
		LoadLanguageFromJson();
		if(textTable != null)
		{
			if(textTable.ContainsKey(key))
			{
				return (string)textTable[key];
			}
			else
			{
				return key;
			}		
		}
		else
		{			
			textTable = new Hashtable();
			return key;
		}
	}
	
	
	public static string getLanguage()
	{
		SystemLanguage language = Application.systemLanguage;
		string systemLang = "en";
		
		switch(language)
		{
		case SystemLanguage.Italian:
			systemLang = "it";
			break;
		case SystemLanguage.English:
			systemLang = "en";
			break;
		
		case SystemLanguage.French:
			systemLang = "fr";
			break;
		
		case SystemLanguage.German:
			systemLang = "de";
			break;
		
		case SystemLanguage.Spanish:
			systemLang = "es";
			break;
		
		case SystemLanguage.Portuguese:
			systemLang = "pt";
			break;
		default:
			systemLang = "en";
			break;
			
		}
		
		// The switch result is overwritten here, so every system language yields "en".
		systemLang = "en";
		
		Debug.Log("Attenzione Lap e semprte in "+systemLang);
		return systemLang;
	}
	
	/// <summary>
	/// A table set here is never replaced by either loader, since both return early when the table
	/// is non-null.
	/// </summary>
	public static void setTextTable(Hashtable t){
		textTable = t;
	}
	
	public static bool LoadLanguageFromJson()
	{
		if(textTable != null) return true;
		
		TextAsset textFile = Resources.Load("LocalizationString", typeof(TextAsset)) as TextAsset;
		
		JsonObject rootObject = PlayFab.Json.JsonWrapper.DeserializeObject<JsonObject>(textFile.text);
		// Expects a root object whose Localization array holds objects with a tag field and one
		// field per language code. Entries missing either the tag or the language field are
		// skipped.
		JsonArray localizationArray = PlayFab.Json.JsonWrapper.DeserializeObject<JsonArray>(rootObject["Localization"].ToString());
		
		string lang = getLanguage();
		
		textTable = new Hashtable();
		
		textTable.Clear();
		
		for(int i =0; i < localizationArray.Count; i++)
		{	
			string key = (localizationArray[i] as JsonObject)["tag"] as string;
			string val = (localizationArray[i] as JsonObject)[lang] as string;	
		
			if (val != null && key != null && key != string.Empty)
			{
				if (!textTable.ContainsKey(key))		
					textTable.Add(key, val);
			}
		}
		
		return true;
	}
}
