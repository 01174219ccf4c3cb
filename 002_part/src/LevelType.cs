using UnityEngine;

/// <summary>
/// The last value marks levels outside the five worlds.
/// </summary>
public enum LevelWorld {
	world0,
	world1,
	world2,
	world3,
	world4,
	other
}

public enum LevelType {
	tutorial,
	gameplay,
	story,
	system,
    special,
	loading
}
