/// <summary>
/// Kinds of per-level tallies; the final count member equals the number of kinds, eight.
/// </summary>
public enum CountedObjectType {
	coin,
	maskblue,
	maskgreen,
	maskgold,
	score,
	kill,
	usedLives,
	scarecrowJuggle,
	count
}
