/////////////////////////////////
// IDataAccessPolicy           //
/////////////////////////////////
public interface IDataAccessPolicy {
	/// <summary>
	/// Reads and writes whole numbers by key; PlayerPrefsAccessPolicy backs it with PlayerPrefs.
	/// </summary>
	int GetIntValue(string key);
	void SetIntValue(string key, int value);
}
