/*
 * Clickable bonus that grants a tenth of Bounsgold, floored (1234 gives 123), hides itself half a
 * second later, and each frame shows the Korean object when languageNum is 0 and the English one
 * otherwise.
 */
using UnityEngine;

public class BounsGold : MonoBehaviour {

	[System.NonSerialized]
	public float Bounsgold;

	public GameObject korean;
	public GameObject english;

	GameManager gameclass;
	void Start () {
			gameclass = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager> ();
	}

	void OnClick()
	{
		gameclass.goldiconOnStart (Mathf.Floor (Bounsgold * 0.1f));
		Invoke ("objoff", 0.5f);
	}

	void objoff()
	{
		transform.gameObject.SetActive (false);
	}

	void Update()
	{
		if (gameclass.languageNum == 0) {
				korean.SetActive (true);
				english.SetActive (false);
						}  else {
			korean.SetActive(false);
			english.SetActive (true);

	}

	}
}
