/*
 * Runs one potion button: when the hero is alive and no cooldown is running, a click restores HP
 * (potionslotnumber 1), restores MP (2) or starts a timed attack speed buff (3). Update then
 * counts the cooldown down each frame and draws it on a progress bar and an mm:ss label. Start
 * builds the slot's single Item and binds the tooltip labels by child index. If an earlier save
 * flag is set, Start also loads the remaining cooldown from XML and subtracts the wall-clock time
 * since the last save. potionUp recomputes bonuses from inventory and treasures before clicks,
 * presses and tooltips use them, and DataSave writes what Start reads back.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Xml;

public class PotionSlot : MonoBehaviour {

	/// <summary>
	/// Start adds exactly one item, chosen by potionslotnumber, and all later code reads Items[0].
	/// </summary>
	public List<Item> Items = new List<Item>();
	
	private GameManager gameClass;
    public GameObject  tooltip;//툴팁 그룹
	private GameObject Icon;
    /// <summary>
    /// Selects the potion kind (1 red HP, 2 blue MP, 3 purple attack speed) and also names this
    /// slot's save file and XML attribute.
    /// </summary>
    public int        potionslotnumber;//포션 status스크립트에서 사용
    private UISprite  IconSprite;
    private UIProgressBar coolgage;//쿨타임
	private GameObject Hero;
	/// <summary>
	/// True while a cooldown runs; OnClick does nothing while it is set.
	/// </summary>
	private bool   CoolTimeBool;
	[System.NonSerialized]
	public float CoolTime;
	/// <summary>
	/// Full cooldown length, used as the divisor for the gauge fraction.
	/// </summary>
	private float itemCoolTime;
	public UILabel cooltimelabel; //쿨타임을 알려줌
	public GameObject cooltimelabelobj;
	public int index;
	public GameObject parent;
	public AudioClip drinkingSound;
	
	private Inventory inventory;
	private TreasureInventory treasureinventory;
	[System.NonSerialized]
	public float PotionDurationTime;
	/// <summary>
	/// Attack speed bonus held for the length of the buff and reset to 0 when it ends.
	/// </summary>
	public float attackspeed;
	private bool attackspeedBool;
	private BuffIconLifeScripts bufficonlifescripts;
	/// <summary>
	/// Filled from tooltip children 4 to 7 and 9 to 11; child 8 is not read.
	/// </summary>
	private UILabel[]  potionstate = new UILabel[4];
	private UILabel[]  potionstatevalue = new UILabel[3];
	private UILabel   potionname;
	private UILabel   potiondesc;
	private UILabel   potionlevel;
	private UISprite  potionIcon;
	/// <summary>
	/// Set true on every press and cleared by Update once the button is no longer held.
	/// </summary>
	public  bool  tooltipbool;//툴팁에 접근하여 위치값을 조정하기위해 올라왔는지 체크하기위한 변수

	private LanguageManager languageclass;
	
	/// <summary>
	/// Equals 1 once DataSave has run, which tells Start a saved cooldown and time stamp exist.
	/// </summary>
	private int gameplaynumber;//자동저장처리
	//////Potion
    private float itemcourhp;
	private float itemcourmp;
	private float itemspeed;
	private float addDurationTime;
	private float curehp;
	private float curemp;
	/////Btn Press
	private float PressTime;
	private bool BtnPress;
	
	// Use this for initialization
	void Start () {
		// Children are read by position, so the tooltip object's child order must match these
		// indexes.
		potionname = tooltip.transform.GetChild(0).GetComponent<UILabel>();
		potiondesc = tooltip.transform.GetChild(1).GetComponent<UILabel>();//이름초기화
		potionIcon = tooltip.transform.GetChild(2).GetComponent<UISprite>();//아이콘 초기화
		potionlevel = tooltip.transform.GetChild(3).GetComponent<UILabel>();
		potionstate[0] = tooltip.transform.GetChild(4).GetComponent<UILabel>();//HP, MP
		potionstate[1] = tooltip.transform.GetChild(5).GetComponent<UILabel>();//쿨타임
		potionstate[2] = tooltip.transform.GetChild(6).GetComponent<UILabel>();//지속시간
		potionstate[3] = tooltip.transform.GetChild(7).GetComponent<UILabel>();//공격 주로 흰색포션에서사용
		potionstatevalue[0] = tooltip.transform.GetChild(9).GetComponent<UILabel>();//수치
		potionstatevalue[1] = tooltip.transform.GetChild(10).GetComponent<UILabel>();//수치
		potionstatevalue[2] = tooltip.transform.GetChild(11).GetComponent<UILabel>();//수치
		////Set
		gameplaynumber = PlayerPrefs.GetInt("PotionSlotSave");
		
		//// Save ////
		string loadlasttime = PlayerPrefs.GetString("SaveLastTime");		
		//////////////
		languageclass = GameObject.Find ("LanguageManager").GetComponent<LanguageManager>();		
		
		gameClass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		treasureinventory = GameObject.Find("TreasureManager").GetComponent<TreasureInventory>();
		inventory = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
		/// ItemType ///
		if(potionslotnumber == 1) {
			        // Red is 170 HP with a 120 s cooldown, and blue is 150 MP with the same
			        // cooldown.
			        Items.Add(new Item(languageclass .RedPotion, 201, languageclass.HPRecovery, /*HP*/170, /*MP*/0, /*Def*/0, /*Spd*/0, /*Cri*/00, "Icon_CurePotion", 0, 0, 120f, 0, 1, Item.ItemType.Potion, 0));
		} else if(potionslotnumber == 2) {
			        Items.Add(new Item(languageclass .BulePotion, 202, languageclass.MPRecovery, /*HP*/0, /*MP*/150, /*Def*/0, /*Spd*/0, /*Cri*/0, "Icon_ManaPotion", 0, 0, 120f, 0, 1, Item.ItemType.Potion, 0));
		} else if(potionslotnumber == 3) {
                    // Purple gives attack speed 30 with a 300 s cooldown and 40 s duration.
                    Items.Add(new Item(languageclass.PurplePotion, 203, languageclass.Duringamomentsattackspeed,/*HP*/0,/*MP*/0,/*Def*/0,/*Spd*/0,/*Cri*/0,"Icon_CouragePotion",/*Eva*/0, /*AttackSpeed*/30, /*CoolTime*/300, /*DurationTime*/40, 1, Item.ItemType.Potion, 0));
		}	
		
		/////////////
		IconSprite = transform.GetChild(0).GetComponent<UISprite>();
		Icon  = transform.GetChild(0).gameObject;//아이콘
		coolgage = transform.GetChild(1).GetComponent<UIProgressBar>();
		
		coolgage.value = 0;//초기화
		
		// potionslotnumber must be 1 to 3 here, or Items is empty.
		IconSprite.spriteName = Items[0].itemIcon;
        
		
		/// 자동 저장 시스템
		if(gameplaynumber == 1) {
			DataLoad();
			// loadlasttime comes from DataSave's DateTime.Now.ToString(), so it is parsed with the
			// same current culture.
			TimeSpan checktime	= DateTime.Now - System.DateTime.Parse(loadlasttime);
			
			// The cooldown resumes only if less time has passed than was left. Example: 120 s
			// saved and 45 s elapsed leaves 75 s. Otherwise CoolTime is cleared and CoolTimeBool
			// stays false, so the slot is ready and the next save does not bring it back.
			if(checktime.TotalSeconds < CoolTime) {
				// Restoring the full length keeps the gauge fraction relative to the whole
				// cooldown, not the remainder.
				itemCoolTime = Items[0].itemCoolTime;
				CoolTime = CoolTime - (float)checktime.TotalSeconds;/// 체인지 값
				CoolTimeBool = true;
			} else {
				CoolTime = 0;
			}
		}	
		// Delayed so the hero clone exists before Find runs. A heal label shown in the first 3
		// seconds makes heroLabelPosition look the hero up itself.
		Invoke("heroFind", 3);
	}
	
	/// <summary>
	/// Caches the hero and computes the bonuses once the scene has had time to set up.
	/// </summary>
	void heroFind() {
		Hero  = GameObject.Find ("Hero_Archer(Clone)");
		potionUp();
	   }
	
	/// <summary>
	/// For each potion in the inventory, adds the base value plus floor(base × power% × (phase −
	/// 1)). For example, itemHp 170, power 10 and phase 3 give 170 + floor(170 × 0.1 × 2) = 204.
	/// Attack speed also scales power by 0.9, so 30 with power 10 and phase 3 gives 30 + floor(5.4)
	/// = 35.
	/// </summary>
	public void potionUp() {
		/// 치유 포션 양 증가량 
		itemcourhp = 0; 
		for(int i = 0; i < 60; i ++) {
			// Checks all 60 inventory slots, and each slot must have a BItems[0].
			if(inventory.slotScrips[i].BItems[0].itemType == Item.ItemType.Potion) {
				itemcourhp = itemcourhp + inventory.slotScrips[i].BItems[0].itemHp;
				itemcourhp = itemcourhp + Mathf.Floor(inventory.slotScrips[i].BItems[0].itemHp * ((inventory.slotScrips[i].BItems[0].itemadditionpower * 0.01f) * (inventory.slotScrips[i].BItems[0].itemPhase - 1)));
			}
	 	}
		/// 마나 포션 양 증가량 
		itemcourmp = 0; 
		for(int i = 0; i < 60; i ++) {
			if(inventory.slotScrips[i].BItems[0].itemType == Item.ItemType.Potion) {
				itemcourmp = itemcourmp + inventory.slotScrips[i].BItems[0].itemMp;
				itemcourmp = itemcourmp + Mathf.Floor(inventory.slotScrips[i].BItems[0].itemMp * ((inventory.slotScrips[i].BItems[0].itemadditionpower * 0.01f) * (inventory.slotScrips[i].BItems[0].itemPhase - 1)));
			}
	 	}
		/// 보라 색 포션  양 0.9배 증가량 
		itemspeed = 0; 
		for(int i = 0; i < 60; i ++) {
			if(inventory.slotScrips[i].BItems[0].itemType == Item.ItemType.Potion) {
				itemspeed = itemspeed + inventory.slotScrips[i].BItems[0].itemAttackspeed;
				itemspeed = itemspeed + Mathf.Floor(inventory.slotScrips[i].BItems[0].itemAttackspeed * ((inventory.slotScrips[i].BItems[0].itemadditionpower * 0.9f) * 0.01f * (inventory.slotScrips[i].BItems[0].itemPhase - 1)));
			}
	 	}	
		/// 보라 색 포션 지속 시간 증감 
		addDurationTime = 0;
		for(int i = 0; i < 16; i ++) {
			// Takes only the first of the 16 treasure slots with a nonzero value, without summing;
			// the red and blue loops below work the same way.
			if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasurePurplepotionUp != 0) {
					addDurationTime = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasurePurplepotionUp;
					break;
			}		
		 }
		/// 빨강 색 포션  양 증가량 
		curehp = 0;
	  	for(int i = 0; i < 16; i ++) {
			if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureRedpotionUp != 0) {
					curehp = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureRedpotionUp;
					break;
			}		
		 }
		/// 파랑 색 포션  양 증가량 
		curemp = 0;
		for(int i = 0; i < 16; i ++) {
			if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureBluepotionUp != 0) {
					curemp = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureBluepotionUp;
					break;
			}		
		 }
	}
	
	void OnClick() {
		
		// The cooldown starts before any effect, so further clicks are ignored until Update clears
		// CoolTimeBool.
		if(gameClass.heroAlive && !CoolTimeBool) {
			if(gameClass.SoundOnOff == 0) {
				audio.clip = drinkingSound;
				audio.Play();
			}
			
			CoolTime = Items[0].itemCoolTime;
			itemCoolTime = Items[0].itemCoolTime;
			CoolTimeBool = true;
			
		////// Potion /////
		potionUp();	
		if(potionslotnumber != 3) {/// 힐포션
	 	  // Treasure percent applies to base plus inventory bonus and is rounded up. For example,
	 	  // 170 + 204 = 374 with curehp 10 adds ceil(37.4) = 38, giving 412.
	 	  float totalHp = (Items[0].itemHp + itemcourhp) + Mathf.Ceil ((Items[0].itemHp + itemcourhp) * (curehp * 0.01f));
		  float totalMp = (Items[0].itemMp + itemcourmp) + Mathf.Ceil ((Items[0].itemMp + itemcourmp) * (curemp * 0.01f));
		  // Both clamps below run whichever potion was drunk, so neither value can stay above its
		  // maximum.
		  if(potionslotnumber == 1) { gameClass.HeroArcherCurrentHP = gameClass.HeroArcherCurrentHP + totalHp; }
		  if(potionslotnumber == 2) { gameClass.HeroArcherCurrentMP = gameClass.HeroArcherCurrentMP + totalMp; }
		  
		  ///////// Transfinite Hp, Mp  
		    if(gameClass.HeroArcherCurrentHP > gameClass.MaxHp) {
		    	gameClass.HeroArcherCurrentHP = gameClass.MaxHp;
			}
		    if(gameClass.HeroArcherCurrentMP > gameClass.Maxmp) {
		    	gameClass.HeroArcherCurrentMP = gameClass.Maxmp;
			}
		  ///////////	
			
		   ////// HP Up일경우 
		   if(Items[0].itemHp != 0) { 
			// Uses the first of two inactive heal effects; if both are showing, none is restarted
			// but the label still appears.
			for(int i = 0; i < 2; i ++) {
						if(!gameClass.Healeffect[i].activeSelf) {
							gameClass.Healeffect[i].SetActive(true);
					  		break;
						}
				   }
				// The label shows the full computed amount, even when the clamp above cut the real
				// gain.
				HPMPHealling(gameClass.HeroheallingLabel, gameClass.LabelHeroheallingLabel, totalHp);
		  		}
			////// MP Up일경우 
		  		if(Items[0].itemMp != 0) {
				  gameClass.powerupeffectStart.SetActive(true);
			  	  HPMPHealling(gameClass.HeroMPheallingLabel, gameClass.LabelHeroMPheallingLabel, totalMp);
		  		}
		  //////// HP, MP 슬라이드 ///////
		  gameClass.HpInfoPrint();
		  gameClass.MpInfoPrint();
			
		} else {/// 공속포션
			///Effect
			if(gameClass.EffectOnOff == 0) {
			 // The effects only show when EffectOnOff is 0, but the buff itself applies either
			 // way.
			 gameClass.defenseupeffectStart.SetActive(true);
			 gameClass.defenseupeffect.SetActive(true);
			}
			////////////////////		
			PotionDurationTime = (Items[0].itemDurationTime + addDurationTime);
			attackspeedBool = true;
			attackspeed = (Items[0].itemAttackspeed + itemspeed);	
			///// 버프 붙이기  (itemName, DurationTime)
	        bufficonOn(Items[0].itemIcon, Items[0].itemDurationTime + addDurationTime);	
			}
		}
	}
	void OnPress(bool isDown) {
		// Restarting the hold timer on both press and release means the tooltip needs a fresh 0.4
		// s hold each time.
		PressTime = 0;
		potionUp();
		BtnPress = isDown;
		tooltipbool = true;
	}

	//// Tooltip /////
    //// Potion
	public void tooltipOn(Item potion, string potionName, string Desc, string name, float power, float cooltime, float durationtime) {
        potionname.text = potionName;
        potiondesc.text = Desc;
        potionIcon.spriteName = potion.itemIcon;
        potionlevel.text = "Lv. " + potion.itemPhase.ToString();
		// Heal potions leave the duration row blank, and slot 3 fills it.
		if(potionslotnumber != 3) {
			potionstate[0].text = name;
			potionstate[1].text = languageclass.CoolTime;
			potionstate[2].text = string.Empty;
			potionstate[3].text = string.Empty;
			potionstatevalue[0].text = "+" + power.ToString();
			// The cooldown shows as whole configured seconds, for example "120s", not the time
			// left.
			potionstatevalue[1].text = cooltime.ToString() + "s";
			potionstatevalue[2].text = string.Empty;
		} else {
			potionstate[0].text = name;
			potionstate[1].text = languageclass.CoolTime;
			potionstate[2].text = languageclass.Duration;
			potionstate[3].text = string.Empty;
			potionstatevalue[0].text = "+" + power.ToString();
			potionstatevalue[1].text = cooltime.ToString() + "s";
			potionstatevalue[2].text = durationtime.ToString() + "s";		
		}		
		tooltip.SetActive(true);
	}
	////////////////
  void HPMPHealling(GameObject go, UILabel label, float value) {
		go.SetActive(true);
		// Shown when a heal label is displayed, at the hero's position in UI space.
		go.transform.position = heroLabelPosition();
		label.text = "+" + value.ToString ();
	}
	
	Vector3 heroLabelPosition() {
		if(Hero == null) {
			Hero  = GameObject.Find ("Hero_Archer(Clone)");
		}
		// Maps the hero from world to screen and then into the UI camera's world space, flattened
		// to z 0 and lifted 0.2.
		Vector3 screenpos = Camera.main.WorldToScreenPoint (Hero.transform.position);
		Vector3 targetpoint = UICamera.mainCamera.ScreenToWorldPoint(screenpos);
		targetpoint.z = 0;
		targetpoint.y += 0.2f;
		return targetpoint;
	}
	
	void bufficonOn(string iconName, float DurationTime) {
		 // Takes the first of 5 inactive buff icons; if all 5 are active, no icon is shown.
		 for(int i = 0; i < 5; i ++) {
			if(!gameClass.HeroBuffIcon[i].active) {
				gameClass.HeroBuffIcon[i].SetActive(true);
				gameClass.HeroBuffIcon[i].GetComponent<BuffIconLifeScripts>().life = DurationTime;
				gameClass.HeroBuffIcon[i].GetComponent<BuffIconLifeScripts>().on = true;
				bufficonlifescripts = gameClass.HeroBuffIcon[i].GetComponent<BuffIconLifeScripts>();
				// Moving the icon into the grid can change its scale, so scale is reset before
				// Reposition lays the icons out.
				gameClass.HeroBuffIcon[i].transform.parent = gameClass.BuffGrid.transform;
				gameClass.HeroBuffIcon[i].transform.localScale = Vector3.one;
				gameClass.spriteHeroBuffIcon[i].spriteName = iconName;
		        gameClass.BuffGrid.Reposition();
			    break;
			}
		 }
		
	}
	
	
	void Update () {
		///// Press
	 if(BtnPress) {
	  PressTime += Time.deltaTime;	
	   // Once the hold passes 0.4 s, the tooltip is rebuilt every frame with freshly computed
	   // bonuses.
	   if(PressTime > 0.4f) {
		 potionUp();
			 if(potionslotnumber == 1) {
				 tooltipOn(Items[0], languageclass.RedPotion, languageclass.HPRecovery, languageclass.HPRecovery,
				           Items[0].itemHp + itemcourhp + Mathf.Ceil ((Items[0].itemHp + itemcourhp) * (curehp * 0.01f)), 
				           Items[0].itemCoolTime, Items[0].itemDurationTime);
			 } else if(potionslotnumber == 2) {
				 tooltipOn(Items[0], languageclass.BulePotion, languageclass.MPRecovery, languageclass.MPRecovery,
				            Items[0].itemMp + itemcourmp + Mathf.Ceil ((Items[0].itemMp + itemcourmp) * (curemp * 0.01f)), 
				           Items[0].itemCoolTime, Items[0].itemDurationTime);
			 } else if(potionslotnumber == 3) {
				 tooltipOn(Items[0], languageclass.PurplePotion, languageclass.IncreasedAttackSpeed, languageclass.attackspeed, 
				         Items[0].itemAttackspeed + itemspeed, 
				         Items[0].itemCoolTime, (Items[0].itemDurationTime + addDurationTime));
			  }
		}
	 } else {
		tooltipbool = false;
	  }
	 ///////////////
		
		if(CoolTimeBool) {
			cooltimelabelobj.SetActive(true);
			CoolTime -= Time.deltaTime;
			
			// For example, 75 s left of 120 gives a gauge value of 0.625.
			coolgage.value = CoolTime / itemCoolTime;
			
			// 75 s gives minutes 1.25 and seconds 15, which the int casts turn into "01:15".
			float minutes = CoolTime / 60 % 60;//분
			float seconds = CoolTime % 60;//초
			string cooltimetext = string.Format("{0:D2}:{1:D2}", (int)minutes, (int)seconds);
			cooltimelabel.text = cooltimetext;
			
				// Clamping to 0 keeps a negative remainder from being saved or shown.
				if(CoolTime <= 0) {
					CoolTimeBool = false;
					CoolTime = 0;
				}
				
		} else {
			cooltimelabelobj.SetActive(false);
		}
		///////////////////////////////
		if(attackspeedBool) {
			PotionDurationTime -= Time.deltaTime;
			// Ending the buff hides the effect and zeroes the bonus in the same frame.
			if(PotionDurationTime <= 0) {
				attackspeedBool = false;
				gameClass.defenseupeffect.SetActive(false);
				attackspeed = 0;
			} 
		}
		
	}
	//////////// Game Save
    void DataLoad() {
		XmlDocument xmlDoc = new XmlDocument();
		// With no resolver, external entities and DTDs in the file are not fetched.
		xmlDoc.XmlResolver = null;
		xmlDoc.Load(Application.persistentDataPath + "/PotionSlot" + potionslotnumber.ToString() + "Data.xml");	
		XmlElement Records = xmlDoc["Records"];		
		// Each record overwrites CoolTime, so the last one wins; int.Parse accepts the whole
		// number DataSave writes.
		foreach (XmlElement node in Records.ChildNodes){
			CoolTime  = int.Parse(node.GetAttribute("PotionSlot" + potionslotnumber.ToString() + "CoolTime"));
		}		
	}
	
	/// <summary>
	/// Writes the flag and time stamp to PlayerPrefs and the cooldown to a per-slot XML file, for
	/// example PotionSlot1Data.xml. Start reads these back on the next launch.
	/// </summary>
	public void DataSave() {
		gameplaynumber = 1; /// 플레이 했다는 표시
		PlayerPrefs.SetString("SaveLastTime", System.DateTime.Now.ToString());
		PlayerPrefs.SetInt("PotionSlotSave", gameplaynumber);
		
		XmlDocument xmlDoc = new XmlDocument();  //xmlDoc is the new xml document.
        XmlElement Records = xmlDoc.CreateElement("Records");
        xmlDoc.AppendChild(Records);
			// The cooldown is rounded to whole seconds, for example 74.6 becomes "75", so the
			// value parses as an int on load.
			XmlElement record = xmlDoc.CreateElement("Record");
			record.SetAttribute("PotionSlot" + potionslotnumber.ToString() + "CoolTime",
                                Mathf.Round(CoolTime).ToString());
			Records.AppendChild(record);		
		xmlDoc.Save(Application.persistentDataPath + "/PotionSlot" + potionslotnumber.ToString() + "Data.xml");
	}
  
}
