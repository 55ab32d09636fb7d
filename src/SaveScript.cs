/*
 * Saves all game data when clicked or when SaveOn is called. This covers the game manager,
 * achievements, eight skill slots, sixty inventory slots, one treasure slot per treasureList entry
 * and three potion slots. The managers are found in Awake, so SaveOn relies on Awake having run
 * first.
 */
using UnityEngine;

public class SaveScript : MonoBehaviour {

	GameManager gameclass;
	SkillInventory skillinventory;
	TreasureInventory treasureInventory;
	Inventory inventory;
	AchievementManager achievement;
	public PotionSlot[] potionslot = new PotionSlot[3];
	void Awake(){
		treasureInventory = GameObject.Find("TreasureManager").GetComponent<TreasureInventory>();
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		skillinventory = GameObject.FindGameObjectWithTag("SkillInventory").GetComponent<SkillInventory>();
		inventory = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
		achievement = GameObject.Find("AchievementManager").GetComponent<AchievementManager>();
	}

	void Start () {
	
	}
	void OnClick () {
		SaveOn();
	}
	public void SaveOn(){
		gameclass.DataSave();
		achievement.DataSave();
		for(int i=0;i<8;i++)
		{
			skillinventory.skillSlot[i].DataSave();
		}
		for(int i=0;i<60;i++)
		{
			inventory.slotScrips[i].DataSave();
		}
		for(int i=0;i<treasureInventory.treasureList.Count;i++)
		{
			treasureInventory.treasureSlotScripts[i].DataSave();
		}
		for(int i=0;i<3;i++)
		{
			potionslot[i].DataSave();
		}
	}
}
