/*
 * Holds a static quad and texture shared by all instances, plus a per-instance fading flag.
 */
using UnityEngine;

public class FadeToBlack : MonoBehaviour
{
	private static TexturedQuad _effect;
	private static Texture2D _texture;
	private bool _inFadingLoop = false;
	
	private void Start()
	{
	}
}
