using UnityEngine;

public class Itemtest : MonoBehaviour {

	public Item item ;
	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		// Logs every frame; item must be assigned in the Inspector.
		Debug.Log(item.itemPhase);
	}
}
