/*
 * Keeps per-level tallies of collected objects, each identified by a counter name and a level
 * name. A counter loads its picked total from PlayerPrefs when constructed, adds to it on Pick and
 * writes it back on Save; seen counts exist only in memory. Each subclass changes one step:
 * RecordCounter submits leaderboard scores and saves on a condition, MaskCounter keeps a maximum
 * instead of a sum, and the used-lives and juggle counters are never saved.
 */
using UnityEngine;


/////////////////////////////////
// ObjectCounter               //
/////////////////////////////////
public class ObjectCounter {
	protected string name;
	protected string level;
	/// <summary>
	/// picked and seen are protected internal so that ObjectCounterManager can compare them
	/// directly.
	/// </summary>
	protected internal int picked;
	protected internal int seen;
	
	public ObjectCounter(string name, string level) {
		this.name = name;
		this.level = level;
		this.picked = 0;
		this.seen = 0;
		// Load is virtual and called from the constructor, so an override would run before a
		// subclass's own constructor body.
		this.Load();
	}

	public virtual void UpdateLeaderboard()
	{

	}

	public virtual void Pick(int n) {
		this.picked += n;
		// Picks add up, and the levels Hub0 and Hub1 never trigger a leaderboard update.
		if(this.level != "Hub0" && this.level != "Hub1")
			UpdateLeaderboard();
	}

	/// <summary>
	/// Seen counts are not saved; they start at 0 with each new counter.
	/// </summary>
	public void SeeOne() {
		this.seen++;
	}
	
	/// <summary>
	/// The key joins level and name with an underscore: level L1 and name coin read L1_coin.
	/// </summary>
	public virtual void Load() {
		IDataAccessPolicy pol = new PlayerPrefsAccessPolicy();
		picked = pol.GetIntValue(level + "_" + name);
	}
	
	public virtual void Save() {
		IDataAccessPolicy pol = new PlayerPrefsAccessPolicy();
		pol.SetIntValue(level + "_" + name, picked);
	}
}

/////////////////////////////////
// RecordCounter               //
/////////////////////////////////
public class RecordCounter : ObjectCounter {
	private int record;

	public RecordCounter(string name, string level) : base(name, level) {}

	/// <summary>
	/// Only the score and kill counters submit. Their picked total goes to the score or kills board
	/// with the level name as the displayed text, and any other name submits nothing.
	/// </summary>
	public override void UpdateLeaderboard()
	{
		OpenFeintManager of = GameObject.FindObjectOfType(typeof(OpenFeintManager)) as OpenFeintManager;
				switch(this.name)
				{
				case "score":
					of.SubmitHighScore(this.picked, level, "score");
					break;
				case "kill":
					of.SubmitHighScore(this.picked, level, "kills");
					break;				
				}
	}

	public override void Save() {
		// Saves only when picked plus record reaches the seen count: with picked 3, record 0 and
		// seen 5, nothing is written.
		if(this.picked + this.record >= this.seen) {
			base.Save();
		}
	}
}

/////////////////////////////////
// MaskCounter                 //
/////////////////////////////////
public class MaskCounter : ObjectCounter {
	public MaskCounter(string name, string level) : base(name, level) {}

	override public void Pick(int n)
	{
		// Keeps the highest value reported instead of adding: after picked 2, Pick(1) leaves 2 and
		// Pick(3) gives 3. Unlike the base class, it calls UpdateLeaderboard in the hub levels
		// too.
		this.picked = Mathf.Max(this.picked, n);
		UpdateLeaderboard();
	}
}

/////////////////////////////////
// UsedLivesCounter            //
/////////////////////////////////
public class UsedLivesCounter : ObjectCounter {
	public UsedLivesCounter(string name, string level) : base(name, level) {}

	override public void Save()
	{
		// Do not save usedLives
	}
}

/////////////////////////////////
// ScarecrowJuggleCounter      //
/////////////////////////////////
public class ScarecrowJuggleCounter : ObjectCounter {
	public ScarecrowJuggleCounter(string name, string level) : base(name, level) {}

	override public void Save()
	{
		// Do not save scarecrowJuggles
	}
}
