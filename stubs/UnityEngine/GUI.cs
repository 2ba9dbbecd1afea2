// Stands in for Unity's immediate-mode GUI. Nothing is rendered: each call is recorded in Host.Drawn
// for the host to read, and a button answers true in the pass where the host's click falls inside it.
namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
		public float fixedWidth;
		public float fixedHeight;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	/// <summary>
	/// What one GUI call drew: where, and its text, texture and style.
	/// </summary>
	public struct Draw
	{
		public Rect rect;
		public string text;
		public Texture texture;
		public GUIStyle style;
	}

	public static class GUI
	{
		internal static (float x, float y)? click;

		public static GUISkin skin;

		public static void Label (Rect position, string text, GUIStyle style) => Host.Drawn.Add (new Draw { rect = position, text = text, style = style });

		public static void DrawTexture (Rect position, Texture image) => Host.Drawn.Add (new Draw { rect = position, texture = image });

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Host.Drawn.Add (new Draw { rect = position, text = text, style = style });
			return click is (float x, float y) && position.Holds (x, y);
		}
	}
}
