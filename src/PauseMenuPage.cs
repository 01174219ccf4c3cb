/*
 * A pause page with two buttons at two-thirds height: options pushes an OptionsMenuPage above it,
 * and quit loads the title scene and pops this page.
 */
using UnityEngine;

///////////////////////////////
// PauseMenuPage             //
///////////////////////////////
public class PauseMenuPage : MenuPage {
	public PauseMenuPage(Menu menu) : base(menu) {}
	
	public override void OnGUI() {
		int buttonWidth, buttonHeight;
		UIManager.CalculateIdealButtonSize(out buttonWidth, out buttonHeight);
		
		Color guiColor = GUI.color;
		Color c = guiColor;
		c.a = 1.0f;
		GUI.color = c;
		if(GUI.Button(new Rect(1*Screen.width/3-buttonWidth/2, 2*Screen.height/3-buttonHeight/4, buttonWidth, buttonHeight), _menu._optionsTexture)) {
			_menu.PlaySoundOnButtonPressed(0);
			_menu.PushMenuPage(new OptionsMenuPage(_menu));
		}
		if(GUI.Button(new Rect(2*Screen.width/3-buttonWidth/2, 2*Screen.height/3-buttonHeight/4, buttonWidth, buttonHeight), _menu._buttonQuit)) {
			_menu.PlaySoundOnButtonPressed(0);
			// LoadLevel completes at the end of the frame, so HidePauseMenu still runs on this
			// Menu; if this is the bottom page, the pop unpauses instead.
			Application.LoadLevel("title");
			_menu.HidePauseMenu();
		}
		GUI.color = guiColor;
	}
}
