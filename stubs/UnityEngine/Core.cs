// Stand-in for the Unity engine (not rebuilt): values, time, chance, PlayerPrefs kept in a file,
// Resources read from the build output, the application, the log, audio and analytics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	static class CodePages
	{
		// DotNetZip needs IBM437, which Mono has built in and .NET registers through this provider.
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void Register()
		{
			System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public static class Mathf
	{
		public static float Pow(float f, float p)
		{
			return (float)Math.Pow(f, p);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>
		/// Never exactly 1 here, since NextDouble excludes it, while Unity's value can return 1.
		/// </summary>
		public static float value { get { return (float)random.NextDouble(); } }

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public enum SystemLanguage { English, French, German, Italian, Portuguese, Spanish }

	public static class Application
	{
		/// <summary>
		/// Always English here, where Unity gives the device's language.
		/// </summary>
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }

		/// <summary>The device's data folder: GAME_DATA_DIR, or gamedata/ in the working folder.</summary>
		public static string persistentDataPath
		{
			get { return Directory.CreateDirectory(Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? "gamedata").FullName; }
		}

		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void OpenURL(string url)
		{
			// Only logs the address, where Unity opens it.
			Debug.Log("OpenURL " + url);
		}
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			get
			{
				string file = Path.Combine(Application.persistentDataPath, "device-id");
				if (!File.Exists(file))
					File.WriteAllText(file, Guid.NewGuid().ToString("N"));
				return File.ReadAllText(file);
			}
		}
	}

	public static class PlayerPrefs
	{
		static string file { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Dictionary<string, int> Read()
		{
			return File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(file)) : new Dictionary<string, int>();
		}

		public static int GetInt(string key)
		{
			return Read().TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			// Each SetInt writes the file at once, while Unity keeps changes in memory until Save
			// or quit.
			File.WriteAllText(file, JsonSerializer.Serialize(prefs));
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class Sprite : Object
	{
	}

	public static class Resources
	{
		/// <summary>A file under the build output's Resources/, any extension; null when absent.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file == null)
				return null;
			if (systemTypeInstance == typeof(Sprite))
				return new Sprite { name = Path.GetFileName(path) };
			return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	/// <summary>Each sound is a blank clip of half a second.</summary>
	public class AudioSource : Component
	{
		public bool loop;
		double end = -1;

		public bool isPlaying { get { return Engine.time < end || (loop && end >= 0); } }

		public void Play()
		{
			end = Engine.time + 0.5;
		}

		public void Stop()
		{
			end = -1;
		}
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static List<string> events = new List<string>();

		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			events.Add(customEventName);
			Debug.Log("Analytics " + customEventName);
		}
	}
}
