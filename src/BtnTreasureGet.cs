/*
 * Starts the normal or daily treasure roulette, chosen by btntype.
 */
using UnityEngine;

public class BtnTreasureGet : MonoBehaviour {
	public TreasureInventory treasureInventory;
	public string btntype;
	public GameManager gameclass;

	void OnClick()
	{
		if(btntype != "daygetbtn")
		{
			// A click while the roulette is already running is ignored.
			if(!treasureInventory.rouletteOn)
			{
				treasureInventory.TreasureRoulletStart();
			}
		}
		else
		{
			if(!treasureInventory.rouletteOn)
			{
				treasureInventory.DayRewardTreasureRoulletStart();
				
				// The cooldown is set only when the daily roulette actually starts.
				gameclass.treasureDayGetCoolTime = 86400f;//보상쿨타임 24시간
			}
		}
	}

	void Update () {

	}
}
