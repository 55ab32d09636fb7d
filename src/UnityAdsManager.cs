using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The thief popup's Recovered button: the way DayRewardManager does it, an ad is shown when one
/// is ready, else the reward is paid at once. Advertisement.Initialize is DayRewardManager's.
/// </summary>
public class UnityAdsManager : MonoBehaviour 
{
	/// <summary>
	/// Gold for recovering the treasure, set by BonusReward when the popup opens.
	/// </summary>
	[System.NonSerialized]
	public float Reward;

	GameManager gameclass;
	AchievementManager achievementclass;

	ShowOptions _ShowOpt = new ShowOptions();

	void Awake() 
	{
		_ShowOpt.resultCallback = OnAdsShowResultCallBack;

		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		achievementclass = GameObject.Find("AchievementManager").GetComponent<AchievementManager>();
	}

	// 회수하기 버튼 (씬에서 연결)
	public void VideoPlay()
	{
		if(Advertisement.IsReady())
		{
			Advertisement.Show(null,_ShowOpt);
		}
		else
		{
			RewardGet();
		}
	}

	void OnAdsShowResultCallBack(ShowResult result)
	{
		// Skipped or failed ads pay nothing.
		if (result == ShowResult.Finished)
		{
			RewardGet();
		}
	}

	/// <summary>
	/// Pays exactly Reward gold over up to 30 gold icons, counts the recovery achievement and
	/// closes the thief popup.
	/// </summary>
	void RewardGet()
	{
		gameclass.RewardIconOnStart(Reward,30,gameclass.AddGoldReward);
		achievementclass.achievementCount[8] += 1;
		gameclass.BonusGamePopup.SetActive(false);
	}
}
