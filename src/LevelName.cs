/////////////////////////////////
// LevelName                   //
/////////////////////////////////
public class LevelName {
	/// <summary>
	/// The name shown under the level's slide.
	/// </summary>
	public readonly string levelName;
	
	public LevelName(string levelName) {
		this.levelName = levelName;
	}
}
