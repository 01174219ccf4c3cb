/*
 * Holds a texture plus mesh filter and renderer fields that subclasses can reach.
 */
using UnityEngine;

public class ScrollingTexture : MonoBehaviour
{
	public Texture texture;
	protected MeshFilter meshFilter; 
	protected MeshRenderer meshRenderer; 

	private void Start ()
	{
		
	}
	
	private void Update()
	{
		
	}
}
