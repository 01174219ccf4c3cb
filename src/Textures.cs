using UnityEngine;

/////////////////////////////////
// Textures                    //
/////////////////////////////////
public class Textures : MonoBehaviour {
	public static Textures _instance;
	
	public Texture2D[] _heavyTextures;
	
	void Awake()
	{
		_instance = this;
	}
	
	/// <summary>
	/// Unloads the large textures and forgets them.
	/// </summary>
	public void UnloadHeavyTextures()
	{
		foreach (Texture2D texture in _heavyTextures)
			Resources.UnloadAsset(texture);
		_heavyTextures = new Texture2D[0];
	}
}
