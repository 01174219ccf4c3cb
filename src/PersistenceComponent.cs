/*
 * Gives a scene object a lasting id and reports it as seen for its counted type. When
 * spawnOnlyOnce is set, Start destroys an object whose Picked_ flag was stored earlier, and Pick
 * stores that flag.
 */
using UnityEngine;

/////////////////////////////////
// PersistenceComponent        //
/////////////////////////////////
public class PersistenceComponent : MonoBehaviour {
	public CountedObjectType countedObjectType;
	private bool spawnOnlyOnce = false;
	private string id;
	
	private void ComputeID() {
		if(id == null) {
			GameObject parent = this.gameObject;
			string path = parent.name;
			
			while(parent.transform.parent != null) 
			{
				parent = parent.transform.parent.gameObject;
				path = parent.name + "/" + path;
			}
			// The id joins the scene name and the hierarchy path: Coin3 under Coins under Root in
			// scene L1 gives L1:Root/Coins/Coin3.
			id = Application.loadedLevelName + ":" + path;
		}
	}
	
	void Start () {
		ComputeID ();
		ObjectCounterManager.See(countedObjectType);
		if(spawnOnlyOnce) {
			IDataAccessPolicy pol = new PlayerPrefsAccessPolicy();
			string pickedId = "Picked_" + id;
			int picked = pol.GetIntValue(pickedId);
			if(picked == 1) {
				Destroy(this.gameObject);
			}
		}
	}
	
	private void Pick() {
		if(spawnOnlyOnce) {
			IDataAccessPolicy pol = new PlayerPrefsAccessPolicy();
			pol.SetIntValue("Picked_" + id, 1);
		}
	}
}
