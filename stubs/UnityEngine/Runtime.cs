// Stand-in for the Unity engine's runtime services (UnityEngine.dll): time, the screen, touch
// input, the application and its scene loads, the console, collision pairs, coroutine waits and
// the player preferences, kept in one file.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float _seconds;

		public WaitForSeconds(float seconds)
		{
			_seconds = seconds;
		}
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	// A frame is 1/30 s of unscaled time.
	public static class Time
	{
		public static float timeScale = 1.0f;
		public static int frameCount;

		public static float time { get { return (float)Engine._time; } }
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	// The touches that the host posted for this frame.
	public static class Input
	{
		internal static List<Touch> _touches = new List<Touch>();

		public static int touchCount { get { return _touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return _touches[index];
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static int loadedLevel;

		public static bool isLoadingLevel { get { return Engine._pendingLevel != null; } }

		// The scene changes at the end of the frame.
		public static void LoadLevel(string name)
		{
			Engine._pendingLevel = name;
		}

		// Nothing is opened: the address is printed.
		public static void OpenURL(string url)
		{
			Console.WriteLine("[Application] OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	// Keeps the pairs of colliders told to ignore each other.
	public static class Physics
	{
		internal static readonly HashSet<KeyValuePair<Collider, Collider>> _ignored = new HashSet<KeyValuePair<Collider, Collider>>();

		public static void IgnoreCollision(Collider a, Collider b)
		{
			_ignored.Add(new KeyValuePair<Collider, Collider>(a, b));
			_ignored.Add(new KeyValuePair<Collider, Collider>(b, a));
		}

		public static bool GetIgnoreCollision(Collider a, Collider b)
		{
			return _ignored.Contains(new KeyValuePair<Collider, Collider>(a, b));
		}
	}

	// Ints and strings kept in one file, read at first use and written by Save.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> _values;

		// The file; by default next to the program.
		public static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, object> Values
		{
			get
			{
				if (_values == null)
				{
					_values = new Dictionary<string, object>();
					if (File.Exists(path))
						foreach (string line in File.ReadAllLines(path))
						{
							string[] f = line.Split('\t');
							if (f.Length == 3)
								_values[Uri.UnescapeDataString(f[1])] = f[0] == "int" ? (object)int.Parse(f[2]) : Uri.UnescapeDataString(f[2]);
						}
				}
				return _values;
			}
		}

		internal static void Forget()
		{
			_values = null;
		}

		public static IEnumerable<string> Keys { get { return new SortedSet<string>(Values.Keys, StringComparer.Ordinal); } }

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static string GetString(string key)
		{
			return GetString(key, "");
		}

		public static string GetString(string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (string key in Keys)
			{
				object v = Values[key];
				lines.Add((v is int ? "int" : "string") + "\t" + Uri.EscapeDataString(key) + "\t" + (v is int ? v.ToString() : Uri.EscapeDataString((string)v)));
			}
			File.WriteAllLines(path, lines);
		}
	}
}
