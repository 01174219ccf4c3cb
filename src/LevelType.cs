using UnityEngine;

/// <summary>
/// The value other marks levels outside the five worlds.
/// </summary>
public enum LevelWorld {
	world0,
	world1,
	world2,
	world3,
	world4,
	other,
	NONE,
	SAMURAI,
	WIZARD,
	PIRATE
}

public enum LevelType {
	tutorial,
	gameplay,
	story,
	system,
    special,
	loading,
	INTRO,
	HUB,
	STORY,
	ACTION,
	TUTO,
	WIZ1,
	WIZ2,
	WIZ3,
	WIZ4,
	WIZ5,
	WIZ6,
	WIZ7,
	WIZ8,
	WIZ9,
	WIZ10,
	WIZ11,
	WIZ12,
	WIZ13,
	WIZ14,
	WIZ15,
	WIZ16,
	WIZ17,
	WIZ18,
	GENGUNTURN,
	GUNLOBGUN,
	GUNPIC,
	NONE,
	MENU,
	SAMURAIGARDENCHALLENGE,
	GAS1,
	PIR1,
	WIZARD1
}
