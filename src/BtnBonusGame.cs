using UnityEngine;


public class BtnBonusGame : MonoBehaviour {

	public Monster_BonusGame monsterBonusgameclass;
	void OnClick()
	{
		// Taps while the bonus monster is not alive do nothing.
		if (monsterBonusgameclass.alive) 
		{
			monsterBonusgameclass.TreasureHunterAttack();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
