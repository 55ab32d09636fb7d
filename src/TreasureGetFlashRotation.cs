using UnityEngine;

/// <summary>
/// Spins slowly and continuously around the Z axis.
/// </summary>
public class TreasureGetFlashRotation : MonoBehaviour {

	private float angle = 0;
	
	// Update is called once per frame
	void Update () {
		angle += Time.deltaTime * 2;
		transform.rotation = Quaternion.Euler(0,0,-angle);
	}
}
