/*
 * Hides its parent panel on click, clears DetailInfoOn when that parent is tagged DetailInfo, and
 * plays its sound when SoundOnOff is 0.
 */
using UnityEngine;

public class BtnClose : MonoBehaviour {

	public GameObject parent;
	GameManager gameclass;

	void Start()
	{
		gameclass = GameObject.Find ("GameManager").GetComponent<GameManager> ();
	}

	void OnClick()
	{
		if (parent.transform.CompareTag ("DetailInfo")) {
			gameclass.DetailInfoOn = false;
				}
		if (gameclass.SoundOnOff == 0) {
				audio.Play ();
				}

		parent.SetActive (false);
	}
}
