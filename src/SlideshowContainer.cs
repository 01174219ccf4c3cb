/*
 * Draws a carousel of level textures and tracks which one is selected. Render lays out up to four
 * entries around _index and ends by calling HandleState, which advances a state machine: swiping
 * follows the accumulated touch movement, scrolling lasts one call and then becomes sliding,
 * sliding eases _offset back to 0 and stands, and inertia coasts with a decaying speed.
 * WrapIndexAndOffset turns each full screen width of _offset into a one-step index change. Taps on
 * the browse rectangles and SetIndex also change the selection.
 */
using UnityEngine;

public partial class SlideshowContainer : MonoBehaviour {
	private enum State { stand, swiping, inertia, sliding, scrolling };
	private State _state = State.stand;
	
	public Texture[] _textures;
	/// <summary>
	/// internal so the level browser can read the selection; each wrapping step keeps it between 0
	/// and length minus 1.
	/// </summary>
	internal int _index = 0;
	/// <summary>
	/// Used only by the sliding and inertia layout to shift relative indices; Slideshow sets it to
	/// -1 when hidden.
	/// </summary>
	private int _lastIndex = 0;
	private float _timeStartScrolling;
	
	/// <summary>
	/// Horizontal drag in pixels. When wrapped, a positive offset steps toward the previous entry.
	/// </summary>
	private float _offset = 0.0f;
	private float _targetOffset = 0.0f;
	
	public int _topOffset;
	
	public int _slideWidth;
	public int _slideHeight;
	
	public int  _padding;
	
	public Texture _texturePrevious;
	public Texture _textureNext;
	public Texture _textureBackground;
	
	public Rect _browseLeftRect;
	public Rect _browseRightRect;
	
	private bool _pressed = false;
	
	/// <summary>
	/// _movement collects touch deltas while swiping and shrinks by 10 percent per call;
	/// _inertiaMovement is the offset step per call while coasting.
	/// </summary>
	private float _movement = 0.0f;
	private float _lastMovement;
	private float _inertiaMovement;
	
	GameObject _soundManager;
	public AudioClip[] _sounds;	
	
	private bool _mouseWasActive = true;
	
	private void FindSoundManagerSingleton()
	{
		if (_soundManager == null)
		{
			_soundManager = GameObject.Find("SoundManager");		
			if (_soundManager == null)
				Debug.LogError("Could not find SoundManager");
		}
	}
	
	public void PlaySound(int sound)
	{
		FindSoundManagerSingleton();
		SoundManager sm = _soundManager.GetComponent(typeof(SoundManager)) as SoundManager;
		sm.Play(sm._sourceNameButtonSFX, _sounds[sound]);
	}
	
	// Use this for initialization
	void Start () {
	}
	
