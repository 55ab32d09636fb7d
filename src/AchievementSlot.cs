/*
 * Drives one achievement row: the row's GameObject name gives its index into the manager's lists,
 * and its first six children are icon, name, progress text, reward text, progress bar and reward
 * button. Start finds the managers and, one second later, copies icon, name and reward from the
 * record and enables Update, which refreshes bar, percentage and button each frame. RewardGet
 * hands out the reward and calls the manager's levelUp; AchievementNamePrint re-applies the
 * localized name.
 */
using UnityEngine;

public class AchievementSlot : MonoBehaviour {

	UISprite icon;
	UILabel name;
	UILabel rate;
	UILabel reward;
	UIProgressBar gage;
	GameObject RewardBTN;
	AchievementManager managerclass;
	GameObject ManagerObj;
	GameManager gameclass;
	int number;

	bool gamestart;
	LanguageManager languageclass;

	// Use this for initialization
	void Start () {
	


		// The object name must parse as an integer such as "3" within 0..11; int.Parse throws on
		// anything else.
		number = int.Parse (gameObject.name);
		languageclass = GameObject.Find ("LanguageManager").GetComponent<LanguageManager> ();
		gameclass = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager> ();
		managerclass = GameObject.Find ("AchievementManager").GetComponent<AchievementManager> ();
		ManagerObj = GameObject.Find ("AchievementManager");

		icon = gameObject.transform.GetChild (0).GetComponent<UISprite> ();
		name = gameObject.transform.GetChild (1).GetComponent<UILabel> ();
		rate = gameObject.transform.GetChild (2).GetComponent<UILabel> ();
		reward = gameObject.transform.GetChild (3).GetComponent<UILabel> ();
		gage = gameObject.transform.GetChild (4).GetComponent<UIProgressBar> ();
		RewardBTN = gameObject.transform.GetChild (5).gameObject;

		// The record is read after a one-second delay rather than here; gamestart stays false
		// until then, so Update skips the row.
		Invoke ("Achievementinfoget",1f);
	}

	void Achievementinfoget()
	{
		icon.spriteName = managerclass.achievements [number].AchievementIcon;
		name.text = managerclass.achievements [number].AchievementName;
		reward.text = managerclass.achievements [number].AchievementReward.ToString();
		gamestart = true;
	}
	/// <summary>
	/// Replaces the label with the current language's text for this index, so a name loaded from
	/// the saved file is overridden.
	/// </summary>
	public void AchievementNamePrint()
	{

		if (number == 0) {
			name.text = languageclass.Fightingallthemonsters;
		} else if (number == 1) {
			name.text = languageclass.Successfulrescue;
		} else if (number == 2) {
			name.text = languageclass.Usethethunderbolt;
		} else if (number == 3) {
			name.text = languageclass.Usethecure;
		} else if (number == 4) {
			name.text = languageclass.Usingmentalfocus;
		} else if (number == 5) {
			name.text = languageclass.Usethecharge;
		} else if (number == 6) {
			name.text = languageclass.UsingLuckyGuy;
		} else if (number == 7) {
			name.text = languageclass.Usehealingfactor;
		} else if (number == 8) {
			name.text = languageclass.TreasurerecoveryofTreasureHunter;
		} else if (number == 9) {
			name.text = languageclass.rebirth;
		} else if (number == 10) {
			name.text = languageclass.Goldacquisition;
		} else if (number == 11) {
			name.text = languageclass.Gettingsupplies;
		}
	}

	/// <summary>
	/// Works only below level 21: grants the current reward, lets levelUp reset the counter and
	/// recompute the target, then shows the new reward. At level 21 or above it shows the max-level
	/// message instead.
	/// </summary>
	public void RewardGet()
	{
				if (managerclass.achievements [number].AchievementLevel < 21) {
						if (gameclass.SoundOnOff == 0) {
								ManagerObj.audio.Play ();
						}


						gameclass.RewardIconOnStart (managerclass.achievements [number].AchievementReward, 50, gameclass.AchievementReward);
						managerclass.levelUp (number);
						reward.text = managerclass.achievements [number].AchievementReward.ToString ();
				} else {
					gameclass.TextMentOpen(languageclass.AchievementMaxLevel);

				}
	}


	void Update () {

		if (gamestart) {
						if (managerclass.achievements [number].AchievementLevel < 21) {
								// Example: counter 300 of target 500 gives val 0.6 and "60%";
								// flooring keeps two decimals, so 0.123456 shows 12.34.
								float val = (float)managerclass.achievementCount [number] / (float)managerclass.achievements [number].AchievementValue;

								gage.value = val;
								float valpercent = Mathf.Floor (val * 10000) * 0.01f;


								if (val < 1) {
										rate.text = languageclass.Completionrates + " : " + valpercent.ToString () + "%";
								} else {
										rate.text = languageclass.Completionrates + " : 100%";
								}

								// The claim button is shown only while the counter is at or above
								// the target.
								if (val >= 1) {
										RewardBTN.SetActive (true);
								} else {
										RewardBTN.SetActive (false);
								}
						} else {
								// At level 21 or above the row shows as finished: full bar, empty
								// rate text and the completion word in place of the reward.
								gage.value = 1;
								rate.text = string.Empty;

								reward.text = languageclass.complete;
						}
				}
	}
}
