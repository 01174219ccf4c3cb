// Stand-in for the Unity engine's immediate-mode GUI (UnityEngine.dll): nothing is rendered; each
// call is kept as a DrawCall of the frame for the host to print, and a button is pressed in the
// frame when the host's click falls inside it (y measured down from the top of the screen).
namespace UnityEngine
{
	public enum EventType
	{
		Repaint
	}

	public class Event
	{
		public static Event current;
		public EventType type;
	}

	public class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();

		// Each character is half the font size wide; a line is the font size high.
		public Vector2 CalcSize(GUIContent content)
		{
			return new Vector2(content.text.Length * fontSize / 2.0f, fontSize);
		}
	}

	public class GUISkin
	{
		public Font font;
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static GUISkin skin = new GUISkin();

		static bool Clicked(Rect position)
		{
			return Engine._click.HasValue && position.Contains(Engine._click.Value);
		}

		public static bool Button(Rect position, Texture image)
		{
			Engine.Draw("Button", position, image ? image.name : "", color.a);
			return Clicked(position);
		}

		public static bool Button(Rect position, string text)
		{
			Engine.Draw("Button", position, text, color.a);
			return Clicked(position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Draw("Texture", position, image ? image.name : "", color.a);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("Label", position, text, color.a);
		}
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect screenRect, Texture texture, Rect sourceRect, int leftBorder, int rightBorder, int topBorder, int bottomBorder, Color color, Material mat)
		{
			Engine.Draw("Graphics", screenRect, texture ? texture.name : "", color.a);
		}
	}
}
