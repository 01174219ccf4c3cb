using System.Collections;

using UnityEngine;

/////////////////////////////////
// CSVParser                   //
/////////////////////////////////
public class CSVParser {
	/// <summary>
	/// The first line gives the field names; each later non-empty line is a row mapping each field
	/// name to its value, split on commas.
	/// </summary>
	public CSVData ProcessCSVContent(TextAsset csvContent) {
		string[] lines = csvContent.text.Split('\n');
		string[] fieldnames = lines[0].TrimEnd('\r').Split(',');
		ArrayList rows = new ArrayList();
		for (int i = 1; i < lines.Length; i++) {
			string line = lines[i].TrimEnd('\r');
			if (line == "")
				continue;
			string[] values = line.Split(',');
			Hashtable row = new Hashtable();
			for (int f = 0; f < fieldnames.Length && f < values.Length; f++)
				row[fieldnames[f]] = values[f];
			rows.Add(row);
		}
		return new CSVData(fieldnames, (IDictionary[])rows.ToArray(typeof(IDictionary)));
	}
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
