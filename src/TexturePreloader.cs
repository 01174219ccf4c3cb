/*
 * On the first repaint event, draws the loading-screen texture over the background rect, then
 * draws each non-null texture in the list into a 0.1-pixel rectangle, sampling part of the
 * texture. The next repaint destroys the object, and other GUI events do nothing.
 */
using UnityEngine;

/////////////////////////////////
// TexturePreloader            //
/////////////////////////////////
public class TexturePreloader : MonoBehaviour {
	public Texture2D[] _texturesToPreload;
	public Texture2D _loadingScreen;
	bool destroy = false;
	
	// Use this for initialization
	void Start () {
	}
	
	void OnGUI()
	{
		if (Event.current.type == EventType.Repaint)
        {
			if (destroy)
			{
				Destroy (gameObject);
			} else {
				if (_loadingScreen != null)
				{
					Graphics.DrawTexture(UIManager.GetBackgroundRect(_loadingScreen), _loadingScreen, new Rect(0, 0, 1, 1), 0, 0, 0, 0, Color.white, null);
				}
				
				destroy = true;
				
				foreach (Texture2D texture in _texturesToPreload)
				{
					if (texture != null)
						Graphics.DrawTexture(new Rect(0, 0, 0.1f, 0.1f), texture, new Rect(0.5f, 0, 0.5f, 0.5f), 0, 0, 0, 0, Color.white, null);
					
				}
			}
        }
	}
	
	// Update is called once per frame
	void Update () {
	}
}
