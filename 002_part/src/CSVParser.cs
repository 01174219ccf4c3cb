using System.Collections;

using UnityEngine;

/////////////////////////////////
// CSVParser                   //
/////////////////////////////////
public class CSVParser {
}

/////////////////////////////////
// CSVData                     //
/////////////////////////////////
public class CSVData {
	/// <summary>
	/// Column names and one dictionary per row; both arrays are stored as given, without copying.
	/// </summary>
	public readonly string[] fieldnames;
	public readonly IDictionary[] content;
	
	public CSVData(string[] fieldnames, IDictionary[] content) {
		this.fieldnames = fieldnames;
		this.content = content;
	}
}
