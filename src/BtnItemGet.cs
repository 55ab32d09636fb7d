/*
 * Holds a SlotScripts reference; its click handler has an empty body.
 */
using UnityEngine;

public class BtnItemGet : MonoBehaviour {

	public SlotScripts slotscripts;

	void OnClick()
	{


	}

}
