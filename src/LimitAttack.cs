/*
 * Passes a click on this object to the linked LimitScript's limitattack.
 */
using UnityEngine;

public class LimitAttack : MonoBehaviour {
	public LimitScript limitclass;
	
	void OnClick () {
		limitclass.limitattack ();
	}
}
