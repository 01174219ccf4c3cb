/*
 * OnGUI component with a game-over texture, a font and a state of none, text or touch.
 */
using UnityEngine;

public class GameOver : MonoBehaviour
{
	enum State
	{
		none,
		text,
		touch
	}
	
	public Texture _gameOver;
	public Font _font;
	
	private State state;
	
	void Start()
	{
	}
        
	void OnGUI()
	{
	}
}
