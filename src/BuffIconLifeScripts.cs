/*
 * Runs a countdown for one buff icon. While on is set, the child progress bar fills from 0 to 1
 * over life seconds. When the time is up, the icon goes back under the game manager's panel, the
 * buff grid is repositioned and the icon is deactivated.
 */
using UnityEngine;

public class BuffIconLifeScripts : MonoBehaviour {
	[System.NonSerialized]
	public bool on;
	[System.NonSerialized]
	public float life;
	[System.NonSerialized]
	public float lifedemp;

	UIProgressBar cooltimegage;

	GameManager gameclass;

	void OnEnable () {
		// Reset on every enable, so a reused icon starts with an empty gauge.
		lifedemp = 0f;
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		cooltimegage = this.gameObject.transform.GetChild(0).GetComponent<UIProgressBar>();
	}


	void Update () {
		if(on){
			lifedemp += Time.deltaTime;
			// With life 10 and lifedemp 2.5, the bar reads 0.25.
			float gage = lifedemp/life;
			cooltimegage.value = gage;
			if(lifedemp >= life){
				this.gameObject.transform.parent = gameclass.panel.transform;
				this.gameObject.transform.localPosition = Vector3.one;
				gameclass.BuffGrid.Reposition();
				on = false;
				gameObject.SetActive(false);
			}
		}
	}
}
