using UnityEngine;

/// <summary>
/// Empty component; all buy-now behaviour lives in BuyNowMenuPage.
/// </summary>
public class BuyNow : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
}
