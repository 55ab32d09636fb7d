/*
 * On each enable, hides the panel, shows it again after 0.8 s, and sets the ads manager's Reward
 * to level × (30 + level) + 500 gold, for example 900 at monster level 10.
 */
using UnityEngine;

public class BonusReward : MonoBehaviour {

	GameManager gameclass;
	UILabel Labelreward;
	public UnityAdsManager unityadsmanagerclass;
	UISprite icon;

	void OnEnable()
	{
		TweenAlpha.Begin(gameObject, 0f, 0f);
		Invoke ("alphaOn", 0.8f);
		gameclass = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager> ();
		Labelreward = gameObject.transform.GetChild(4).GetComponent<UILabel> ();
		icon = gameObject.transform.GetChild(6).GetComponent<UISprite> ();
		unityadsmanagerclass.Reward = gameclass.monsterLevel * (30 + gameclass.monsterLevel) + 500;
		Labelreward.text = unityadsmanagerclass.Reward.ToString ();
		icon.spriteName = "Icon_Gold";
	}

	void alphaOn()
	{
		TweenAlpha.Begin(gameObject, 0f, 1f);
	}
}
