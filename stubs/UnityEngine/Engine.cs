// Stand-in for the Unity engine's player loop, which is not rebuilt: it orders the life cycle
// messages, coroutines, Invoke timers, destruction and scene loads as Unity does, one frame at a
// time. Engine itself is not Unity's: it is for the host and the tests only, to build a scene, run
// frames, post a click or touches, quit, read the last frame's drawing and reset everything.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour _owner;
		internal IEnumerator _routine;
		internal object _waitFor;
		internal double _resumeAt;
		internal int _frame;
		internal bool _done;
	}

	// One thing drawn in a frame: its kind, where, the texture's name or the text, and its alpha.
	public sealed class DrawCall
	{
		public string Kind;
		public Rect Rect;
		public string Name;
		public float Alpha;

		public override string ToString()
		{
			return Kind + " \"" + Name + "\" at (" + Rect.x + ", " + Rect.y + ") size " + Rect.width + "x" + Rect.height + " alpha " + Alpha;
		}
	}

	public static class Engine
	{
		public const float FrameTime = 1.0f / 30.0f;
		const double Epsilon = 1e-6;

		static readonly List<GameObject> _objects = new List<GameObject>();
		static readonly List<Coroutine> _coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> _destroyQueue = new List<KeyValuePair<Object, double>>();
		static readonly List<KeyValuePair<MonoBehaviour, KeyValuePair<string, double>>> _invokes = new List<KeyValuePair<MonoBehaviour, KeyValuePair<string, double>>>();
		static readonly Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();
		static List<MonoBehaviour> _buildQueue;
		static List<DrawCall> _drawing = new List<DrawCall>();
		static Vector2? _postedClick;
		static List<Touch> _postedTouches = new List<Touch>();

		internal static string _pendingLevel;
		internal static double _time;
		internal static Vector2? _click;

		// Builds a scene by name and gives its index; set by the host or a test.
		public static Func<string, int> SceneBuilder;

		// What the last frame drew.
		public static List<DrawCall> Drawn = new List<DrawCall>();

		// Every exception that a script threw; Unity logs them and goes on.
		public static readonly List<Exception> Exceptions = new List<Exception>();

		public static IEnumerable<GameObject> Objects { get { return _objects.ToArray(); } }

		// Forgets every object, timer, input, drawing, preference read and time, as at start.
		public static void Reset()
		{
			_objects.Clear();
			_coroutines.Clear();
			_destroyQueue.Clear();
			_invokes.Clear();
			_buildQueue = null;
			_drawing = new List<DrawCall>();
			Drawn = new List<DrawCall>();
			_postedClick = null;
			_click = null;
			_postedTouches = new List<Touch>();
			Input._touches = new List<Touch>();
			_pendingLevel = null;
			_time = 0.0;
			Time.frameCount = 0;
			Time.timeScale = 1.0f;
			Application.loadedLevelName = "";
			Application.loadedLevel = 0;
			GUI.color = Color.white;
			GUI.skin = new GUISkin();
			PlayerPrefs.Forget();
			Physics._ignored.Clear();
			Exceptions.Clear();
		}

		// Builds objects as a scene is built: their Awake comes once the whole build is done.
		public static void Build(Action build)
		{
			List<MonoBehaviour> outer = _buildQueue;
			List<MonoBehaviour> queue = new List<MonoBehaviour>();
			_buildQueue = queue;
			try
			{
				build();
			}
			finally
			{
				_buildQueue = outer;
			}
			foreach (MonoBehaviour mb in queue)
				Wake(mb);
		}

		// Builds the first scene, as the player does at start: no OnLevelWasLoaded.
		public static void StartScene(string name)
		{
			Application.loadedLevelName = name;
			int index = 0;
			Build(delegate { index = SceneBuilder(name); });
			Application.loadedLevel = index;
		}

		public static void PostClick(float x, float y)
		{
			_postedClick = new Vector2(x, y);
		}

		public static void PostTouch(TouchPhase phase, float x, float y, float dx, float dy)
		{
			Touch t = new Touch();
			t.fingerId = _postedTouches.Count;
			t.phase = phase;
			t.position = new Vector2(x, y);
			t.deltaPosition = new Vector2(dx, dy);
			_postedTouches.Add(t);
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		// Runs frames for that many seconds of unscaled time.
		public static void Wait(float seconds)
		{
			Frames((int)Math.Ceiling(seconds / FrameTime - Epsilon));
		}

		public static void Frame()
		{
			Time.frameCount++;
			_time += FrameTime * Time.timeScale;
			_click = _postedClick;
			_postedClick = null;
			Input._touches = _postedTouches;
			_postedTouches = new List<Touch>();

			List<MonoBehaviour> running = Running();
			foreach (MonoBehaviour mb in running)
				if (!mb._started && mb)
				{
					mb._started = true;
					Call(mb, "Start", null);
				}
			Send(running, "FixedUpdate");
			RunCoroutines(true);
			Send(running, "Update");
			RunCoroutines(false);
			RunInvokes();
			Send(running, "LateUpdate");

			_drawing = new List<DrawCall>();
			Event.current = new Event();
			Event.current.type = EventType.Repaint;
			Send(running, "OnGUI");
			Drawn = _drawing;
			_click = null;

			foreach (KeyValuePair<Object, double> d in _destroyQueue.ToArray())
				if (_time + Epsilon >= d.Value)
				{
					_destroyQueue.Remove(d);
					DestroyNow(d.Key);
				}
			if (_pendingLevel != null)
				LoadPendingLevel();
		}

		// Sends OnApplicationQuit to every object, then writes the preferences.
		public static void Quit()
		{
			foreach (GameObject g in _objects.ToArray())
				foreach (Component c in g._components.ToArray())
					if (c is MonoBehaviour)
						Call(c, "OnApplicationQuit", null);
			PlayerPrefs.Save();
		}

		internal static void Draw(string kind, Rect rect, string name, float alpha)
		{
			DrawCall d = new DrawCall();
			d.Kind = kind;
			d.Rect = rect;
			d.Name = name;
			d.Alpha = alpha;
			_drawing.Add(d);
		}

		internal static void Register(GameObject g)
		{
			_objects.Add(g);
		}

		internal static IEnumerable<GameObject> Live()
		{
			foreach (GameObject g in _objects.ToArray())
				if (!g._destroyed && g.activeInHierarchy)
					yield return g;
		}

		internal static void Added(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null)
				return;
			if (_buildQueue != null)
				_buildQueue.Add(mb);
			else
				Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (!mb || mb._awoken || !mb.gameObject.activeInHierarchy)
				return;
			mb._awoken = true;
			Call(mb, "Awake", null);
			if (mb && mb.enabled)
				Call(mb, "OnEnable", null);
		}

		internal static void Enabled(Behaviour b, bool enabled)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null)
				return;
			if (!mb._awoken)
				Wake(mb);
			else
				Call(mb, enabled ? "OnEnable" : "OnDisable", null);
		}

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> running = new List<MonoBehaviour>();
			foreach (GameObject g in Live())
				foreach (Component c in g._components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb._awoken && mb.enabled)
						running.Add(mb);
				}
			return running;
		}

		static void Send(List<MonoBehaviour> running, string message)
		{
			foreach (MonoBehaviour mb in running)
				if (mb && mb.enabled && mb.gameObject.activeInHierarchy)
					Call(mb, message, null);
		}

		// The method of that name on the type or its bases, public or not, with one parameter when
		// a value is handed over, else with none if there is such a method.
		internal static MethodInfo FindMethod(Type type, string name, bool withValue)
		{
			string key = type.FullName + ":" + name + ":" + withValue;
			MethodInfo found;
			if (_methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int count = m.GetParameters().Length;
					if (m.Name != name || count > 1)
						continue;
					if (found == null || count == (withValue ? 1 : 0))
						found = m;
				}
			_methods[key] = found;
			return found;
		}

		// Calls a message on a component; says whether it has that method.
		internal static bool Call(Component c, string name, object value)
		{
			MethodInfo m = FindMethod(c.GetType(), name, value != null);
			if (m == null)
				return false;
			object[] args = null;
			ParameterInfo[] parameters = m.GetParameters();
			if (parameters.Length == 1)
			{
				Type type = parameters[0].ParameterType;
				if (value == null && type.IsValueType)
					value = Activator.CreateInstance(type);
				else if (value is IConvertible && !type.IsInstanceOfType(value) && typeof(IConvertible).IsAssignableFrom(type))
					value = Convert.ChangeType(value, type);
				args = new object[] { value };
			}
			try
			{
				m.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				Fail(e.InnerException);
			}
			return true;
		}

		static void Fail(Exception e)
		{
			Exceptions.Add(e);
			string where = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			Debug.LogError(e.GetType().Name + ": " + e.Message + " " + where);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine();
			c._owner = owner;
			c._routine = routine;
			Step(c);
			if (!c._done)
				_coroutines.Add(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			try
			{
				if (!c._routine.MoveNext())
				{
					c._done = true;
					return;
				}
			}
			catch (Exception e)
			{
				c._done = true;
				Fail(e);
				return;
			}
			c._waitFor = c._routine.Current;
			c._frame = Time.frameCount;
			WaitForSeconds w = c._waitFor as WaitForSeconds;
			if (w != null)
				c._resumeAt = _time + w._seconds;
		}

		static void RunCoroutines(bool fixedStep)
		{
			foreach (Coroutine c in _coroutines.ToArray())
			{
				if (c._done || !c._owner)
				{
					_coroutines.Remove(c);
					continue;
				}
				bool due;
				if (c._waitFor is WaitForFixedUpdate)
					due = fixedStep;
				else if (fixedStep)
					due = false;
				else if (c._waitFor is WaitForSeconds)
					due = _time + Epsilon >= c._resumeAt;
				else
					due = c._frame < Time.frameCount;
				if (due)
					Step(c);
				if (c._done)
					_coroutines.Remove(c);
			}
		}

		internal static void Invoke(MonoBehaviour owner, string name, float delay)
		{
			_invokes.Add(new KeyValuePair<MonoBehaviour, KeyValuePair<string, double>>(owner, new KeyValuePair<string, double>(name, _time + delay)));
		}

		static void RunInvokes()
		{
			foreach (KeyValuePair<MonoBehaviour, KeyValuePair<string, double>> i in _invokes.ToArray())
			{
				if (!i.Key)
					_invokes.Remove(i);
				else if (_time + Epsilon >= i.Value.Value)
				{
					_invokes.Remove(i);
					Call(i.Key, i.Value.Key, null);
				}
			}
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (!ReferenceEquals(obj, null))
				_destroyQueue.Add(new KeyValuePair<Object, double>(obj, _time + delay));
		}

		static void DestroyNow(Object obj)
		{
			if (obj._destroyed)
				return;
			GameObject g = obj as GameObject;
			Component c = obj as Component;
			if (g != null)
			{
				foreach (Transform child in g.transform)
					DestroyNow(child.gameObject);
				foreach (Component part in g._components.ToArray())
					DestroyNow(part);
				g.transform.parent = null;
				g._destroyed = true;
				_objects.Remove(g);
			}
			else if (c != null)
			{
				if (c is MonoBehaviour && ((MonoBehaviour)c)._awoken)
					Call(c, "OnDestroy", null);
				c._destroyed = true;
				if (!(c is Transform))
					c.gameObject._components.Remove(c);
			}
			else
				obj._destroyed = true;
		}

		static bool Kept(GameObject g)
		{
			for (Transform t = g.transform; t != null; t = t.parent)
				if (t.gameObject._keep)
					return true;
			return false;
		}

		// Unloads every object not kept, builds the scene, then tells the kept objects.
		static void LoadPendingLevel()
		{
			string name = _pendingLevel;
			_pendingLevel = null;
			foreach (GameObject g in _objects.ToArray())
				if (!g._destroyed && !Kept(g))
					DestroyNow(g);
			Application.loadedLevelName = name;
			int index = 0;
			if (SceneBuilder != null)
				Build(delegate { index = SceneBuilder(name); });
			Application.loadedLevel = index;
			foreach (GameObject g in _objects.ToArray())
				if (Kept(g))
					foreach (Component c in g._components.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c)._awoken)
							Call(c, "OnLevelWasLoaded", index);
		}
	}
}
