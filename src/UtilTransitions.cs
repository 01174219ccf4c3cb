using System;
using System.Collections;
using UnityEngine;

public partial class Util
{
	/// <summary>
	/// Frames per second of the last frame.
	/// </summary>
	public static float Framerate
	{
		get { return 1.0f / Time.deltaTime; }
	}

	/// <summary>
	/// Moves value toward target by a steps-th of the distance, snapping to target once less than 1
	/// away; says whether target is reached.
	/// </summary>
	public static bool TransitionLinear (int steps, ref float value, float target)
	{
		value += (target - value) / steps;
		if (Mathf.Abs(target - value) < 1.0f)
			value = target;
		return value == target;
	}

	/// <summary>
	/// Hands set the colour of each of steps frames, in a straight line from from to to.
	/// </summary>
	public static IEnumerator TransitionColorLinear (Color from, Color to, int steps, Action<Color> set)
	{
		for (int i = 1; i <= steps; i++)
		{
			set(Color.Lerp(from, to, (float)i / steps));
			yield return null;
		}
	}

	public static void DrawTexture (Rect position, Texture texture)
	{
		GUI.DrawTexture(position, texture);
	}

	/// <summary>
	/// A 1x1 texture of the colour at half its alpha.
	/// </summary>
	public static Texture2D SemiTransparent (Color color)
	{
		Texture2D texture = new Texture2D(1, 1);
		color.a *= 0.5f;
		texture.SetPixel(0, 0, color);
		texture.Apply();
		return texture;
	}

	public static void Text (Rect position, string text, GUIStyle style)
	{
		GUI.Label(position, text, style);
	}
}
