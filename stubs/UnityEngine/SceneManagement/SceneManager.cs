// Stands in for Unity's scene loading. A scene here is what the host's builder for that build index
// makes (Host.Scene); a scene that has none loads empty.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		internal static readonly Dictionary<int, Action> builders = new Dictionary<int, Action> ();
		internal static int? pending;

		/// <summary>
		/// Loads the scene at the end of the frame.
		/// </summary>
		public static void LoadScene (int sceneBuildIndex) => pending = sceneBuildIndex;

		/// <summary>
		/// The scene's objects go, with their queued calls; statics and Time.timeScale stay. The
		/// builder makes the new scene, whose active objects then get their Awake.
		/// </summary>
		internal static void Load (int index)
		{
			pending = null;
			Host.Clear ();
			Application.loadedLevel = index;
			if (builders.TryGetValue (index, out Action build))
				build ();
			Host.running = true;
			foreach (GameObject o in Host.objects.ToArray ())
				Host.Wake (o);
		}
	}
}
