using UnityEngine;
using System.Collections;

/// <summary>
/// Fades a map name banner in over one second, holds it, fades it out and then disables the object.
/// </summary>
public class MapName : MonoBehaviour {
	
	void OnEnable () {
		// The object named Clear skips the fade in: it shows at full alpha at once, then is faded out
		// and disabled.
		if (gameObject.name == "Clear") {
			TweenAlpha.Begin (gameObject, 0, 1);
			StartCoroutine (lifeEnd ());
		} else {
			TweenAlpha.Begin (gameObject, 0, 0);
			TweenAlpha.Begin (gameObject, 1, 1);
			StartCoroutine (lifeEnd ());		
		}
	}
	
	/// <summary>
	/// The banner disappears three seconds after enabling: two seconds shown, then a one second
	/// fade.
	/// </summary>
	IEnumerator lifeEnd(){
		yield return new WaitForSeconds (2f);
		TweenAlpha.Begin (gameObject, 1, 0);
		yield return new WaitForSeconds (1f);
		gameObject.SetActive (false);
	}
}
