using System.Collections.Generic;
using System.IO;

/////////////////////////////////
// DataWiper                   //
/////////////////////////////////
public class DataWiper {
	/// <summary>
	/// Deletes the files of the directory that match each wildcard pattern.
	/// </summary>
	public static void Wipe(string directory, List<string> patterns)
	{
		foreach (string pattern in patterns)
			foreach (string file in Directory.GetFiles(directory, pattern))
				File.Delete(file);
	}
}
