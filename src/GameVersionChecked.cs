/*
 * Downloads the app's store page at startup. If the page text lacks the expected version marker,
 * it shows the update popup, hides the title background and pauses the game by setting the time
 * scale to zero.
 */
using UnityEngine;
using System.Collections;

public class GameVersionChecked : MonoBehaviour {

	public GameObject VersionCheckedPopup;
	public GameObject BGtitle;

	string html = string.Empty;
	
	private string currentVersion = "> 1.5.1  </div> </div> <div class=";
	// Use this for initialization
	void Start () {
		StartCoroutine(Check());
	}
	
	IEnumerator Check()
	{
		
		WWW w = new WWW("https://play.google.com/store/apps/details?id=com.VeldeVo.WarrirRear_2");
		yield return w;
		
		// A failed download only logs the error, and the game goes on without the check.
		if (w.error != null)
		{
			Debug.Log("Error .. " + w.error);
		}
		else
		{
			if (!w.text.Contains(currentVersion))
			{
				VersionCheckedPopup.SetActive(true);
				BGtitle.SetActive(false);
				Time.timeScale = 0;
			}
		}
	}
	public void StoreOn()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.VeldeVo.WarrirRear_2");
	}

	IEnumerator gamerestart()
	{
		yield return new WaitForSeconds(2.0f);
		Application.Quit();
	}

	

}
