// Stands in for Unity's player loop, and is the host's side of it: the example and the tests build a
// scene in code, step frames, press keys, touch or click, and read back what the engine shows or does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// A frame is 1/60 s of real time; FixedUpdate runs once per 0.02 s of game time.
		/// </summary>
		public const float FrameTime = 1f / 60f;
		const float FixedStep = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<(MonoBehaviour target, string method, double due, long order)> invokes = new List<(MonoBehaviour, string, double, long)> ();
		static readonly List<(Object target, double due)> destroys = new List<(Object, double)> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static double fixedTime;
		static long order;
		internal static bool running;

		/// <summary>
		/// What the last GUI pass drew, in the order it was drawn.
		/// </summary>
		public static readonly List<Draw> Drawn = new List<Draw> ();
		public static readonly List<AudioClip> Sounds = new List<AudioClip> ();
		public static readonly List<string> Log = new List<string> ();
		public static string OpenedUrl { get; internal set; }
		public static AndroidActivityIndicatorStyle ActivityIndicator { get; internal set; } = AndroidActivityIndicatorStyle.DontShow;
		public static IEnumerable<GameObject> Objects => objects.Where (o => o);

		/// <summary>
		/// A new start: no scene, time 0 at scale 1, no saved preferences, nothing recorded.
		/// </summary>
		public static void Reset ()
		{
			Clear ();
			running = false;
			SceneManager.builders.Clear ();
			SceneManager.pending = null;
			PlayerPrefs.ints.Clear ();
			Time.now = fixedTime = 0;
			Time.timeScale = 1f;
			Application.loadedLevel = 0;
			Handheld.style = ActivityIndicator = AndroidActivityIndicatorStyle.DontShow;
			OpenedUrl = null;
			GUI.skin = null;
			Input.fire1 = false;
			Input.touchCount = 0;
			GUI.click = null;
			Drawn.Clear ();
			Sounds.Clear ();
			Log.Clear ();
		}

		/// <summary>
		/// Gives the builder of the scene with that build index.
		/// </summary>
		public static void Scene (int index, Action build) => SceneManager.builders[index] = build;

		/// <summary>
		/// Loads a scene now, first giving its builder where one is passed.
		/// </summary>
		public static void Load (int index, Action build = null)
		{
			if (build != null)
				Scene (index, build);
			SceneManager.Load (index);
		}

		public static void PressFire () => Input.fire1 = true;
		public static void Touch () => Input.touchCount = 1;
		public static void Click (float x, float y) => GUI.click = (x, y);

		public static void Run (float seconds) => Step ((int)Math.Round (seconds / FrameTime));

		/// <summary>
		/// Runs frames: Start where due, FixedUpdate per fixed step, Update, the engine's own work,
		/// due Invokes, OnGUI, then due Destroys and a scene load. Input given before reaches the
		/// next frame only.
		/// </summary>
		public static void Step (int frames = 1)
		{
			for (int i = 0; i < frames; i++) {
				Time.deltaTime = FrameTime * Time.timeScale;
				Time.now += Time.deltaTime;
				double frameTime = Time.now;
				foreach (Behaviour b in Behaviours ())
					if (!b.started && b.Live) {
						b.started = true;
						Send (b, "Start");
					}
				for (; fixedTime + FixedStep <= frameTime + 1e-9; fixedTime += FixedStep) {
					Time.now = fixedTime + FixedStep;
					Time.deltaTime = FixedStep;
					Each ("FixedUpdate");
				}
				Time.now = frameTime;
				Time.deltaTime = FrameTime * Time.timeScale;
				Each ("Update");
				foreach (Behaviour b in Behaviours ())
					if (b.started && b.Live)
						b.EngineUpdate ();
				invokes.RemoveAll (call => !call.target);
				foreach (var call in invokes.Where (call => call.due <= Time.now).OrderBy (call => call.due).ThenBy (call => call.order).ToList ()) {
					invokes.Remove (call);
					if (call.target)
						Send (call.target, call.method);
				}
				Drawn.Clear ();
				Each ("OnGUI");
				foreach (var d in destroys.Where (d => d.due <= Time.now).ToList ()) {
					destroys.Remove (d);
					d.target.destroyed = true;
					objects.Remove (d.target as GameObject);
					(d.target as Component)?.gameObject.components.Remove ((Component)d.target);
				}
				Input.fire1 = false;
				Input.touchCount = 0;
				GUI.click = null;
				if (SceneManager.pending is int index)
					SceneManager.Load (index);
			}
		}

		internal static void Clear ()
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear ();
			invokes.Clear ();
			destroys.Clear ();
		}

		static List<Behaviour> Behaviours () => objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<Behaviour> ()).ToList ();

		static void Each (string message)
		{
			foreach (Behaviour b in Behaviours ())
				if (b.started && b.Live)
					Send (b, message);
		}

		/// <summary>
		/// Awake for each script of an active object, once, when its scene runs.
		/// </summary>
		internal static void Wake (GameObject o)
		{
			if (!running || o.awoken || !o.activeSelf || o.destroyed)
				return;
			o.awoken = true;
			foreach (Component c in o.components.ToList ())
				Send (c, "Awake");
		}

		internal static void Invoke (MonoBehaviour target, string method, float delay)
		{
			if (Find (target.GetType (), method) == null)
				Log.Add ($"Trying to Invoke method: {target.GetType ().Name}.{method} couldn't be called.");
			else
				invokes.Add ((target, method, Time.now + delay, order++));
		}

		internal static void CancelInvoke (MonoBehaviour target, string method) =>
			invokes.RemoveAll (call => ReferenceEquals (call.target, target) && call.method == method);

		internal static void Destroy (Object target, float delay)
		{
			if (target)
				destroys.Add ((target, Time.now + delay));
		}

		/// <summary>
		/// Calls a script's message method, private too; what it throws is logged, as the engine does.
		/// </summary>
		internal static void Send (Component c, string message)
		{
			MethodInfo m = Find (c.GetType (), message);
			try {
				m?.Invoke (c, null);
			} catch (TargetInvocationException e) {
				Log.Add ($"{c.GetType ().Name}.{message}: {e.InnerException}");
			}
		}

		static MethodInfo Find (Type type, string name)
		{
			if (methods.TryGetValue ((type, name), out MethodInfo found))
				return found;
			for (Type t = type; found == null && t != null && t.Assembly != typeof (Host).Assembly; t = t.BaseType)
				found = t.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return methods[(type, name)] = found;
		}
	}
}
