using UnityEngine;

//////////////////////
// Localization     //
///////////////////////////////////////////////////////////////////
// 	Class to read and store localized strings for the game       //
// currently using a *very* simple CSV parser to load the data   //
// from a text file.                                             //
///////////////////////////////////////////////////////////////////
public class Localization
{
	static private CSVData _translationData;
	
	static public readonly string _translationFile = "Localization";
	static public readonly string[] _supportedLanguages = {"English", "French", "Italian", "German", "Spanish", "Russian"};

	/// <summary>
	/// On a missing resource only an error is logged and _translationData keeps its previous value,
	/// possibly null.
	/// </summary>
	static private void LoadTranslations()
	{
		// Resources.Load takes the name without the .csv extension and looks only under a
		// Resources folder.
		TextAsset csvContent = Resources.Load( _translationFile ) as TextAsset;
		if(!csvContent)
		{
			Debug.LogError("Translation file could not be found: " + _translationFile +
				".csv in project's [Resources] directory");
		} else {
			CSVParser csv = new CSVParser();
			_translationData = csv.ProcessCSVContent(csvContent);
		}
	}
}
