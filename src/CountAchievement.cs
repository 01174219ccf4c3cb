using UnityEngine;

//
// CountAchievement
//
public abstract class CountAchievement : Achievement
{
	private int _targetCount;
	
	public CountAchievement(string id) : base(id)
	{
	}
	
	/// <summary>
	/// Subclasses report the value counted against the target.
	/// </summary>
	public abstract int GetCurrentValue(); // return the current value of what you want to count	
}
