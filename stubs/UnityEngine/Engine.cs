// Stands in for Unity: time, physics rays, input, the screen, the application, saved preferences and
// the handheld's activity indicator, as far as the scripts use them.
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		/// <summary>
		/// Seconds of game time since the host started; inside FixedUpdate, the time of that step.
		/// </summary>
		public static float time => (float)now;

		/// <summary>
		/// The frame's game time in Update and OnGUI; the fixed step, 0.02 s, inside FixedUpdate.
		/// </summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale = 1f;
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest collider of an active object that the ray meets; a collider that holds the
		/// ray's origin is not met.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default;
			Vector3 d = direction.normalized;
			float nearest = float.PositiveInfinity;
			foreach (GameObject o in Host.objects) {
				Collider c = o.GetComponent<Collider> ();
				if (!o.activeSelf || !c)
					continue;
				Vector3 m = origin - c.transform.position;
				float b = Vector3.Dot (m, d), outside = Vector3.Dot (m, m) - c.radius * c.radius, disc = b * b - outside;
				if (outside <= 0 || b > 0 || disc < 0)
					continue;
				float t = -b - (float)System.Math.Sqrt (disc);
				if (t < nearest) {
					nearest = t;
					Vector3 point = origin + d * t;
					hitInfo = new RaycastHit { collider = c, point = point, normal = (point - c.transform.position).normalized };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Debug
	{
		public static void DrawLine (Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Input
	{
		internal static bool fire1;

		public static int touchCount { get; internal set; }

		public static bool GetButtonDown (string buttonName) => buttonName == "Fire1" && fire1;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Loads the scene of that build index at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index) => SceneManager.LoadScene (index);

		public static void OpenURL (string url) => Host.OpenedUrl = url;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static void SetInt (string key, int value) => ints[key] = value;
		public static int GetInt (string key) => ints.TryGetValue (key, out int value) ? value : 0;
	}

	public enum AndroidActivityIndicatorStyle
	{
		DontShow = -1,
		Large = 0
	}

	public static class Handheld
	{
		internal static AndroidActivityIndicatorStyle style = AndroidActivityIndicatorStyle.DontShow;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle value) => style = value;
		public static void StartActivityIndicator () => Host.ActivityIndicator = style;
	}
}
