using System;

using UnityEngine;

//
// Achievement
//
public abstract class Achievement 
{
	/// <summary>
	/// Id sent to OpenFeint when unlocking.
	/// </summary>
	private string _achievementId; // as found in the Info.plist file
	
	// evaluate wether the conditions to unlock this achievement are met
	public abstract bool EvaluateAchievement(bool levelFinished); // override this function in child class
	
	// contructor
	public Achievement(string id)
	{
		_achievementId = id;	
	}
	
	// make the call to the openfeint manager to submit this achievement
	public void UnlockAchievement()
	{
		// Unlocking is silently skipped by the manager until it is initialized.
		OpenFeintManager openfeint = UnityEngine.Object.FindObjectOfType(typeof(OpenFeintManager)) as OpenFeintManager;
		openfeint.UnlockAchievement(_achievementId);
	}
}

//
// AchievementManager
//
public class AchievementManager
{
	/// <summary>
	/// Empty; no achievements are checked yet.
	/// </summary>
	public static void UnlockFinishedAchievements(bool levelFinished)
	{
	}
	
	/// <summary>
	/// Reports the level's time to the counters and saves them, which checks the achievements.
	/// </summary>
	public static void LevelEnded(float time)
	{
		ObjectCounterManager.ReportLevelTime(time);
		ObjectCounterManager.SaveAll();
	}
}

//
// WorldMaskCollectorAchievement
//
public class WorldMaskCollectorAchievement : Achievement
{
	private LevelWorld _world;
	
	/// <summary>
	/// Holds its world; EvaluateAchievement always returns false, so it never unlocks.
	/// </summary>
	public WorldMaskCollectorAchievement(string id, LevelWorld world) : base(id)
	{
		_world = world;
	}
	
	public override bool EvaluateAchievement(bool levelFinished)
	{
		return false;
	}
}
