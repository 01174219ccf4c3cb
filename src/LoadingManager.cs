/////////////////////////////////
// LoadingManager              //
/////////////////////////////////
public class LoadingManager {
	/// <summary>
	/// Whether the first load is done.
	/// </summary>
	private static bool _initialLoaded = false;
	
	public static void InitialLoaded()
	{
		_initialLoaded = true;
	}
	
	public static bool GivesPermission()
	{
		return _initialLoaded;
	}
}
