using UnityEngine;

public class LoadingScreen : MonoBehaviour {
	public Texture _texture;
	
	Color _color = Menu.backgroundColor;
	Color _targetColor;
	
	// Use this for initialization
	void Start () {
		_color.a = 1.0f;
		_targetColor = _color;
		_targetColor.a = 0.0f;
		
		// Screen stays fully opaque for 3.5 seconds, then fades over 30 steps and is destroyed
		// half a second later.
		Invoke("FadeOutAndDestroy", 3.5f);
	}
	
	void FadeOutAndDestroy()
	{
		StartCoroutine(Util.TransitionColorLinear(_color, _targetColor, 30, (c) => _color = c));
		Destroy(gameObject, 0.5f);
	}
	
	void OnGUI()
	{
		if (LoadingManager.GivesPermission())
		{
			// Nothing is drawn until the first load is done.
			GUI.color = _color;
			if (_texture)
				GUI.DrawTexture(UIManager.GetBackgroundRect(_texture), _texture);
		}
	}
}
