/*
 * GameObject built from a parent and a texture, holding mesh filter and renderer.
 */
using UnityEngine;

public class TexturedQuad : GameObject
{
	protected MeshFilter meshFilter; 
	protected MeshRenderer meshRenderer; 

	public TexturedQuad( GameObject parent, Texture texture )
	{
	}
}