	public void Render()
	{		
		Color guiColor = GUI.color;
		
		// For four textures the first test gives 3 and the second raises it to 4; other lengths
		// get 4 from the else branch.
		int limit;
		if (_textures.Length == 4)
			limit = 3;
		else
			limit = 4;
			
		if (_textures.Length > 1)
			limit = 4;
		
		for (int i = 0; i < limit; ++i)
		{
			// The previous-arrow entry is drawn only when there are exactly four textures.
			if (i == 0 && _textures.Length != 4)
				continue;
			
			Texture tex;
			int relativeIndex = i;
			float xPos = 0.0f;
			int yPos = _topOffset;
			float alpha;
			
			// Entry 1 is the selected texture, and entries 0 and 2 are the previous and next
			// arrows. Entry 3 repeats the selection at alpha 0 and is drawn only while sliding.
			switch (i)
			{
				case 0:
					tex = _texturePrevious;
					alpha = 1.0f;
					break;
				case 1:
					tex = _textures[_index];
					alpha = 1.0f;
					break;
				case 2:
					tex = _textureNext;
					alpha = 1.0f;
					break;
				default:
					tex = _textures[_index];
					alpha = 0.0f;
					break;				
			}
			
			if ((tex == null) || (alpha == 0.0f && _state != State.sliding))
				continue;
			
			int texWidth;
			int texHeight;
	
			if ((_state == State.sliding) || (_state == State.inertia))
			{		
				switch (i)
				{			
					case 1:
						break;
					default:
						// Shifts the other entries by the selection's distance from _lastIndex. C#
						// % keeps the sign of the dividend, so with five textures, _index 2 and
						// _lastIndex -1, the shift is (2 - 6) % 5 = -4 and relativeIndex becomes i
						// + 4.
						relativeIndex -= ((_index - (_textures.Length - _lastIndex)) % _textures.Length);
						break;
				}
				
				// Entries fade with distance from relative index 0; an entry whose alpha reaches 0
				// or less is not drawn.
				alpha = 1.0f + 0.9f * offsetFactorX(_offset) - Mathf.Abs(relativeIndex);
			
				// Width and height each scale separately from a 1077 by 768 reference screen.
				texWidth = tex.width * Screen.width / 1077;
				texHeight = tex.height * Screen.height / 768;
				int leftIndent = (Screen.width - texWidth) / 2 + (int)(offsetFactorX(_offset) * texWidth);
				// Each step from relativeIndex up to 2 * limit - 1 adds a shrinking share of the
				// width. With relativeIndex 1 and limit 4, it adds texWidth/1 + texWidth/2 + ... +
				// texWidth/7, each by integer division.
				for (int j = relativeIndex; j < 2 * limit; ++j)
					leftIndent += texWidth / Mathf.Max(1, Mathf.Abs(j));
				xPos = _offset + leftIndent;
				yPos += texHeight  - offsetFactorY(_offset) * texHeight;
			} else {
				// At rest, both sizes scale with the screen height so slides keep their aspect
				// ratio, and each relative index places the slide one width further left of
				// centre.
				texWidth = _slideWidth * Screen.height / 768;
				texHeight = _slideHeight * Screen.height / 768;
				xPos = Screen.width / 2.0f - texWidth / 2.0f - texWidth * relativeIndex - _offset;
			}
			
			GUI.color = new Color(1.0f, 1.0f, 1.0f, alpha);
			if (alpha > 0.0f)
				GUI.DrawTexture(new Rect(xPos,
						 yPos,
						 texWidth,
						 texHeight), tex);
			// Only the entry at relative index 0 updates this object's TextMesh label, and an
			// empty localized name clears it.
			if (relativeIndex == 0)
			{		
				string s = LevelNameAtIndex(_index);
				LevelName localizedName = LevelNames.GetLevelByName(s);
				if(localizedName.levelName != "") {
					TextMesh textComponent = GetComponent(typeof(TextMesh)) as TextMesh;
					textComponent.text = localizedName.levelName;
				}
				else {
					TextMesh textComponent = GetComponent(typeof(TextMesh)) as TextMesh;
					textComponent.text = "";
				}
			}
		}
		GUI.color = guiColor;
		
		//Be careful, next function can change the current state!
		HandleState();
	}
	
	/// <summary>
	/// Turns whole screen widths of offset into index steps, each with a sound and wrap-around.
	/// With width 1000, five textures, _index 0 and _offset 1300, the index becomes 4 and the
	/// offset 300.
	/// </summary>
	void WrapIndexAndOffset()
	{
		while (_offset >= Screen.width)
		{
			_index--;
			_offset -= Screen.width;
			PlaySound(0);
			
			if (_index < 0)
				_index += _textures.Length;
		}
		while (_offset <= -Screen.width)
		{
			_index++;
			_offset += Screen.width;
			PlaySound(0);
			
			if (_index >= _textures.Length)
				_index -= _textures.Length;
		}
	}
	
