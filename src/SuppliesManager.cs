using UnityEngine;

/// <summary>
/// Supplies from the palace: a countdown, then a popup that hands them out and starts the next
/// one. GameManager sets SuppliesTime at start (600 on a new game, the saved value less the time
/// away otherwise) and saves it.
/// </summary>
public class SuppliesManager : MonoBehaviour {

	[System.NonSerialized]
	public float SuppliesTime;			// 보급 남은 시간 (초)

	public UILabel SuppliesTimeLabel;	// 남은 시간 / 보급가능
	public UILabel SuppliesStateLabel;	// 보급품 이송중 / 보급품 도착
	public GameObject SuppliesPopUp;	// 보급품 도착 창

	GameManager gameclass;
	LanguageManager languageclass;
	AchievementManager achievementclass;

	void Start () {
		gameclass = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager> ();
		languageclass = GameObject.Find ("LanguageManager").GetComponent<LanguageManager> ();
		achievementclass = GameObject.Find ("AchievementManager").GetComponent<AchievementManager> ();
		SuppliesPopUp.SetActive (false);
	}

	/// <summary>
	/// Counts down and prints every frame, so a language change shows at once. A negative time
	/// after a long absence reads as arrived.
	/// </summary>
	void Update () {
		if (SuppliesTime > 0) {
			SuppliesTime -= Time.deltaTime;

			// Example: 75 s left shows "01:15".
			float minutes = SuppliesTime / 60 % 60;
			float seconds = SuppliesTime % 60;
			SuppliesTimeLabel.text = string.Format ("{0:D2}:{1:D2}", (int)minutes, (int)seconds);
			SuppliesStateLabel.text = languageclass.Suppliesoffeed;
		} else {
			SuppliesTimeLabel.text = languageclass.Possibledissemination;
			SuppliesStateLabel.text = languageclass.Suppliesarrive;
		}
	}

	/// <summary>
	/// The supplies button (wired in the scene): still in transit says so, arrived opens the popup.
	/// </summary>
	public void SuppliesOn()
	{
		if (SuppliesTime > 0) {
			gameclass.TextMentOpen (languageclass.Itisstilltransferred);
		} else {
			SuppliesPopUp.SetActive (true);
		}
	}

	/// <summary>
	/// The popup's Gettingsupplies button (wired in the scene). The supplies are
	/// gemiconOnStart(1): five gem icons of 1 each, 5 gems. The next supplies leave at once and
	/// take 600 s.
	/// </summary>
	public void SuppliesGet()
	{
		gameclass.gemiconOnStart (1);
		achievementclass.achievementCount[11] += 1;
		SuppliesTime = 10 * 60;
		SuppliesPopUp.SetActive (false);
	}
}
