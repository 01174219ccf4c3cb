/*
 * While visible, draws a done texture near the top left. Pressing it plays the confirmation sound,
 * sets the slideshow container's last index to -1 and hides the button.
 */
using UnityEngine;

public class Slideshow : MonoBehaviour {
	bool _visible;
	
	public Texture _textureDone;
	
	GameObject _soundManager;
	public AudioClip _soundDoneButton;
	
	private void FindSoundManagerSingleton()
	{
		if (_soundManager == null)
		{
			_soundManager = GameObject.Find("SoundManager");		
			if (_soundManager == null)
				Debug.LogError("Could not find SoundManager");
		}
	}
	
	public void PlaySound()
	{
		FindSoundManagerSingleton();
		SoundManager sm = _soundManager.GetComponent(typeof(SoundManager)) as SoundManager;
		sm.Play(sm._sourceNameDoneConfirmationSFX, _soundDoneButton);
	}
	
	void Show()
	{
		_visible = true;
	}
	
	void Hide()
	{
		SlideshowContainer sh = GameObject.FindObjectOfType(typeof(SlideshowContainer)) as SlideshowContainer;
		sh.SetLastIndex(-1);
		_visible = false;
	}
	
	void OnGUI()
	{
		if (_visible)
		{
			int w;
			int h;
			
			UIManager.CalculateIdealButtonSize(out w, out h);
			GUI.DrawTexture(new Rect(1*Screen.width/8-w/2, Screen.height/4-h/2, w, h), _textureDone);
			// An empty-label button lies exactly over the drawn texture, so the texture itself is
			// clickable; on an 800-wide screen with a 200x60 size it spans x 0 to 200.
			if(GUI.Button(new Rect(1*Screen.width/8-w/2, Screen.height/4-h/2, w, h), "")) {				
				PlaySound();
				Hide();
			}
		}
	}
}
