/*
 * Drives one item slot in the upgrade panel. It shows the slot's item name with its upgrade count,
 * up to four stat rows with a per-level bonus, and the gem price of the next upgrade. Start finds
 * the child widgets and scene managers, then either loads the slot's saved item from XML or puts
 * in a blank item. additem and DataLoad place an item in BItems[0] and call stateprint;
 * ItemPhaseUp charges gems and calls ItemGetUp, which raises the level and has GameManager
 * recompute the player's stats. DataSave writes the slot back and sets the flag that makes the
 * next Start load it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class SlotScripts : MonoBehaviour {

	private UISprite itemIcon;
	[System.NonSerialized]
	public string slotNum;
	public UILabel upgrade;

	private Inventory inventory;

	/// <summary>
	/// Becomes 1 once DataSave has run for this slot; any other stored value means Start reads no
	/// save file.
	/// </summary>
	private int gameplaynumber;

	private SkillInventory skillinventory;

	/// <summary>
	/// Only index 0 is read or written; Start makes sure it exists before Update first reads it.
	/// </summary>
	public List<Item> BItems = new List<Item>();

	public AudioClip Getsound;
	public bool potion;

	private bool BtnPress = false;
	private float PressTime;
	
	private GameObject parent;

	private bool tooltipbool;

	private UILabel labelprice;

	private GameManager gameclass;
	private UILabel itemname;

	private GameObject BtnPhaseUp;
	public UILabel PhasepriceLabel;

	/// <summary>
	/// Four stat rows filled in order by stateobjOn; child 0 of each row shows the base value and
	/// child 1 shows the level bonus.
	/// </summary>
	public GameObject[] state = new GameObject[4];
	private UILabel[] labelstate = new UILabel[4];
	private UILabel[] Addlabelstate = new UILabel[4];

	public UILabel[] statename = new UILabel[4];

	private LanguageManager languageclass;

	/// <summary>
	/// Awake runs before Start, so slotNum is ready when Start builds the save key.
	/// </summary>
	void Awake () {

		slotNum = gameObject.name;
		
	}

	// Use this for initialization
	void Start () {

		// GetInt returns 0 for a missing key, so a slot that was never saved gets a blank item
		// below.
		gameplaynumber = PlayerPrefs.GetInt ("ItemSlot" + slotNum + "Save");

		// Child order is fixed: icon at 0, name label at 2, upgrade button at 7, and the price
		// label is child 2 of that button.
		itemIcon = gameObject.transform.GetChild (0).GetComponent<UISprite> ();
		itemname = gameObject.transform.GetChild (2).GetComponent<UILabel> ();
		BtnPhaseUp = gameObject.transform.GetChild (7).gameObject;

		labelprice = BtnPhaseUp.transform.GetChild (2).GetComponent<UILabel> ();

		for (int i = 0; i < 4; i++) 
		{
			labelstate[i] = state[i].transform.GetChild(0).GetComponent<UILabel>();
			Addlabelstate[i] = state[i].transform.GetChild(1).GetComponent<UILabel>();
			state[i].SetActive(false);
		}

		languageclass = GameObject.Find("LanguageManager").GetComponent<LanguageManager>();
		gameclass = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager>();
		skillinventory = GameObject.FindGameObjectWithTag ("SkillInventory").GetComponent<SkillInventory>();
		inventory = GameObject.FindGameObjectWithTag ("Inventory").GetComponent<Inventory> ();

		parent = GameObject.FindGameObjectWithTag ("Inventory");

		if (gameplaynumber == 1) {
			DataLoad();
		} else {
			BItems.Add (new Item ());
		}


	}

	/// <summary>
	/// The argument is used as an index into inventory.Items, not as an item ID; DataLoad maps an
	/// ID to an index by subtracting 100, so index 0 holds item 100.
	/// </summary>
	public void additem(int itemid)
	{
		BItems [0] = inventory.Items [itemid];
		stateprint ();
	}

	/// <summary>
	/// Clears all four rows first, then rebuilds the icon, name and rows from BItems[0], so rows
	/// never keep stats from a previous item.
	/// </summary>
	public void stateprint()
	{
		for (int i = 0; i < 4; i++) 
		{
			state[i].SetActive(false);
			Addlabelstate[i].text = string.Empty;
		}

		itemIcon.spriteName = BItems [0].itemIcon;

		// The name shows the upgrade count as itemPhase minus one: itemPhase 1 gives "+0" and
		// itemPhase 4 gives "+3". IDs outside 100 to 159 leave the previous name text.
		if (BItems [0].itemID == 100) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.Leather;
		} else if (BItems [0].itemID == 101) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.Leatherbelts;
		} else if (BItems [0].itemID == 102) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.Leathergloves;
		} else if (BItems [0].itemID == 103) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.LeatherBoots;
		} else if (BItems [0].itemID == 104) {			
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.Woodenbow;
		} else if (BItems [0].itemID == 105) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.RedPotionS;
		} else if (BItems [0].itemID == 106) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.Bookresidency;
		} else if (BItems [0].itemID == 107) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.Magicwand;
		} else if (BItems [0].itemID == 108) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.SteelArmor;
		} else if (BItems [0].itemID == 109) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.MagicCloak;
		} else if (BItems [0].itemID == 110) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.Steelbelts;
		} else if (BItems [0].itemID == 111) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.SteelGloves;
		} else if (BItems [0].itemID == 112) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.SteelBoots;
		} else if (BItems [0].itemID == 113) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.MagicBow;
		} else if (BItems [0].itemID == 114) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.SteelSword;
		} else if (BItems [0].itemID == 115) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.BluePotionS;
		} else if (BItems [0].itemID == 116) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.TitanArmor;
		} else if (BItems [0].itemID == 117) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.TitanCloak;
		} else if (BItems [0].itemID == 118) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.Mentaltrainingbooks;
		} else if (BItems [0].itemID == 119) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.TitanStick;
		} else if (BItems [0].itemID == 120) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.TitanHelmet;
		} else if (BItems [0].itemID == 121) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.TitanBelt;
		} else if (BItems [0].itemID == 122) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.TitanGloves;
		}else if (BItems [0].itemID == 123) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.TitanBoots;
		}else if (BItems [0].itemID == 124) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.Titanicbow;
		}else if (BItems [0].itemID == 125) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.MagicSword;
		}else if (BItems [0].itemID == 126) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.PurplePotionS;
		}else if (BItems [0].itemID == 127) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.RedPotionM;
		}else if (BItems [0].itemID == 128) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.AdamantiumArmor;
		}else if (BItems [0].itemID == 129) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.PurplePotionM;
		}else if (BItems [0].itemID == 130) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.AdamantiumCloak;
		}else if (BItems [0].itemID == 131) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.BookofWisdom;
		}else if (BItems [0].itemID == 132) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.AdamantiumWand;
		}else if (BItems [0].itemID == 133) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.AdamantiumHelmet;
		}else if (BItems [0].itemID == 134) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.AdamantiumBelt;
		}else if (BItems [0].itemID == 135) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.AdamantiumGloves;
		} else if (BItems [0].itemID == 136) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.AdamantiumBoots;
		} else if (BItems [0].itemID == 137) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.AdamantiumBow;
		}else if (BItems [0].itemID == 138) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.TitanSword;
		}else if (BItems [0].itemID == 139) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.BluePotionM;
		}else if (BItems [0].itemID == 140) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.OrichalcumArmor;
		}else if (BItems [0].itemID == 141) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.OrichalcumCloak;
		}else if (BItems [0].itemID == 142) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.BookofDragons;
		}else if (BItems [0].itemID == 143) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.OrichalcumWand;
		}else if (BItems [0].itemID == 144) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.OrichalcumHelmet;
		}else if (BItems [0].itemID == 145) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.OrichalcumBelt;
		}else if (BItems [0].itemID == 146) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.OrichalcumGloves;
		} else if (BItems [0].itemID == 147) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.OrichalcumBoots;
		} else if (BItems [0].itemID == 148) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.OrichalcumBow;
		}else if (BItems [0].itemID == 149) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.AdamantiumSword;
		}else if (BItems [0].itemID == 150) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.RedPotionB;
		}else if (BItems [0].itemID == 151) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.BluePotionB;
		}else if (BItems [0].itemID == 152) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.DragonArmor;
		}else if (BItems [0].itemID == 153) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.PendantofDragon;
		}else if (BItems [0].itemID == 154) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.DragonHelmet;
		}else if (BItems [0].itemID == 155) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.OrichalcumSword;
		}else if (BItems [0].itemID == 156) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.DragonWand;
		}else if (BItems [0].itemID == 157) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.DragonBow;
		}else if (BItems [0].itemID == 158) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.DragonSword;
		}else if (BItems [0].itemID == 159) {
			itemname.text = "+"+(BItems[0].itemPhase-1).ToString()+" "+languageclass.PurplePotionB;
		}

		// Equip items can list five stats but there are only four rows; once all four are active,
		// further stateobjOn calls change nothing.
		if (BItems [0].itemType == Item.ItemType.Equip) {
			if (BItems [0].itemHp != 0) 
			{
				stateobjOn(BItems [0].itemHp, languageclass.Health);
			}
			if (BItems [0].itemMp != 0) 
			{
				stateobjOn(BItems [0].itemMp, languageclass.Mana);
			}
			if (BItems [0].itemAttackPower != 0) 
			{
				stateobjOn(BItems [0].itemAttackPower, languageclass.Offensepower);
			}
			if (BItems [0].itemFatalProbability != 0)
			{
				stateobjOn(BItems [0].itemFatalProbability, languageclass.Critical);
			}
			if (BItems [0].itemtapPower != 0) 
			{
				stateobjOn(BItems [0].itemtapPower, languageclass.FingerForce);
			}
		} else if (BItems [0].itemType == Item.ItemType.Potion) {
			// For potions, itemHp and itemMp hold the red and blue restore amounts and are
			// labelled as such.
			if (BItems [0].itemHp != 0) 
			{
				stateobjOn(BItems [0].itemHp, languageclass.RedPotionResilience);
			}
			if (BItems [0].itemMp != 0) 
			{
				stateobjOn(BItems [0].itemMp, languageclass.BulePotionResilience);
			}
			if (BItems [0].itemAttackspeed != 0) 
			{
				stateobjOn(BItems [0].itemAttackspeed, languageclass.PurplePotionAttackSpeed);
			}
		}

	}

	/// <summary>
	/// Claims the first inactive row, labels it and writes the base value. From itemPhase 2 up, it
	/// also writes a bonus that grows linearly with itemadditionpower and itemPhase - 1 and is
	/// floored to two decimals.
	/// </summary>
	private void stateobjOn(float num, string name)
	{
		for (int i = 0; i < 4; i++) 
		{	
			if(state[i].activeSelf == false)
			{
				state[i].SetActive(true);
				statename[i].text = name;
				// Matches the label in either of the two languages, so LanguageManager's strings
				// must equal these literals for the percent format to apply.
				if(name == "치명타" || name == "Critical" )
				{
					// Critical is held in hundredths of a percent, so num 500 shows "+5%".
					labelstate[i].text = "+" + (num * 0.01f).ToString()+"%";

					if(BItems[0].itemPhase < 2)
					{
						Addlabelstate[i].text = string.Empty;
					}else
					{
						// Example: num 500, itemadditionpower 10 and itemPhase 3 give 5 × (10 ×
						// 0.0559 × 0.01 × 2) ≈ 0.0559. This is floored to 0.05 and printed
						// "+(.05)%", because "#.##" drops the leading zero.
						Addlabelstate[i].text = "+("+ (Mathf.Floor((num * 0.01f * (BItems[0].itemadditionpower * 0.0559f * 0.01f * (BItems[0].itemPhase-1)))*100)*0.01f).ToString("#.##")+")%";
					}
				}
				else if(name == "보라물약공격속도" || name == "P.Potion Attack Speed")
				{
					labelstate[i].text = "+" + num.ToString ();

						if(BItems[0].itemPhase < 2)
						{
							Addlabelstate[i].text = string.Empty;
						}else
						{
							// Attack speed uses an extra 0.9 factor. Example: num 7,
							// itemadditionpower 13 and itemPhase 2 give 7 × 0.117 = 0.819, floored
							// to "+(.81)".
							Addlabelstate[i].text = "+("+ (Mathf.Floor((num * (BItems[0].itemadditionpower * 0.9f * 0.01f * (BItems[0].itemPhase -1)))*100)*0.01f).ToString("#.##")+")";
						}
				}
				else
				{
					labelstate[i].text = "+" + num.ToString ();
						if(BItems[0].itemPhase < 2)
						{
							Addlabelstate[i].text = string.Empty;
						}else
						{
							// Example: num 123.4, itemadditionpower 3 and itemPhase 2 give 123.4 ×
							// 0.03 = 3.702, floored to 3.70 and printed "+(3.7)".
							Addlabelstate[i].text = "+("+ (Mathf.Floor((num * (BItems[0].itemadditionpower * 0.01f * (BItems[0].itemPhase - 1)))*100)*0.01f).ToString("#.##")+")";
						}
				}
				// Leaving the loop here means each call fills at most one row.
				break;
			}
		}
	}

	// Update is called once per frame
	void Update () 
	{
		// Refreshes the price label every frame. Items with itemAttackspeed 0 can be upgraded
		// while itemPhase is below 301, others while it is below 46. Example: itemmakeprice 200 at
		// itemPhase 10 gives floor(200 × 0.1 + 5) = 25.
		if (BItems [0].itemAttackspeed == 0)
		{
			if(BItems[0].itemPhase<301)
			{

				float makeprice = Mathf.Floor(BItems[0].itemmakeprice * (BItems [0].itemPhase*0.01f)+5f);

				// Because of the +5, the price drops below 1 only when itemmakeprice × itemPhase
				// is negative; the clamp holds it at 1.
				if(makeprice<1)
				{
					makeprice = 1;
				}

				labelprice.text = makeprice.ToString();
			}else
			{
				labelprice.text = "MAX";
			}
		} else {
			if(BItems[0].itemPhase<46)
			{
				float makeprice = Mathf.Floor(BItems[0].itemmakeprice * (BItems [0].itemPhase*0.01f)+5f);

				if(makeprice<1)
				{
					makeprice = 1;
				}

				labelprice.text = makeprice.ToString();
			}else
			{
				labelprice.text = "MAX";
			}
		}
	}

	/// <summary>
	/// Raises the level with no gem or cap check, since those are done in ItemPhaseUp. stateprint
	/// runs first so the slot shows the new level; then GameManager folds the change into the
	/// player's stats and redraws HP and MP. Nothing is saved here.
	/// </summary>
	public void ItemGetUp()
	{	
		BItems [0].itemPhase++;

		stateprint ();

		gameclass.AddState ();
		gameclass.StateRenewal();

		gameclass.HpInfoPrint ();
		gameclass.MpInfoPrint ();
	}


	/// <summary>
	/// Uses the same caps and price formula as Update, so the amount charged matches the label.
	/// When gems are short or the cap is reached, a message is shown and nothing changes.
	/// </summary>
	public void ItemPhaseUp()
	{
		if (BItems [0].itemAttackspeed == 0) {
			if(BItems[0].itemPhase<301)
			{
				float makeprice = Mathf.Floor(BItems[0].itemmakeprice * (BItems [0].itemPhase*0.01f))+5f;
				
				if(makeprice<1)
				{
					makeprice = 1;
				}
				
				if(gameclass.HaveGem >= makeprice)
				{
					// Gems are taken and the gem display refreshed before the level rises; the
					// sound plays only when SoundOnOff is 0.
					gameclass.HaveGem -= makeprice;
					gameclass.GoldGemInfoPrint();

					if(gameclass.SoundOnOff == 0)
					{
						audio.clip = Getsound;
						audio.Play();
					}
					ItemGetUp();
				}else
				{
					gameclass.TextMentOpen(languageclass.ThisGemIsLow);
				}
			}else
			{
				gameclass.TextMentOpen(languageclass.Themaximumlevel);
			}
		} else {
			if(BItems[0].itemPhase<46)
			{
				float makeprice = Mathf.Floor(BItems[0].itemmakeprice * (BItems [0].itemPhase*0.01f))+5f;
				
				if(makeprice<1)
				{
					makeprice = 1;
				}

				if(gameclass.HaveGem >= makeprice)
				{
					gameclass.HaveGem -= makeprice;
					gameclass.GoldGemInfoPrint();

					if(gameclass.SoundOnOff == 0)
					{
						audio.clip = Getsound;
						audio.Play();
					}

					ItemGetUp();
				}else
				{
					gameclass.TextMentOpen(languageclass.ThisGemIsLow);
				}
			}else
			{
				gameclass.TextMentOpen(languageclass.Themaximumlevel);
			}
		}
	}

	
	/// <summary>
	/// Reads Item&lt;slotNum&gt;Data.xml from the persistent data path. The attribute names include
	/// the slot number, so a file only loads into the slot that wrote it. int.Parse throws if an
	/// attribute is missing or not numeric.
	/// </summary>
	private void DataLoad()
	{
		XmlDocument doc = new XmlDocument ();
		// With no resolver set, no external DTDs or entities are fetched during Load.
		doc.XmlResolver = null;
		
		doc.Load (Application.persistentDataPath + "/Item" + slotNum + "Data.xml");

		XmlElement records = doc ["Records"];
		
		foreach (XmlElement rec in records.ChildNodes) {
			
			BItems.Add (new Item ());

			
			BItems[0].itemID = int.Parse (rec.GetAttribute ("ItemSlot"+slotNum+"itemID"));

			
			// itemID 0 marks an empty slot, so nothing is counted or shown.
			if(BItems [0].itemID != 0)
			{
				// Adds this occupied slot to the inventory's count.
				inventory.itemOnnum++;
				BItems [0] = inventory.Items [BItems [0].itemID-100];
				
				// The saved phase is set after the catalogue item is placed, because the line
				// above replaces BItems[0] entirely.
				BItems[0].itemPhase = int.Parse(rec.GetAttribute("ItemSlot"+slotNum+"itemPhase"));

				stateprint();
			}
			
		}

	}

	/// <summary>
	/// Overwrites the slot's file with a single Record and sets the PlayerPrefs flag, so the next
	/// Start calls DataLoad.
	/// </summary>
	public void DataSave()
	{
		gameplaynumber = 1;

		PlayerPrefs.SetInt ("ItemSlot" + slotNum + "Save", gameplaynumber);

		XmlDocument doc = new XmlDocument ();

		XmlElement records = doc.CreateElement ("Records");

		doc.AppendChild (records);
		
		XmlElement record = doc.CreateElement ("Record");

		record.SetAttribute ("ItemSlot"+slotNum+"itemID", BItems [0].itemID.ToString ());
		record.SetAttribute ("ItemSlot"+slotNum+"itemPhase", BItems [0].itemPhase.ToString ());

		records.AppendChild (record);

		doc.Save (Application.persistentDataPath + "/Item"+slotNum+"Data.xml");

	}



}
