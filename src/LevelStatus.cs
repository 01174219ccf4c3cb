/*
 * LevelStatus lists progress states in a lower-case set and an upper-case set; MatteAlignment
 * offers center and bottom.
 */
using UnityEngine;

/////////////////////////////////
// LevelStatus                 //
/////////////////////////////////
public enum LevelStatus {
	locked,
	unlocked,
	completed,
	LOCKED,
	CURRENT,
	COMPLETED
}

/////////////////////////////////
// MatteAlignment              //
/////////////////////////////////
public enum MatteAlignment {
	center,
	bottom
}
