// Runs the game in this process as the example does, one start at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Json;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public static StringWriter log;

	public static string NewDevice()
	{
		return Directory.CreateTempSubdirectory("game").FullName;
	}

	static List<(FieldInfo field, object value)> first;

	/// <summary>
	/// A new start of the program on that device, in its culture (invariant by default): every
	/// static back to its first value, and every collection a static starts with empty again.
	/// </summary>
	public static void Start(string device, string culture = "")
	{
		CultureInfo.CurrentCulture = new CultureInfo(culture);
		first ??= typeof(Soldi).Assembly.GetTypes().Concat(typeof(Program).Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();
		foreach (var (field, value) in first)
			field.SetValue(null, value is ICollection ? Activator.CreateInstance(value.GetType()) : value);
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", device);
		Console.SetError(log = new StringWriter());
		Program.Start();
	}

	/// <summary>A start that logs in and reaches scene 1.</summary>
	public static void Login(string device, string culture = "")
	{
		Start(device, culture);
		Run("tap PlayfabManager logInToPLayfab", "wait 2");
	}

	public static string Run(params string[] commands)
	{
		var output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		foreach (string command in commands)
			Program.Command(command);
		Console.SetOut(console);
		return output.ToString();
	}

	public static T Get<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>The logged-in player's cloud save, as the game reads it.</summary>
	public static JsonObject Save()
	{
		JsonObject save = null;
		PlayFabClientAPI.GetUserData(new GetUserDataRequest(), r => save = SimpleJson.DeserializeObject<JsonObject>(DataManager.decomprimijsonString(r.Data["savegame"].Value)), null);
		return save;
	}

	/// <summary>Changes one value of the logged-in player's cloud save.</summary>
	public static void EditSave(string key, string value)
	{
		JsonObject save = Save();
		save[key] = value;
		var data = new Dictionary<string, string> { { "savegame", DataManager.comprimijsonString(SimpleJson.SerializeObject(save)) } };
		PlayFabClientAPI.UpdateUserData(new UpdateUserDataRequest { Data = data }, r => { }, null);
	}
}
