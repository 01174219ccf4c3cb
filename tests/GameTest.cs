// Base of the tests: each test starts from a fresh engine, its own preferences file and the game's
// statics as at program start (the engine is static, so tests run one at a time).
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "game-tests-prefs-" + Guid.NewGuid() + ".txt");

	protected GameTest()
	{
		Engine.Reset();
		Engine.SceneBuilder = null;
		PlayerPrefs.path = PrefsFile;
		OpenFeint.OpenFeint.Calls.Clear();
		SetStatic(typeof(Menu), "_justBooted", true);
		SetStatic(typeof(Menu), "_paused", false);
		SetStatic(typeof(Menu), "_timeScaleBackup", 0.0f);
		SetStatic(typeof(LoadingManager), "_initialLoaded", false);
		SetStatic(typeof(ObjectCounterManager), "counters", null);
		SetStatic(typeof(LevelManager), "_isLITEVersion", false);
		foreach (Type t in new Type[] { typeof(LevelManager), typeof(HUDManager), typeof(BoundsManager), typeof(Marquee), typeof(Textures) })
			SetStatic(t, "_instance", null);
	}

	public void Dispose()
	{
		File.Delete(PrefsFile);
	}

	// Starts the game as the host does: boot objects, then the title scene.
	protected static void StartGame()
	{
		Scenes.Start();
	}

	// Starts the game again with what the last run saved, as a later start.
	protected static void Restart()
	{
		Engine.Quit();
		Engine.Reset();
		SetStatic(typeof(Menu), "_justBooted", true);
		Scenes.Start();
	}

	// What the action printed, sounds and the stand-ins' calls included.
	protected static string Printed(Action action)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	// A later start: the first start only shows the splash page, the next shows the level browser.
	protected static void LaterStart()
	{
		StartGame();
		Engine.Frame();
		Restart();
		Engine.Frame();
	}

	protected static void Click(float x, float y)
	{
		Engine.PostClick(x, y);
		Engine.Frame();
	}

	// Clicks the middle of the button or texture of that name drawn in the last frame.
	protected static void Click(string name)
	{
		Rect r = Drawn(name).Rect;
		Click(r.x + r.width / 2, r.y + r.height / 2);
	}

	protected static DrawCall Drawn(string name)
	{
		DrawCall found = Engine.Drawn.Find(d => d.Name == name);
		Assert.True(found != null, name + " was not drawn");
		return found;
	}

	protected static bool IsDrawn(string name)
	{
		return Engine.Drawn.Exists(d => d.Name == name);
	}

	protected static T Find<T>() where T : Component
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	protected static GameObject Object(string name, params Type[] components)
	{
		GameObject g = new GameObject(name);
		foreach (Type t in components)
			g.AddComponent(t);
		return g;
	}

	const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	protected static object Get(object target, string field)
	{
		return target.GetType().GetField(field, Any).GetValue(target);
	}

	protected static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, Any).SetValue(target, value);
	}

	protected static object GetStatic(Type type, string field)
	{
		return type.GetField(field, Any).GetValue(null);
	}

	protected static void SetStatic(Type type, string field, object value)
	{
		type.GetField(field, Any).SetValue(null, value);
	}

	protected static object Call(object target, string method, params object[] args)
	{
		try
		{
			return target.GetType().GetMethod(method, Any).Invoke(target, args);
		}
		catch (TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}
}