	/// <summary>
	/// Called once per Render. Several branches switch to another state, which takes effect on the
	/// next call.
	/// </summary>
	void HandleState()
	{
		switch (_state)
		{
			case State.stand:
				_targetOffset = 0.0f;
				break;
			case State.sliding:
				_targetOffset = 0.0f;
				// Eases the offset toward 0 through Util.TransitionLinear and stands once that
				// call returns true. Wrapping still runs in case the offset has passed a screen
				// width.
				if (Util.TransitionLinear(30, ref _offset, 0.0f))
					_state = State.stand;
				WrapIndexAndOffset();
				break;
			case State.scrolling:
				// Scrolling lasts a single call: it records the start time and hands over to
				// sliding.
				_timeStartScrolling = Time.time;
				_state = State.sliding;
				break;
			case State.inertia:
				_offset += _inertiaMovement;
				WrapIndexAndOffset();	
				
				if (Mathf.Abs(_offset) <= 0.1f)
					_state = State.stand;
				
				// Once the speed is 10 or less it is zeroed, and an offset between 0.1 and half
				// the screen height is eased back by sliding. Faster speeds lose 10 per call, so
				// 35 becomes 25, 15, 5 and then 0.
				if (Mathf.Abs(_inertiaMovement) <= 10.0f)
				{
					_inertiaMovement -= _inertiaMovement;
					if (Mathf.Abs(_offset) <= 0.5f * Screen.height && Mathf.Abs(_offset) > 0.1f)
						_state = State.sliding;
				}
				else {
					if (_inertiaMovement > 0)
					{
						_inertiaMovement -= 10.0f;
					} else {
						_inertiaMovement += 10.0f;
					}
				}
				
				_pressed = false;
				break;
			case State.swiping:
				// The offset is rebuilt from _movement on each call instead of being accumulated.
				_offset = 0.0f;
				if (Mathf.Abs(_movement) > 10.0f)
				{
					_offset += _movement;
					_movement *= 0.9f;
					WrapIndexAndOffset();
				} else {
					_state = State.scrolling;
					_lastMovement = _movement;
					// Unity's Mathf.Sign returns 1 for 0, so a zero movement sets the inertia to
					// the offset plus one screen height.
					if (Mathf.Abs(_lastMovement) > 0.0f)
						_inertiaMovement = _offset + _lastMovement;
					else
						_inertiaMovement = _offset + Mathf.Sign(_lastMovement) * Screen.height;
				}
				_pressed = false;
				break;			
		}
	}
	
	private void HandleTouch()
	{
		// Only the first touch is read, and any other fingers are ignored.
		if (Input.touchCount == 0)
			return;
		
		Touch t = Input.GetTouch(0);
		switch(t.phase)
		{
			case TouchPhase.Began:
				_offset = 0.0f;
			
				if(_browseLeftRect.Contains(t.position))
				{
					_pressed = true;
				}
			
				if(_browseRightRect.Contains(t.position))
				{
					_pressed = true;
				}
		
				break;
			
			case TouchPhase.Ended:
				if(_pressed)
				{
					// A release counts only if the touch began inside a browse rectangle. The
					// release position then decides the step, and a point inside both rectangles
					// applies both steps.
					if(_browseLeftRect.Contains(t.position))
					{
						PlaySound(0);
						_index--;
						if (_index < 0)
							_index += _textures.Length;
					}
		
					if(_browseRightRect.Contains(t.position))
					{
						PlaySound(0);
						_index++;
						if (_index >= _textures.Length)
							_index -= _textures.Length;
					}
					_pressed = false;
				}
				
				if (_state == State.swiping)
					_state = State.scrolling;
				
				break;
		
			case TouchPhase.Moved:
				if(_state == State.swiping)
				{
					_movement += t.deltaPosition.x;
				}
				break;
			
			case TouchPhase.Canceled:
				if(_state == State.swiping)
				{
					_state = State.scrolling;
				}
				break;
		}	
	}

	public void SetIndex(int i)
	{
		// The selection changes only while standing or swiping; during sliding, scrolling or
		// inertia the call returns with no effect.
		switch(_state)
		{
		case State.swiping:
			// Force the rendering of level at new _index, in case of 
			// cluster tap during swipe animation
			if(Input.touchCount > 0) {
				Util.TransitionLinear(30, ref _offset, 0);
				WrapIndexAndOffset();				
			}
			break;
		case State.stand:
			break;
		default:
			return;
		}
		_index = i;
		_state = State.sliding;
		PlaySound(0);
	}

	public void SetLastIndex(int i)
	{
		_lastIndex = i;
	}
}
