/*
 * Forwards gameplay messages to ObjectCounterManager. A score of zero is skipped, kills and used
 * lives add one each, and a juggle of n adds n minus 3, so 5 adds 2.
 */
using UnityEngine;

/////////////////////////////////
// NinjaListener               //
/////////////////////////////////
public class NinjaListener : MonoBehaviour {
	void ListenerAddScore (int i) {
		if(i != 0)
			ObjectCounterManager.Pick(CountedObjectType.score, i);
	}
	
	void ListenerAddKill () {
		ObjectCounterManager.Pick(CountedObjectType.kill);
	}
	
	void ListenerUsedLife () {
		ObjectCounterManager.Pick(CountedObjectType.usedLives);
	}
	
	void ListenerScarecrowJuggle (int juggleNumber) {
		ObjectCounterManager.Pick(CountedObjectType.scarecrowJuggle, juggleNumber - 3);
	}	
}
