// Runs the game as Unity would, in fixed frames of 0.1 s of game time, driven by commands on
// standard input, one a line, each followed by one frame:
//   tap OBJECT METHOD   SendMessage, as a button does
//   wait SECONDS        runs that many seconds of frames
//   show OBJECT         prints that object's subtree
//   quit                (or the end of input) stops
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null && Command(line))
		{
		}
	}

	/// <summary>Registers the scenes, loads scene 0 and shows its first frame.</summary>
	public static void Start()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>Runs one command and the frame after it; false on quit.</summary>
	public static bool Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		if (verb == "quit")
			return false;
		GameObject target = words.Length > 1 ? Find(words[1]) : null;
		if (verb == "wait" && words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
		{
			for (int i = 0; i < Math.Round(seconds * 10); i++)
				Engine.Frame();
		}
		else if ((verb == "tap" && words.Length == 3) || (verb == "show" && words.Length == 2))
		{
			if (target == null)
				Console.WriteLine("unknown object " + words[1]);
			else if (verb == "show")
				Show(target, "");
			else if (!target.SendMessage(words[2]))
				Console.WriteLine("unknown method " + words[2] + " on " + words[1]);
		}
		else if (verb != "")
			Console.WriteLine("unknown command " + line);
		Engine.Frame();
		return true;
	}

	static GameObject Find(string name)
	{
		return GameObject.Find(name) ?? Engine.live.Find(g => g.name == name);
	}

	/// <summary>One line per object: hidden state, a label's text, sprites, fill and sound.</summary>
	public static void Show(GameObject go, string indent)
	{
		Vector3 scale = go.transform.localScale;
		string line = indent + go.name + (!go.activeSelf || scale.x * scale.y * scale.z == 0 ? " [hidden]" : "");
		if (go.GetComponent<UILabel>() != null)
			line += " \"" + go.GetComponent<UILabel>().text + "\"";
		if (go.GetComponent<UIButton>() != null)
			line += " sprite=" + go.GetComponent<UIButton>().normalSprite2D?.name;
		if (go.GetComponent<UI2DSprite>() != null)
			line += " sprite=" + go.GetComponent<UI2DSprite>().sprite2D?.name + " fill=" + go.GetComponent<UI2DSprite>().fillAmount.ToString("0.##", CultureInfo.InvariantCulture);
		if (go.GetComponent<AudioSource>() != null)
			line += go.GetComponent<AudioSource>().isPlaying ? " playing" : " stopped";
		Console.WriteLine(line);
		for (int i = 0; i < go.transform.childCount; i++)
			Show(go.transform.GetChild(i).gameObject, indent + "  ");
	}
}
