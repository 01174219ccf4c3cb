/*
 * CreditText is a GameObject subclass for one credit line, holding a title flag, its text, font,
 * mesh renderer and TextMesh. Credits holds the background texture, a big and a small font, a
 * title colour, a content holder, the list of credit texts, a sound manager reference and a done
 * flag.
 */
using UnityEngine;
using System.Collections;

public class CreditText : GameObject
{
	private bool _isTitle;
	private string _text;
	private Font _font;
	private MeshRenderer _mr;
	private TextMesh _tm;
	
	/// <summary>
	/// Static, so one y offset is shared by every CreditText rather than kept per line.
	/// </summary>
	static float _yoffset = 0.0f;
	
	public CreditText( Transform parent, bool isTitle, string text, Font font ) : base()
	{
	}
	
	public static void ResetOffset() 
	{
	}
}

public class Credits : MonoBehaviour
{
	public Texture _creditsBackground;
	public Font _fontBig;
	public Font _fontSmall;
	
	private GameObject _contentHolder;
	public Color _TitlesColor;
	
	private bool _done;
	
	private ArrayList _creditTexts;
	
	private GameObject _soundManager;
	
	private void FindSoundManagerSingleton()
	{
	}
	
	public void PlayMusic()
	{
	}
	
	// Use this for initialization
	void Start()
	{
	}
	
	private void AddCreditText( bool isTitle, string text )
	{
	}
	
	private void AddTitle( string title )
	{
	}
	
	private void AddPerson( string name )
	{
	}
	
	private void PopulateCreditsTable()
	{
	}

	// Update is called once per frame
	void Update()
	{
		
	}
	
    private void OnGUI()
    {
	}
}
