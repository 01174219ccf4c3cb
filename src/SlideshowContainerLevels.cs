using UnityEngine;

public partial class SlideshowContainer {
	/// <summary>
	/// The level table name of each slide, set in the scene as the textures are.
	/// </summary>
	public string[] _levelNames;
	
	void Update () {
		HandleTouch();
	}
	
	public string LevelNameAtIndex(int i)
	{
		return _levelNames[i];
	}
	
	/// <summary>
	/// The offset as a fraction of the screen's width.
	/// </summary>
	float offsetFactorX(float offset)
	{
		return offset / Screen.width;
	}
	
	/// <summary>
	/// 1 while the offset is less than half the screen's width from rest, else 0.
	/// </summary>
	int offsetFactorY(float offset)
	{
		return Mathf.Abs(offset) < Screen.width / 2 ? 1 : 0;
	}
}
