/*
 * Shows a fixed confirmation message across a dark band at mid-screen, with a Back button that
 * pops the page.
 */
using UnityEngine;

/////////////////////////////////
// ReportDataClearedMenuPage   //
/////////////////////////////////
public class ReportDataClearedMenuPage : MenuPage {
	public ReportDataClearedMenuPage(Menu menu) : base(menu) {}
	
	public override void OnGUI() {
		int buttonWidth, buttonHeight;
		UIManager.CalculateIdealButtonSize(out buttonWidth, out buttonHeight);
		
		Color guiColor = GUI.color;
		Color c = guiColor;
		c.a = 1.0f;
		GUI.color = c;
		// Draw dark background to make the text stand out.
		Util.DrawTexture(new Rect(0.0f, Screen.height/2 - (float)buttonHeight/2, Screen.width, buttonHeight), Util.SemiTransparent(Color.black));
		string text = "Highscores have been permanently deleted !";
		GUIStyle style = new GUIStyle();
		style.font = _menu._bigFont;
		style.normal.textColor = Color.white;
		// The font size is two thirds of the button height, so a 60-pixel button gives size 40.
		style.fontSize = (int)(buttonHeight/1.5f);
		Vector2 textSize = style.CalcSize(new GUIContent(text));
		// The text starts half its measured width left of centre, so it is centred horizontally,
		// with its top edge at mid-screen.
		Util.Text(new Rect(Screen.width/2 - textSize.x/2, Screen.height/2, Screen.width, buttonHeight), text, style);
		if(GUI.Button(new Rect(Screen.width/2-buttonWidth/2, 7*Screen.height/8-buttonHeight/2, buttonWidth, buttonHeight), _menu._buttonBack)) {
			_menu.PlaySoundOnButtonPressed(0);
			// The confirmation page was replaced by this one, so popping returns to the page that
			// was below it.
			_menu.PopMenuPage();
		}
		GUI.color = guiColor;
	}
}
