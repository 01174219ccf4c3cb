/*
 * Holds the counters for the level being played in a static array indexed by CountedObjectType.
 * SetCurrentLevel must run before any Pick, See or Save call, because it builds the array. Each
 * call to it replaces every counter with a new one that reloads its saved total. Saving all
 * counters also runs the achievement check, and the level time is added to the kill counter in
 * milliseconds.
 */
using UnityEngine;

/////////////////////////////////
// ObjectCounterManager        //
/////////////////////////////////
public class ObjectCounterManager {
	static private ObjectCounter[] counters;
	static private string currentLevel;
	
	static public void SetCurrentLevel(string level)
	{
		currentLevel = level;
		
		// Sized by the count member, which gives eight slots, one per counted type.
		counters = new ObjectCounter[(int)CountedObjectType.count];

		counters[(int)CountedObjectType.coin] 			= new ObjectCounter("coin", level);
		// The three mask types are stored under mask1, mask2 and mask3, so their keys look like
		// L1_mask1.
		counters[(int)CountedObjectType.maskblue] 		= new MaskCounter("mask1", level);
		counters[(int)CountedObjectType.maskgreen] 		= new MaskCounter("mask2", level);
		counters[(int)CountedObjectType.maskgold] 		= new MaskCounter("mask3", level);
		counters[(int)CountedObjectType.score] 			= new RecordCounter("score", level);
		counters[(int)CountedObjectType.kill] 			= new RecordCounter("kill", level);
		counters[(int)CountedObjectType.usedLives]		= new UsedLivesCounter("usedLives", level);
		counters[(int)CountedObjectType.scarecrowJuggle]= new ScarecrowJuggleCounter("scarecrowJuggle", level);
	}

	static public void Pick(CountedObjectType type) {
		// A single pick adds one.
		Pick (type, 1);
	}

	static public void Pick(CountedObjectType type, int n) {
		counters[(int)type].Pick(n);
	}

	static public void See(CountedObjectType type) {
		counters[(int)type].SeeOne();
	}
	
	static public void Save(CountedObjectType type) {
		counters[(int)type].Save();
	}
	
	// Save all values
	static public void SaveAll() {
		for(int i=0; i< (int)CountedObjectType.count; i++) {
		  counters[i].Save();
		}

		// CHECK FOR PROGRESS ACHIEVEMENTS
		AchievementManager.UnlockFinishedAchievements(true);
	}
	
	static public void ReportLevelTime(float time)
	{
		Debug.Log("################################# wanting to add " + (int)(time*1000) + " here");
		// Seconds become truncated milliseconds, so 12.3456 s adds 12345. The kill counter is a
		// RecordCounter, so this Pick also submits to the kills board outside the hub levels.
		counters[(int)CountedObjectType.kill].Pick((int)(time*1000));
	}
	
	static public void submitLevelTimeHighscore()
	{
		// Submits the kill counter's total only when picked has reached seen.
		if(counters[(int)CountedObjectType.kill].picked >= counters[(int)CountedObjectType.kill].seen) {
			Debug.Log("############ new leaderboard!");
			counters[(int)CountedObjectType.kill].UpdateLeaderboard();
		} else
			Debug.Log("############ no leaderboard, " + counters[(int)CountedObjectType.kill].picked + "/" + counters[(int)CountedObjectType.kill].seen );
	}

	static public void UpdateLeaderboards()
	{
		for(int i=0; i<(int)CountedObjectType.count; i++) {
		  counters[i].UpdateLeaderboard();
		}
	}
}
