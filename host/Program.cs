// The start: does Unity's part and no more. It builds the boot objects and the title scene, then
// reads commands, one a line, from standard input until its end or "quit". An optional argument
// gives the preferences file (by default next to the program).
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		if (args.Length > 0)
			PlayerPrefs.path = args[0];
		Scenes.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#"))
				continue;
			Console.WriteLine("> " + line.Trim());
			if (w[0] == "quit")
				break;
			try
			{
				Run(w);
			}
			catch (Exception e)
			{
				Console.WriteLine("? " + e.Message);
			}
		}
		Engine.Quit();
	}

	static void Run(string[] w)
	{
		switch (w[0])
		{
			case "frames":
				Engine.Frames(int.Parse(w[1]));
				break;
			case "wait":
				Engine.Wait(float.Parse(w[1]));
				break;
			case "click":
				Engine.PostClick(float.Parse(w[1]), float.Parse(w[2]));
				Engine.Frame();
				break;
			case "touch":
				TouchPhase phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), w[1], true);
				Engine.PostTouch(phase, float.Parse(w[2]), float.Parse(w[3]), w.Length > 5 ? float.Parse(w[4]) : 0, w.Length > 5 ? float.Parse(w[5]) : 0);
				Engine.Frame();
				break;
			case "send":
				GameObject target = GameObject.Find(w[1]);
				if (target == null)
					throw new ArgumentException("no object " + w[1]);
				target.SendMessage(w[2], w.Length > 3 ? Argument(w[3]) : null);
				break;
			case "screen":
				Console.WriteLine("scene " + Application.loadedLevelName + ", time " + Time.time.ToString("0.00"));
				foreach (DrawCall d in Engine.Drawn)
					Console.WriteLine("  " + d);
				foreach (GameObject g in Engine.Objects)
				{
					TextMesh text = g.GetComponent<TextMesh>();
					if (text != null && g.activeInHierarchy && (g.renderer == null || g.renderer.enabled))
						Console.WriteLine("  TextMesh " + g.name + ": \"" + text.text + "\"");
				}
				break;
			case "prefs":
				foreach (string key in PlayerPrefs.Keys)
					Console.WriteLine("  " + key + " = " + (PlayerPrefs.GetString(key, null) ?? PlayerPrefs.GetInt(key).ToString()));
				break;
			default:
				throw new ArgumentException("unknown command " + w[0]);
		}
	}

	// A whole number, a decimal, "x,y,z" for a vector, else the word itself.
	static object Argument(string s)
	{
		int i;
		float f;
		if (int.TryParse(s, out i))
			return i;
		if (float.TryParse(s, out f))
			return f;
		string[] v = s.Split(',');
		if (v.Length == 3 && float.TryParse(v[0], out f))
			return new Vector3(float.Parse(v[0]), float.Parse(v[1]), float.Parse(v[2]));
		return s;
	}
}
