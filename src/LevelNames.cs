/////////////////////////////////
// LevelNames                  //
/////////////////////////////////
public class LevelNames {
	/// <summary>
	/// The description that the level table holds for that level, or "" for a name it does not
	/// have.
	/// </summary>
	public static LevelName GetLevelByName(string name) {
		Level level = LevelManager.instance.GetLevel(name);
		return new LevelName(level == null ? "" : level._description);
	}
}
