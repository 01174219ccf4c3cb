using UnityEngine;

/////////////////////////////////
// UIManager                   //
/////////////////////////////////
public class UIManager : MonoBehaviour {
	private SlideshowContainer _slideshow;
	
	/// <summary>
	/// A quarter of the screen's width and an eighth of its height.
	/// </summary>
	public static void CalculateIdealButtonSize(out int width, out int height)
	{
		width = Screen.width / 4;
		height = Screen.height / 8;
	}
	
	/// <summary>
	/// Covers the whole screen with the texture's proportions, centred.
	/// </summary>
	public static Rect GetBackgroundRect(Texture texture)
	{
		float scale = Mathf.Max((float)Screen.width / texture.width, (float)Screen.height / texture.height);
		float width = texture.width * scale;
		float height = texture.height * scale;
		return new Rect((Screen.width - width) / 2, (Screen.height - height) / 2, width, height);
	}
	
	public void ActivateSlideshow()
	{
		_slideshow = GameObject.FindObjectOfType(typeof(SlideshowContainer)) as SlideshowContainer;
	}
	
	void OnGUI()
	{
		if (_slideshow)
			_slideshow.Render();
	}
}
