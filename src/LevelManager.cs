/*
 * Keeps the level table and drives moves between scenes. Awake sets the static instance and fills
 * a Hashtable keyed by scene name with Level entries, all LOCKED in memory; saved progress lives
 * in PlayerPrefs as one key per level and status, read and written by LoadLevelStatus and
 * SaveLevelStatus. LevelComplete and LevelFailed run EndLevelCoroutine, which updates statuses,
 * reports play time, fades and after two seconds calls LoadLevel, which hides the HUD, fades and
 * loads the scene half a second later. OnLevelWasLoaded then makes that scene's entry current and
 * restarts its clock; volumes are saved on quit.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Other scripts reach it through the static instance property, which is null until this
/// component's Awake has run.
/// </summary>
public class LevelManager : MonoBehaviour
{
	/// <summary>
	/// Bundle of sound volume, music volume and language; the fields are readonly, so values are
	/// fixed at construction.
	/// </summary>
	public class PlayerOptions
	{
		public readonly int _soundsVolume;
		public readonly int _musicVolume;
		public readonly int _language;
		
		/// <summary>
		/// Arguments map in order: s to sounds volume, m to music volume, l to language.
		/// </summary>
		public PlayerOptions(int s, int m, int l)
		{
			_soundsVolume = s;
			_musicVolume = m;
			_language = l;
		}
	}
	
	/// <summary>
	/// PlayerPrefs keys for the two volumes; OnApplicationQuit and RestorePlayerOptions write
	/// through them and ClearAllSavedData reads them.
	/// </summary>
	public static readonly string _soundsVolumeKey = "soundsVolume";
	public static readonly string _musicVolumeKey = "musicVolume";
	
	/// <summary>
	/// Scene name to Level, filled once in Awake; every lookup casts the object value back to
	/// Level, and a name that is not a key gives null from the indexer.
	/// </summary>
	private Hashtable _levels;
	/// <summary>
	/// Chooses which table Awake builds: the short LITE chain when true, the full one when false.
	/// </summary>
	private static bool _isLITEVersion = false;
	/// <summary>
	/// Each Awake overwrites this, so the last LevelManager to wake is the one instance returns.
	/// </summary>
	private static LevelManager _instance;
	/// <summary>
	/// Set from the loaded scene's name in OnLevelWasLoaded; EndLevelCoroutine reads its fields, so
	/// it must be non-null when a level ends.
	/// </summary>
	private Level _currentLevel;
	private Level _previousLevel;
	/// <summary>
	/// Time.time when the scene loaded; end-of-level code reports Time.time minus this, e.g. loaded
	/// at 12.5 s and finished at 80 s reports 67.5.
	/// </summary>
	private float _timeStartLevel;
	private bool _showingLoadingScreen;
	
	public static LevelManager instance
	{
		get { return _instance; }
	}
	
	/// <summary>
	/// Builds the table here so lookups work from the first frame; persisted statuses are not read
	/// yet, only later through LoadLevelStatus.
	/// </summary>
	private void Awake()
	{
		_instance = this;
		_levels = new Hashtable();
		// _isLITEVersion is read only here, so changing it after Awake does not change the table.
		if (_isLITEVersion)
			PopulateLevelsTableLITE();
		else
			PopulateLevelsTable();
	}
	
	/// <summary>
	/// The scene's level becomes the current one, its clock starts and the loading screen goes.
	/// </summary>
	private void OnLevelWasLoaded(int level)
	{
		// The key is the scene name, so every table name must match its scene name exactly; a
		// scene not in the table leaves _currentLevel null.
		_currentLevel = (Level) _levels[Application.loadedLevelName];
		// Restarts the clock whose elapsed time goes to AchievementManager when the level ends or
		// the game is over.
		_timeStartLevel = Time.time;
		HideLoadingScreen();
	}
	
	/// <summary>
	/// The table's entry of that name, or null.
	/// </summary>
	public Level GetLevel(string levelName)
	{
		return (Level) _levels[levelName];
	}
	
	/// <summary>
	/// Every entry starts LOCKED in memory; the saved status is applied only when LoadLevelStatus
	/// reads it.
	/// </summary>
	private void AddLevel(string name, string description, int unityId, LevelType levelType, LevelWorld levelWorld, string nextLevelName, string previousLevelName)
	{
		// Hashtable.Add throws on a repeated key, so each name may appear once per table; key and
		// _levelName are the same string, which LoadLevel relies on when it passes _levelName on.
		_levels.Add(name, new Level(name, description, unityId, levelType, levelWorld, LevelStatus.LOCKED, nextLevelName, previousLevelName));
	}
	
	/// <summary>
	/// Entries form a chain through next and previous names that EndLevelCoroutine and LoadLevel
	/// follow, so each name used as next or previous has to be a key for that lookup to return a
	/// Level.
	/// </summary>
	private void PopulateLevelsTable()
	{
		// Intro
		AddLevel("intro_eclipse_1", "Intro Eclipse1", 14, LevelType.INTRO, LevelWorld.NONE, "intro_eclipse_2", "intro_eclipse_1");
		// Success here loads title; failure goes back to intro_eclipse_1, and failure there
		// reloads intro_eclipse_1 itself because it names itself as previous.
		AddLevel("intro_eclipse_2", "Intro Eclipse2", 15, LevelType.INTRO, LevelWorld.NONE, "title", "intro_eclipse_1");

		// Hub.
		AddLevel("final_hub", "Final Hub", 16, LevelType.HUB, LevelWorld.SAMURAI, "", "");

		// Gardens.
		AddLevel("garden_1", "Garden 1 - intro story", 17, LevelType.STORY, LevelWorld.SAMURAI, "garden_2", "final_hub");
		AddLevel("garden_2", "Garden 2 - master's potion", 18, LevelType.STORY, LevelWorld.SAMURAI, "garden_3", "garden_1");
		AddLevel("garden_3", "Garden 3 - 1st gomune", 19, LevelType.STORY, LevelWorld.SAMURAI, "garden_4", "garden_2");
		AddLevel("garden_4", "Garden 4 - final gomune", 20, LevelType.STORY, LevelWorld.SAMURAI, "garden_5_1", "garden_3");
		AddLevel("garden_5_1", "Garden 5_1 - quickturns", 21, LevelType.ACTION, LevelWorld.SAMURAI, "garden_5_2", "garden_4");
		AddLevel("garden_5_2", "Garden 5_2 - lobbers", 22, LevelType.ACTION, LevelWorld.SAMURAI, "garden_5bis", "garden_5_1");
		AddLevel("garden_5bis", "Garden 5bis - mixed generators", 23, LevelType.ACTION, LevelWorld.SAMURAI, "garden_6", "garden_5_2");
		AddLevel("garden_6", "Garden 6 - crossbowmen", 24, LevelType.ACTION, LevelWorld.SAMURAI, "garden_7a", "garden_5bis");
		AddLevel("garden_7a", "Garden 7a - shuriken", 25, LevelType.ACTION, LevelWorld.SAMURAI, "garden_7b", "garden_6");
		AddLevel("garden_7b", "Garden 7b - archer3 bis", 26, LevelType.ACTION, LevelWorld.SAMURAI, "garden_8", "garden_7a");
		AddLevel("garden_8", "Garden 8 - archers", 27, LevelType.ACTION, LevelWorld.SAMURAI, "garden_9", "garden_7b");
		AddLevel("garden_9", "Garden 9 - mixed genarchers ", 28, LevelType.ACTION, LevelWorld.SAMURAI, "garden_10", "garden_8");
		AddLevel("garden_10", "Garden 10 - book of destruction (cs)", 29, LevelType.TUTO, LevelWorld.SAMURAI, "garden_11", "garden_9");
		AddLevel("garden_11", "Garden 11 - Vizier", 30, LevelType.STORY, LevelWorld.SAMURAI, "garden_12", "garden_10");
		// garden_12's next name is final_hub, so completing the last garden returns to the hub.
		AddLevel("garden_12", "Garden 12 - gate", 31, LevelType.STORY, LevelWorld.SAMURAI, "final_hub", "garden_11");

		// Credits entries use LevelType.NONE; EndLevelCoroutine loads creditsSamurai,
		// creditsWizard or creditsPirate by name when a level of type GAS1, WIZARD1 or PIR1 ends
		// without success, so these three names must stay keys.
		AddLevel("creditsSamurai", "Credits_samurai", 33, LevelType.NONE, LevelWorld.SAMURAI, "storyWizard1", "garden_12");
		
		AddLevel("storyWizard1", "Wizard_story1", 35, LevelType.STORY, LevelWorld.WIZARD, "tutoTable", "creditsSamurai");
		
		// Unity ids need not follow chain order: tutoTable has 34 but comes after storyWizard1
		// with 35; in this class only LoadLevelByUnityID reads the id.
		AddLevel("tutoTable", "TutoTable", 34, LevelType.TUTO, LevelWorld.WIZARD, "hub_01_TutoEntree", "storyWizard1");
		
		AddLevel("hub_01_TutoEntree", "Wizard_tuto_entree_jonction", 36, LevelType.HUB, LevelWorld.WIZARD, "dungeon_01_entree", "tutoTable");
		AddLevel("dungeon_01_entree", "Wizard_level_entree_dungeon", 37, LevelType.WIZ9, LevelWorld.WIZARD, "dungeon_02_panoramics", "hub_01_TutoEntree");
		AddLevel("dungeon_02_panoramics", "Wizard_level_entree_panoramics", 38, LevelType.WIZ7, LevelWorld.WIZARD, "dungeon_03a_utilisation", "dungeon_01_entree");
		AddLevel("dungeon_03a_utilisation", "Wizard_level_walkorb_entree", 39, LevelType.WIZ1, LevelWorld.WIZARD, "hub_02", "dungeon_02_panoramics");
		// No entry names this copy as next, so it is reached only by name or by unity id 40; its
		// own next is hub_02, like the entry above.
		AddLevel("dungeon_03a_utilisation_copy", "Wizard_level_walkorb_entree_copy", 40, LevelType.WIZ1, LevelWorld.WIZARD, "hub_02", "dungeon_02_panoramics");
		AddLevel("hub_02", "Wizard_hub_orb", 41, LevelType.HUB, LevelWorld.WIZARD, "dungeon_03b_gardeps", "dungeon_03a_utilisation");
		AddLevel("dungeon_03b_gardeps", "Wizard_level_orbpuit", 42, LevelType.WIZ1, LevelWorld.WIZARD, "hub_03c_acceptGardeps", "hub_02");
		AddLevel("hub_03c_acceptGardeps", "Wizard_hub_accessepte", 44, LevelType.HUB, LevelWorld.WIZARD, "dungeon_04_spike", "dungeon_03b_gardeps");
		AddLevel("dungeon_04_spike", "Wizard_level_orbspikes", 45, LevelType.WIZ2, LevelWorld.WIZARD, "dungeon_05_doubletryangle", "hub_03c_acceptGardeps");
		AddLevel("dungeon_05_doubletryangle", "Wizard_level_tryangles", 46, LevelType.WIZ2, LevelWorld.WIZARD, "dungeon_06_trypintricasse", "dungeon_04_spike");
		AddLevel("dungeon_06_trypintricasse", "Wizard_level_pintricasse", 47, LevelType.WIZ2, LevelWorld.WIZARD, "dungeon_06_trypauveugle", "dungeon_05_doubletryangle");
		AddLevel("dungeon_06_trypauveugle", "Wizard_level_trypauveugle", 48, LevelType.WIZ2, LevelWorld.WIZARD, "dungeon_07_spinpyjorb", "dungeon_06_trypintricasse");
		AddLevel("dungeon_07_spinpyjorb", "Wizard_level_spinpyjorb", 49, LevelType.WIZ2, LevelWorld.WIZARD, "dungeon_07_spinsearchorb", "dungeon_06_trypauveugle");
		AddLevel("dungeon_07_spinsearchorb", "Wizard_level_spinsearchorb", 50, LevelType.WIZ2, LevelWorld.WIZARD, "dungeon_08_cubegren", "dungeon_07_spinpyjorb");
		AddLevel("dungeon_08_cubegren", "Wizard_level_cubegreen", 51, LevelType.WIZ3, LevelWorld.WIZARD, "dungeon_08_cubebleu", "dungeon_07_spinsearchorb");
		AddLevel("dungeon_08_cubebleu", "Wizard_level_cubeblue", 52, LevelType.WIZ3, LevelWorld.WIZARD, "dungeon_08_cubepanneau", "dungeon_08_cubegren");
		AddLevel("dungeon_08_cubepanneau", "Wizard_level_cubepanneau", 53, LevelType.WIZ3, LevelWorld.WIZARD, "dungeon_09_cubeconfplateau", "dungeon_08_cubebleu");
		AddLevel("dungeon_09_cubeconfplateau", "Wizard_level_cubeconfusion", 54, LevelType.WIZ3, LevelWorld.WIZARD, "dungeon_10_fakecube", "dungeon_08_cubepanneau");
		AddLevel("dungeon_10_fakecube", "Wizard_level_fakecube", 55, LevelType.WIZ3, LevelWorld.WIZARD, "dungeon_11_cube&trypcourt", "dungeon_09_cubeconfplateau");
		AddLevel("dungeon_11_cube&trypcourt", "Wizard_level_cube&trypcourt", 56, LevelType.WIZ3, LevelWorld.WIZARD, "rewarage", "dungeon_10_fakecube");
		AddLevel("rewarage", "Wizard_level_reward age", 57, LevelType.WIZ8, LevelWorld.WIZARD, "hub_04_choixtransfoCube", "dungeon_11_cube&trypcourt");
		AddLevel("hub_04_choixtransfoCube", "Wizard_hub_explicationTransfo", 58, LevelType.HUB, LevelWorld.WIZARD, "dungeon_13_transfocube", "rewarage");
		AddLevel("dungeon_13_transfocube", "Wizard_level_transfocube", 60, LevelType.WIZ4, LevelWorld.WIZARD, "dungeon_14_pegase_tryangle", "hub_04_choixtransfoCube");
		AddLevel("dungeon_14_pegase_tryangle", "Wizard_level_pegase_tryangle", 61, LevelType.WIZ4, LevelWorld.WIZARD, "dungeon_15_tourbillontransfo", "dungeon_13_transfocube");
		AddLevel("dungeon_15_tourbillontransfo", "Wizard_level_tournillonTransfo", 62, LevelType.WIZ4, LevelWorld.WIZARD, "dungeon_16_transfoPlusEquipiere", "dungeon_14_pegase_tryangle");
		AddLevel("dungeon_16_transfoPlusEquipiere", "Wizard_level_transfoPlusEquipiere", 63, LevelType.WIZ4, LevelWorld.WIZARD, "dungeon_17_passagetransfo", "dungeon_15_tourbillontransfo");
		AddLevel("dungeon_17_passagetransfo", "Wizard_level_passagetransfo", 64, LevelType.WIZ4, LevelWorld.WIZARD, "dungeon_18_volriciocube", "dungeon_16_transfoPlusEquipiere");
		AddLevel("dungeon_18_volriciocube", "Wizard_level_volriciocube", 65, LevelType.WIZ6, LevelWorld.WIZARD, "dungeon_19_boss", "dungeon_17_passagetransfo");
		AddLevel("dungeon_19_boss", "Wizard_level_boss", 66, LevelType.WIZ5, LevelWorld.WIZARD, "rewardBoots", "dungeon_18_volriciocube");
		AddLevel("rewardBoots", "Wizard_level_rewardBoots", 67, LevelType.WIZ8, LevelWorld.WIZARD, "hub_05_afterBoss", "dungeon_19_boss");
		AddLevel("hub_05_afterBoss", "Wizard_level_hub_05_afterBoss", 68, LevelType.HUB, LevelWorld.WIZARD, "dungeon_20_sandulecaixe", "rewardBoots");
		AddLevel("dungeon_20_sandulecaixe", "Wizard_level_dungeon_20_sandulecaixe", 70, LevelType.WIZ10, LevelWorld.WIZARD, "dungeon_21_banquise", "hub_05_afterBoss");
		AddLevel("dungeon_21_banquise", "Wizard_level_dungeon_21_banquise", 71, LevelType.WIZ11, LevelWorld.WIZARD, "dungeon_22_vue",  "dungeon_20_sandulecaixe");
		AddLevel("dungeon_22_vue", "Wizard_level_dungeon_22_vue", 72, LevelType.WIZ12, LevelWorld.WIZARD, "dungeon_23_banquisevalon",  "dungeon_21_banquise");
		AddLevel("dungeon_23_banquisevalon", "Wizard_level_dungeon_23_banquisevalon", 73, LevelType.WIZ13, LevelWorld.WIZARD, "dungeon_24_championsvalon",  "dungeon_22_vue");
		AddLevel("dungeon_24_championsvalon", "Wizard_level_dungeon_24_championsvalon", 74, LevelType.WIZ15, LevelWorld.WIZARD, "dungeon_25_pylonecaixe",  "dungeon_23_banquisevalon");
		AddLevel("dungeon_25_pylonecaixe", "Wizard_level_dungeon_25_pylonecaixe", 75, LevelType.WIZ14, LevelWorld.WIZARD, "dungeon_26_rideau",  "dungeon_24_championsvalon");
		AddLevel("dungeon_26_rideau", "Wizard_level_dungeon_26_rideau", 76, LevelType.WIZ16, LevelWorld.WIZARD, "dungeon_27_champignons&cubes",  "dungeon_25_pylonecaixe");
		AddLevel("dungeon_27_champignons&cubes", "Wizard_level_dungeon_27_champignons&cubes", 77, LevelType.WIZ17, LevelWorld.WIZARD, "rewardCaisse",  "dungeon_26_rideau");
		AddLevel("rewardCaisse", "Wizard_level_rewardCaisse", 78, LevelType.WIZ18, LevelWorld.WIZARD, "hub_06_afterBossCaisse",  "dungeon_27_champignons&cubes");
		// Names itself as next, so completing this hub loads it again; no entry here has
		// creditsWizard as next.
		AddLevel("hub_06_afterBossCaisse", "Wizard_level_hub_06_afterBossCaisse", 79, LevelType.HUB, LevelWorld.WIZARD, "hub_06_afterBossCaisse",  "rewardCaisse");
		AddLevel("creditsWizard", "Wizard_credits", 69, LevelType.NONE, LevelWorld.WIZARD, "storyPirate1",  "hub_06_afterBossCaisse");
		// From here on every pirate entry's previous name is hub_06_afterBossCaisse, so a failed
		// pirate level that is not of type PIR1 goes back to that hub rather than to the prior
		// dungeon.
		AddLevel("storyPirate1", "Pirate_story1", 81, LevelType.STORY, LevelWorld.PIRATE, "tuto1pirate",  "hub_06_afterBossCaisse");
		AddLevel("tuto1pirate", "Pirate_tuto1", 80, LevelType.TUTO, LevelWorld.PIRATE, "dungeon1_1gauche",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_1gauche", "Pirate_dungeon1_1gauche", 82, LevelType.GENGUNTURN, LevelWorld.PIRATE, "dungeon1_2papoumigaine",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_2papoumigaine", "Pirate_dungeon1_2papoum", 83, LevelType.GENGUNTURN, LevelWorld.PIRATE, "dungeon1_3grippe",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_3grippe", "Pirate_dungeon1_3grippe", 84, LevelType.GENGUNTURN, LevelWorld.PIRATE, "dungeon1_4deux",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_4deux", "Pirate_dungeon1_4deux", 85, LevelType.GUNLOBGUN, LevelWorld.PIRATE, "dungeon1_5scie",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_5scie", "Pirate_dungeon1_5scie", 86, LevelType.GUNLOBGUN, LevelWorld.PIRATE, "dungeon1_6cartes",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_6cartes", "Pirate_dungeon1_6cartes", 87, LevelType.GUNLOBGUN, LevelWorld.PIRATE, "dungeon1_7balance",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_7balance", "Pirate_dungeon1_7balance", 88, LevelType.GUNLOBGUN, LevelWorld.PIRATE, "dungeon1_8coin",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_8coin", "Pirate_dungeon1_8coin", 89, LevelType.GUNLOBGUN, LevelWorld.PIRATE, "dungeon1_9lagune",  "hub_06_afterBossCaisse");
		// Unity ids in this run go down from 95 to 90 while the chain goes forward; the id search
		// does not depend on order.
		AddLevel("dungeon1_9lagune", "Pirate_dungeon1_9lagune", 95, LevelType.GUNPIC, LevelWorld.PIRATE, "dungeon1_10etang",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_10etang", "Pirate_dungeon1_10etang", 94, LevelType.GUNPIC, LevelWorld.PIRATE, "dungeon1_11onde",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_11onde", "Pirate_dungeon1_11onde", 93, LevelType.GUNPIC, LevelWorld.PIRATE, "dungeon1_12methode",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_12methode", "Pirate_dungeon1_12methode", 92, LevelType.GUNPIC, LevelWorld.PIRATE, "dungeon1_13morse",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_13morse", "Pirate_dungeon1_13morse", 91, LevelType.GUNPIC, LevelWorld.PIRATE, "dungeon1_14certaines",  "hub_06_afterBossCaisse");
		AddLevel("dungeon1_14certaines", "Pirate_dungeon1_14certain", 90, LevelType.GUNPIC, LevelWorld.PIRATE, "dungeon1_15boss",  "hub_06_afterBossCaisse");
		// Shares unity id 80 with tuto1pirate, so LoadLevelByUnityID(80) loads whichever of the
		// two the Hashtable enumerates first, and Hashtable order is not defined.
		AddLevel("creditsPirate", "Pirate_credits", 80, LevelType.NONE, LevelWorld.PIRATE, "title", "hub_06_afterBossCaisse");
		// The only entry with unity id 0; success on intro_eclipse_2 or creditsPirate leads here.
		AddLevel("title", "Menu", 0, LevelType.MENU, LevelWorld.NONE, "", "");
	}
	
	/// <summary>
	/// Shorter chain with no samurai or pirate entries: the intros lead straight to
	/// hub_01_TutoEntree, the wizard run stops at hub_05_afterBoss, then creditsWizard, then title.
	/// </summary>
	private void PopulateLevelsTableLITE()
	{
		AddLevel("intro_eclipse_1", "Intro Eclipse1", 14, LevelType.INTRO, LevelWorld.NONE, "intro_eclipse_2", "intro_eclipse_1");
		// Unlike the full table, intro_eclipse_2 goes directly to hub_01_TutoEntree instead of
		// title.
		AddLevel("intro_eclipse_2", "Intro Eclipse2", 15, LevelType.INTRO, LevelWorld.NONE, "hub_01_TutoEntree", "intro_eclipse_1");

		// No entry's next name leads to storyWizard1 here, so it and tutoTable are reached only by
		// name or unity id.
		AddLevel("storyWizard1", "Wizard_story1", 35, LevelType.STORY, LevelWorld.WIZARD, "tutoTable", "creditsSamurai");
		AddLevel("tutoTable", "TutoTable", 34, LevelType.TUTO, LevelWorld.WIZARD, "hub_01_TutoEntree", "storyWizard1");
		
		AddLevel("hub_01_TutoEntree", "Wizard_tuto_entree_jonction", 36, LevelType.HUB, LevelWorld.WIZARD, "dungeon_01_entree", "tutoTable");
		AddLevel("dungeon_01_entree", "Wizard_level_entree_dungeon", 37, LevelType.WIZ9, LevelWorld.WIZARD, "dungeon_02_panoramics", "hub_01_TutoEntree");
		AddLevel("dungeon_02_panoramics", "Wizard_level_entree_panoramics", 38, LevelType.WIZ7, LevelWorld.WIZARD, "dungeon_03a_utilisation", "dungeon_01_entree");
		AddLevel("dungeon_03a_utilisation", "Wizard_level_walkorb_entree", 39, LevelType.WIZ1, LevelWorld.WIZARD, "hub_02", "dungeon_02_panoramics");
		AddLevel("dungeon_03a_utilisation_copy", "Wizard_level_walkorb_entree_copy", 40, LevelType.WIZ1, LevelWorld.WIZARD, "hub_02", "dungeon_02_panoramics");
		AddLevel("hub_02", "Wizard_hub_orb", 41, LevelType.HUB, LevelWorld.WIZARD, "dungeon_03b_gardeps", "dungeon_03a_utilisation");
		AddLevel("dungeon_03b_gardeps", "Wizard_level_orbpuit", 42, LevelType.WIZ1, LevelWorld.WIZARD, "hub_03c_acceptGardeps", "hub_02");
		AddLevel("hub_03c_acceptGardeps", "Wizard_hub_accessepte", 44, LevelType.HUB, LevelWorld.WIZARD, "dungeon_04_spike", "dungeon_03b_gardeps");
		AddLevel("dungeon_04_spike", "Wizard_level_orbspikes", 45, LevelType.WIZ2, LevelWorld.WIZARD, "dungeon_05_doubletryangle", "hub_03c_acceptGardeps");
		AddLevel("dungeon_05_doubletryangle", "Wizard_level_tryangles", 46, LevelType.WIZ2, LevelWorld.WIZARD, "dungeon_06_trypintricasse", "dungeon_04_spike");
		AddLevel("dungeon_06_trypintricasse", "Wizard_level_pintricasse", 47, LevelType.WIZ2, LevelWorld.WIZARD, "dungeon_06_trypauveugle", "dungeon_05_doubletryangle");
		AddLevel("dungeon_06_trypauveugle", "Wizard_level_trypauveugle", 48, LevelType.WIZ2, LevelWorld.WIZARD, "dungeon_07_spinpyjorb", "dungeon_06_trypintricasse");
		AddLevel("dungeon_07_spinpyjorb", "Wizard_level_spinpyjorb", 49, LevelType.WIZ2, LevelWorld.WIZARD, "dungeon_07_spinsearchorb", "dungeon_06_trypauveugle");
		AddLevel("dungeon_07_spinsearchorb", "Wizard_level_spinsearchorb", 50, LevelType.WIZ2, LevelWorld.WIZARD, "dungeon_08_cubegren", "dungeon_07_spinpyjorb");
		AddLevel("dungeon_08_cubegren", "Wizard_level_cubegreen", 51, LevelType.WIZ3, LevelWorld.WIZARD, "dungeon_08_cubebleu", "dungeon_07_spinsearchorb");
		AddLevel("dungeon_08_cubebleu", "Wizard_level_cubeblue", 52, LevelType.WIZ3, LevelWorld.WIZARD, "dungeon_08_cubepanneau", "dungeon_08_cubegren");
		AddLevel("dungeon_08_cubepanneau", "Wizard_level_cubepanneau", 53, LevelType.WIZ3, LevelWorld.WIZARD, "dungeon_09_cubeconfplateau", "dungeon_08_cubebleu");
		AddLevel("dungeon_09_cubeconfplateau", "Wizard_level_cubeconfusion", 54, LevelType.WIZ3, LevelWorld.WIZARD, "dungeon_10_fakecube", "dungeon_08_cubepanneau");
		AddLevel("dungeon_10_fakecube", "Wizard_level_fakecube", 55, LevelType.WIZ3, LevelWorld.WIZARD, "dungeon_11_cube&trypcourt", "dungeon_09_cubeconfplateau");
		AddLevel("dungeon_11_cube&trypcourt", "Wizard_level_cube&trypcourt", 56, LevelType.WIZ3, LevelWorld.WIZARD, "rewarage", "dungeon_10_fakecube");
		AddLevel("rewarage", "Wizard_level_reward age", 57, LevelType.WIZ8, LevelWorld.WIZARD, "hub_04_choixtransfoCube", "dungeon_11_cube&trypcourt");
		AddLevel("hub_04_choixtransfoCube", "Wizard_hub_explicationTransfo", 58, LevelType.HUB, LevelWorld.WIZARD, "dungeon_13_transfocube", "rewarage");
		AddLevel("dungeon_13_transfocube", "Wizard_level_transfocube", 60, LevelType.WIZ4, LevelWorld.WIZARD, "dungeon_14_pegase_tryangle", "hub_04_choixtransfoCube");
		AddLevel("dungeon_14_pegase_tryangle", "Wizard_level_pegase_tryangle", 61, LevelType.WIZ4, LevelWorld.WIZARD, "dungeon_15_tourbillontransfo", "dungeon_13_transfocube");
		AddLevel("dungeon_15_tourbillontransfo", "Wizard_level_tournillonTransfo", 62, LevelType.WIZ4, LevelWorld.WIZARD, "dungeon_16_transfoPlusEquipiere", "dungeon_14_pegase_tryangle");
		AddLevel("dungeon_16_transfoPlusEquipiere", "Wizard_level_transfoPlusEquipiere", 63, LevelType.WIZ4, LevelWorld.WIZARD, "dungeon_17_passagetransfo", "dungeon_15_tourbillontransfo");
		AddLevel("dungeon_17_passagetransfo", "Wizard_level_passagetransfo", 64, LevelType.WIZ4, LevelWorld.WIZARD, "dungeon_18_volriciocube", "dungeon_16_transfoPlusEquipiere");
		AddLevel("dungeon_18_volriciocube", "Wizard_level_volriciocube", 65, LevelType.WIZ6, LevelWorld.WIZARD, "dungeon_19_boss", "dungeon_17_passagetransfo");
		AddLevel("dungeon_19_boss", "Wizard_level_boss", 66, LevelType.WIZ5, LevelWorld.WIZARD, "rewardBoots", "dungeon_18_volriciocube");
		AddLevel("rewardBoots", "Wizard_level_rewardBoots", 67, LevelType.WIZ8, LevelWorld.WIZARD, "hub_05_afterBoss", "dungeon_19_boss");
		// dungeon_20_sandulecaixe is not in this table, so the chain goes from hub_05_afterBoss to
		// the wizard credits.
		AddLevel("hub_05_afterBoss", "Wizard_level_hub_05_afterBoss", 68, LevelType.HUB, LevelWorld.WIZARD, "creditsWizard", "rewardBoots");
		// Here creditsWizard's next is title and its previous is hub_05_afterBoss, unlike the full
		// table.
		AddLevel("creditsWizard", "Wizard_credits", 69, LevelType.NONE, LevelWorld.WIZARD, "title", "hub_05_afterBoss");
		AddLevel("title", "Menu", 0, LevelType.MENU, LevelWorld.NONE, "", "");
	}

	/// <summary>
	/// Writes the volumes held by HUDManager to PlayerPrefs and calls Save so they are on disk for
	/// the next launch; the language value is not stored.
	/// </summary>
	private void OnApplicationQuit()
	{
		// Needs HUDManager.instance to still exist when the application quits.
		var opts = HUDManager.instance.Options;
		PlayerPrefs.SetInt(_soundsVolumeKey, opts._soundsVolume);
		PlayerPrefs.SetInt(_musicVolumeKey, opts._musicVolume);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Same writes as OnApplicationQuit but from the given options; a -1 read from a missing key in
	/// ClearAllSavedData is written back as -1.
	/// </summary>
	private void RestorePlayerOptions(PlayerOptions opts)
	{
		PlayerPrefs.SetInt(_soundsVolumeKey, opts._soundsVolume);
		PlayerPrefs.SetInt(_musicVolumeKey, opts._musicVolume);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// DeleteAll also removes every level status key, so each level reads as LOCKED the next time
	/// LoadLevelStatus runs; only the two volumes are put back.
	/// </summary>
	public void ClearAllSavedData()
	{
		// We keep the volume settings, so read them first and save them again.
		PlayerOptions opts = new PlayerOptions(PlayerPrefs.GetInt(_soundsVolumeKey, -1), PlayerPrefs.GetInt(_musicVolumeKey, -1), 0);
		// Level objects in memory keep their _levelStatus; they change only when LoadLevelStatus
		// next reads them.
		PlayerPrefs.DeleteAll();
		RestorePlayerOptions(opts);
	}

	/// <summary>
	/// FindGameObjectWithTag returns one object, so only one LoadingScreen-tagged object is
	/// destroyed per call, and Destroy takes effect at the end of the frame.
	/// </summary>
	private void HideLoadingScreen()
	{
		if (GameObject.FindGameObjectWithTag("LoadingScreen") != null)
		{
			GameObject loadingScreen = GameObject.FindGameObjectWithTag("LoadingScreen");
			GameObject.Destroy(loadingScreen);
		}
		
		// Cleared whether or not a loading screen object was found.
		_showingLoadingScreen = false;
	}

	/// <summary>
	/// Requires _currentLevel to be set. A SAMURAIGARDENCHALLENGE level is marked COMPLETED
	/// whatever success is, but its next level is not unlocked; any other level changes status only
	/// on success.
	/// </summary>
	private IEnumerator EndLevelCoroutine(bool success)
	{
		{
			if (_currentLevel._levelType == LevelType.SAMURAIGARDENCHALLENGE)
			{
				// The loaded status is overwritten on the next line; SaveLevelStatus then deletes
				// the name_LOCKED key and writes name_COMPLETED.
				LoadLevelStatus(_currentLevel);
				_currentLevel._levelStatus = LevelStatus.COMPLETED;
				SaveLevelStatus(_currentLevel);
			}			
			else if (success)
			{
				LoadLevelStatus(_currentLevel);
				_currentLevel._levelStatus = LevelStatus.COMPLETED;
				SaveLevelStatus(_currentLevel);
				
				_previousLevel = _currentLevel;
				// _nextLevelName must be a key, since the next lines read the Level this returns.
				Level nextLevel = (Level) _levels[_currentLevel._nextLevelName];
				
				LoadLevelStatus(nextLevel);
				// Only a LOCKED next level becomes CURRENT, so replaying an earlier level never
				// demotes progress: if garden_4 is already COMPLETED, finishing garden_3 leaves it
				// COMPLETED; if garden_4 is LOCKED it becomes CURRENT and is saved.
				if (nextLevel._levelStatus == LevelStatus.LOCKED)
				{
					nextLevel._levelStatus = LevelStatus.CURRENT;
					SaveLevelStatus(nextLevel);
				}
			}
			// Reported on success and failure alike, as seconds since OnLevelWasLoaded.
			AchievementManager.LevelEnded(Time.time - _timeStartLevel);
			
			// Mutes and fades only if a MainCamera-tagged object exists.
			FadeCameraOut();
			
			// Statuses are already saved with PlayerPrefs.Save before this two-second wait, and no
			// scene changes until it ends.
			yield return new WaitForSeconds(2.0f);
			
			// next level
			if (success)
			{
				// Success always follows _nextLevelName, even for a SAMURAIGARDENCHALLENGE level
				// whose next level was not unlocked above.
				LoadLevel(_currentLevel._nextLevelName);
			}
			else if (_currentLevel._levelType == LevelType.GAS1)
			{
				// Failure branches are tested by type in the order GAS1, WIZARD1, PIR1; each sends
				// its world to the credits scene instead of back.
				LoadLevel("creditsSamurai");
			}			
			else if (_currentLevel._levelType == LevelType.WIZARD1)
			{
				LoadLevel("creditsWizard");
			}
			else if (_currentLevel._levelType == LevelType.PIR1)
			{
				LoadLevel("creditsPirate");
			}
			else
			{
				// Any other failure loads _previousLevelName, e.g. failing garden_5_1 loads
				// garden_4.
				LoadLevel(_currentLevel._previousLevelName);
			}
		}
	}
	
	/// <summary>
	/// Needs a MainCamera-tagged object with an AudioListener and a live HUDManager.instance; it
	/// hides the HUD, fades, waits half a second, then swaps the scene.
	/// </summary>
	private IEnumerator LoadLevelCoroutine(string nextLevelName)
	{
		// FadeCameraOut turned this listener off during the end-of-level fade, so it is turned
		// back on before the next scene loads.
		GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioListener>().enabled = true;
		// Tell the HUD to turn off.
		HUDManager.instance.gameObject.SendMessage("HUDHide");
		
		// Fade out.
		FadeCameraIn();
		
		yield return new WaitForSeconds(0.5f);
		
		// Loads by name, so the table key must equal the scene's name in the build.
		Application.LoadLevel(nextLevelName);
	}

	/// <summary>
	/// One key per status: the level name, an underscore and the enum name, with the enum's int as
	/// value, e.g. garden_3 COMPLETED writes garden_3_COMPLETED. A non-LOCKED save deletes
	/// garden_3_LOCKED so LoadLevelStatus stops reading it as locked; CURRENT keys are never
	/// deleted, so a level can hold both CURRENT and COMPLETED keys.
	/// </summary>
	private void SaveLevelStatus(Level level)
	{
		if (level._levelStatus != LevelStatus.LOCKED)
			PlayerPrefs.DeleteKey(level._levelName + "_" + LevelStatus.LOCKED);
		PlayerPrefs.SetInt(level._levelName + "_" + level._levelStatus, (int)level._levelStatus);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Reads the name_LOCKED, name_COMPLETED and name_CURRENT keys in that priority into
	/// level._levelStatus; if no key matches, the status in memory is left as it was.
	/// </summary>
	private void LoadLevelStatus(Level level)
	{
		if ((!PlayerPrefs.HasKey(level._levelName + "_" + LevelStatus.CURRENT)) 
			&& (!PlayerPrefs.HasKey(level._levelName + "_" + LevelStatus.COMPLETED)))
		{
			// A level with neither a CURRENT nor a COMPLETED key gets an explicit LOCKED key, so
			// the first test below matches; it is set without PlayerPrefs.Save here and is written
			// out by a later Save.
			PlayerPrefs.SetInt(level._levelName + "_" + LevelStatus.LOCKED, (int)LevelStatus.LOCKED);
		}
		
		// LOCKED is tested first, so a level whose LOCKED key is still present reads as LOCKED
		// even if a COMPLETED key also exists.
		if (PlayerPrefs.GetInt(level._levelName + "_" + LevelStatus.LOCKED, -1) == (int)LevelStatus.LOCKED)
		{
			level._levelStatus = LevelStatus.LOCKED;
		}
		else if (PlayerPrefs.GetInt(level._levelName + "_" + LevelStatus.COMPLETED, -1) == (int)LevelStatus.COMPLETED)
		{
			// COMPLETED ranks above CURRENT, so a level holding both keys reads COMPLETED.
			level._levelStatus = LevelStatus.COMPLETED;
		}
		else if (PlayerPrefs.GetInt(level._levelName + "_" + LevelStatus.CURRENT, -1) == (int)LevelStatus.CURRENT)
		{
			level._levelStatus = LevelStatus.CURRENT;
		}
			
	}
	
	/// <summary>
	/// Passes on only levels LOCKED in memory; UnlockLevel re-reads the saved status before
	/// changing anything.
	/// </summary>
	public void UnlockEverything()
	{
		foreach (DictionaryEntry iterator in _levels)
		{
			Level level = (Level)iterator.Value;
			if (level._levelStatus == LevelStatus.LOCKED)
			{
				UnlockLevel(level);
			}
		}
	}
	
	/// <summary>
	/// Loads the saved status first, so an already CURRENT or COMPLETED level keeps it; only a
	/// saved LOCKED level becomes CURRENT and is saved, which deletes its LOCKED key.
	/// </summary>
	public void UnlockLevel(Level level)
	{
		LoadLevelStatus(level);
		if (level._levelStatus == LevelStatus.LOCKED)
		{
			level._levelStatus = LevelStatus.CURRENT;
			SaveLevelStatus(level);
		}			
	}
		
	/// <summary>
	/// Public entry points for the end of a level; the success flag picks the branches in
	/// EndLevelCoroutine, and each call starts its own coroutine.
	/// </summary>
	public void LevelComplete()
	{
		StartEndLevelCoroutine(true);
	}
	
	public void LevelFailed()
	{
		StartEndLevelCoroutine(false);
	}
	
	/// <summary>
	/// Reports the level time as EndLevelCoroutine does, but changes no status and loads no scene.
	/// </summary>
	public void ShowGameOver()
	{	
		// level record time
		AchievementManager.LevelEnded(Time.time - _timeStartLevel);
		
		// SendMessage with default options reports an error if no component on the HUD object has
		// a ShowGameOver method.
		HUDManager.instance.gameObject.SendMessage("ShowGameOver");
	}
	
	/// <summary>
	/// Coroutines run on this MonoBehaviour, so deactivating or destroying its game object stops
	/// them mid-wait.
	/// </summary>
	private void StartEndLevelCoroutine(bool success)
	{
		StartCoroutine(EndLevelCoroutine(success));
	}

	private void StartLoadLevelCoroutine(string nextLevelName)
	{
		StartCoroutine(LoadLevelCoroutine(nextLevelName));
	}

	/// <summary>
	/// levelName must be a key; the entry's _levelName, equal to the key, is what reaches
	/// Application.LoadLevel.
	/// </summary>
	public void LoadLevel(string levelName)
	{
		Level nextLevel = (Level) _levels[levelName];
		StartLoadLevelCoroutine(nextLevel._levelName);
	}
	
	/// <summary>
	/// Looks up the entry keyed by the currently loaded scene's name, so the scene that is showing
	/// is loaded again.
	/// </summary>
	public void StartLoadLevelByUnityID(int unityId)
	{
		Level nextLevel = (Level) _levels[Application.loadedLevelName];
		StartLoadLevelCoroutine(nextLevel._levelName);
	}
	
	/// <summary>
	/// Scans every entry, logging each key and id with colour rich-text tags, and loads the first
	/// whose _unityId matches; with no match nothing is loaded, and with a duplicate id the match
	/// depends on Hashtable order.
	/// </summary>
	public void LoadLevelByUnityID(int unityId)
	{
		IDictionaryEnumerator iterator = _levels.GetEnumerator();
		
		while (iterator.MoveNext())
		{
			Debug.Log("<color=green>key: </color> " + iterator.Key + " <color=green>UnityId: </color> " + ((Level) iterator.Value)._unityId);

			// The return after LoadLevel stops the scan, so at most one load starts per call.
			if (((Level) iterator.Value)._unityId == unityId)
			{
				LoadLevel(((Level) iterator.Value)._levelName);
				return;
			}
		}
	}
	
	/// <summary>
	/// Adds a new FadeToBlack component to the camera on each call, without the listener change
	/// FadeCameraOut makes; with no MainCamera-tagged object nothing happens.
	/// </summary>
	private void FadeCameraIn()
	{
		// The tag is looked up twice, once to test and once to fetch the same object.
		if (GameObject.FindGameObjectWithTag("MainCamera") != null)
		{
			GameObject camera = GameObject.FindWithTag("MainCamera");
			camera.AddComponent<FadeToBlack>();
			_showingLoadingScreen = true;
		}
	}

	/// <summary>
	/// Disables the camera's AudioListener, which LoadLevelCoroutine turns back on, so the
	/// MainCamera object must carry an AudioListener.
	/// </summary>
	private void FadeCameraOut()
	{
		if (GameObject.FindGameObjectWithTag("MainCamera") != null)
		{
			GameObject camera = GameObject.FindWithTag("MainCamera");
			camera.GetComponent<AudioListener>().enabled = false;
			camera.AddComponent<FadeToBlack>();
			_showingLoadingScreen = true;
		}
	}
}
