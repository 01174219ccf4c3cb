/// <summary>
/// Plain record of one level: name, description, numeric Unity id, type, world, status, and the
/// names of the levels after and before it.
/// </summary>
public class Level
{
	public string _levelName;
	public string _description;
	public int _unityId;
	public LevelType _levelType;
	public LevelWorld _levelWorld;
	public LevelStatus _levelStatus;
	public string _nextLevelName;
	public string _previousLevelName;
	
	/// <summary>
	/// Copies each argument into the matching field in order, with no checks.
	/// </summary>
	public Level(string name, string description, int unityId, LevelType levelType, LevelWorld levelWorld, LevelStatus levelStatus, string nextLevelName, string previousLevelName)
	{
		_levelName = name;
		_description = description;
		_unityId = unityId;
		_levelType = levelType;
		_levelWorld = levelWorld;
		_levelStatus = levelStatus;
		_nextLevelName = nextLevelName;
		_previousLevelName = previousLevelName;
	}
}
