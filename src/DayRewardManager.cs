/*
 * Grants the daily treasure roulette through a rewarded ad. If no ad is ready, the reward is given
 * at once; if one is shown, the reward is given only for a Finished result.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class DayRewardManager : MonoBehaviour 
{
	GameManager gameclass;
	public TreasureInventory treasureInventory;
	
	ShowOptions _ShowOpt = new ShowOptions();
	
	void Awake() 
	{
	Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	_ShowOpt.resultCallback = OnAdsShowResultCallBack;
	
	
	gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
	}
	
	public void VideoPlay()
	{
		if(Advertisement.IsReady())
		{
			Advertisement.Show(null,_ShowOpt);
		}
		else
		{
			treasureInventory.DayRewardTreasureRoulletStart();
			gameclass.treasureDayGetCoolTime = 86400;
		}
	}
	
	void OnAdsShowResultCallBack(ShowResult result)
	{
		// Skipped or failed views give no reward and leave the cooldown unchanged.
		if (result == ShowResult.Finished)
		{
		
			treasureInventory.DayRewardTreasureRoulletStart();
			gameclass.treasureDayGetCoolTime = 86400;
		}
	}
}
