/*
 * Keeps a 60-slot item inventory and reacts to each item the player gains. Awake caches the
 * LanguageManager, the GameManager and the first 60 children of slots. Start wires the popup's
 * label and icon, builds the Items catalog, then sets gamestart so Update begins working. Each
 * frame Update hides slots that are outside a vertical band or empty, and lights aNewMark when
 * some owned item can still be enhanced with the gems on hand. itemGet receives a catalog index
 * and does one of three things: it enhances the matching owned item, auto-sells it at its cap, or
 * stores it in the first empty slot.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class Inventory : MonoBehaviour {
	public AudioClip itemGetSound;

    public GameObject slots;
	
	int gameplaynumber;
	private GameManager gameClass;
		
	/// <summary>
	/// Child objects of slots, cached in Awake. Update shows or hides entry i based on
	/// slotScrips[i], so both arrays must refer to the same slot at each index.
	/// </summary>
	GameObject[] Slots = new GameObject[60];//slot GameObject를 담은 배열
	/// <summary>
	/// Catalog filled by addItem, where an item's position is its ID minus 100. itemGet relies on
	/// this when it indexes Items directly and matches slots by itemid + 100.
	/// </summary>
	public List<Item> Items = new List<Item>(); // DB List를 만듬
	[System.NonSerialized]
	public bool toolTip;//ToolTip 보여질지 말지
	
	GameManager gameclass;

	/// <summary>
	/// Badge that Update shows when at least one owned item can be enhanced right now.
	/// </summary>
	public GameObject aNewMark;
	/// <summary>
	/// Hidden in Start and shown by itemGet whenever an item fills an empty slot.
	/// </summary>
	public GameObject NewFont;
	public GameObject itemgetpopUp;

	UILabel itemnameLabel;
	UISprite itemIcon;

	public PotionSlot[] potionslot = new PotionSlot[3];
	/// <summary>
	/// Per-slot scripts whose BItems[0] holds the slot's item; an itemType of None is treated as an
	/// empty slot by Update and itemGet.
	/// </summary>
	public SlotScripts[] slotScrips = new SlotScripts[60];
	
	private LanguageManager languageclass;
	
	/// <summary>
	/// Stays false until Start has built the catalog, so Update does nothing on frames before that.
	/// </summary>
	bool gamestart;
	[System.NonSerialized]
	public int itemOnnum = 0;

	/// <summary>
	/// World-space y band: a slot can be visible only while its y is strictly between min and max.
	/// </summary>
	public float min = -0.8f;
	public float max = 0.8f;
	/// <summary>
	/// Runs before Start, so languageclass is already set when addItem reads localized names from
	/// it. slots needs at least 60 children.
	/// </summary>
	void Awake()
	{
		languageclass = GameObject.Find("LanguageManager").GetComponent<LanguageManager>();
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		for (int i = 0; i<60; i++){
			Slots[i] =slots.transform.GetChild (i).gameObject;
		}
	}

	/// <summary>
	/// The popup's child 0 must carry the UILabel and child 1 the UISprite. Both the popup and
	/// NewFont start hidden until itemGet shows them.
	/// </summary>
	void Start () {
		itemnameLabel = itemgetpopUp.transform.GetChild (0).GetComponent<UILabel> ();
		itemIcon = itemgetpopUp.transform.GetChild (1).GetComponent<UISprite> ();
		itemgetpopUp.SetActive (false);
		NewFont.SetActive (false);

		addItem();	//Items에 item 내용을 추가시켜라 
		gamestart = true;
	}
	 
	void Update () {
		if(gamestart){
			// Slots scrolled outside the band are hidden even when occupied; inside the band,
			// empty slots are hidden as well.
			for(int i = 0; i<60; i++){
				if(Slots[i].transform.position.y>min && Slots[i].transform.position.y<max){
					if(slotScrips[i].BItems[0].itemType != Item.ItemType.None){
						Slots[i].SetActive(true);
					}else{
						Slots[i].SetActive(false);
					}
				}else{
					Slots[i].SetActive(false);
				}
			}
			// Counts owned items whose next enhancement is affordable and still under the cap. The
			// cost is floor(makeprice × phase / 100) + 5; for example, makeprice 500 at phase 20
			// costs 100 + 5 = 105 gems.
			int ItemOnCheck = 0;
			for(int i=0; i < itemOnnum; i++){
				float itempriceResult = Mathf.Floor(slotScrips[i].BItems[0].itemmakeprice*(slotScrips[i].BItems[0].itemPhase*0.01f))+5;
				if(itempriceResult<1){
					itempriceResult = 1;
				}
				// Empty slots are skipped even when they fall inside the first itemOnnum.
				if(itempriceResult <= gameclass.HaveGem && slotScrips[i].BItems[0].itemType != Item.ItemType.None){
					//맥스 포인트가 아니면 추가 
					if(slotScrips[i].BItems[0].itemAttackspeed==0){
						if(slotScrips[i].BItems[0].itemPhase < 301){
							ItemOnCheck++;
						}
					}else{
						if(slotScrips[i].BItems[0].itemPhase < 46){
							ItemOnCheck++;
						}
					}
				}
			}
			
			// The badge reflects only this frame's count, so it turns off again once gems drop
			// below every remaining cost.
			if(ItemOnCheck==0){
				aNewMark.SetActive(false);
			}else{
				aNewMark.SetActive(true);
			}


		}
	}

	/// <summary>
	/// itemid is an index into Items, not a catalog ID, and slots are compared against itemid +
	/// 100. The scan runs from slot 0 and stops at the first match or the first empty slot, so one
	/// call changes at most one slot. If all 60 slots hold other items, nothing is added and the
	/// label keeps its previous text.
	/// </summary>
	public void itemGet(int itemid){
		// An already visible popup is switched off and back on so it goes through activation again
		// before the grow animation restarts.
		if(itemgetpopUp.activeSelf){ //활성화 되어있으면
			itemgetpopUp.SetActive(false);
			itemgetpopUp.SetActive(true);
		}else{
			itemgetpopUp.SetActive(true);
		}
		itemgetpopUp.GetComponent<ItemGetPopUpOn>().sizestart();
		// Sound plays only when SoundOnOff is 0.
		if(gameclass.SoundOnOff ==0){
			itemgetpopUp.audio.Play();
		}
		// Direct index into the catalog, so itemid must be between 0 and 59 or this throws.
		itemIcon.spriteName = Items[itemid].itemIcon;
	
		for(int i=0; i<60; i++){
			if(slotScrips[i].BItems[0].itemType != Item.ItemType.None){	//아이템이 존재할때
				if(slotScrips[i].BItems[0].itemID == itemid + 100){//아이템 중복 
					if(slotScrips[i].BItems[0].itemAttackspeed == 0){
						// Below the cap, the label shows the current phase first, and then
						// ItemGetUp enhances the slot.
						if(slotScrips[i].BItems[0].itemPhase < 301){	//최대 강화가 아니면!
							itemnameLabel.text = "+"+ slotScrips[i].BItems[0].itemPhase.ToString()+" "+itemnamechecked(itemid+100)+" "+languageclass.Enhancedsuccess;
							slotScrips[i].ItemGetUp();
							break;
						}else{
							//강화에 쓰인 재화 돌려줌
							float price = (Mathf.Floor(slotScrips[i].BItems[0].itemmakeprice*(slotScrips[i].BItems[0].itemPhase*0.01f)));
							gameclass.RewardIconOnStart(price,30,gameclass.AddGoldReward);

							itemnameLabel.text = "+"+(slotScrips[i].BItems[0].itemPhase-1).ToString()+" "+itemnamechecked(itemid+100)+"\n"+languageclass.Becausethemaximumlevelhasbeenautosales;
							break;
						}
					}else{ //공격속도상승 아이템 
						// Same flow as the branch above, but using the attack-speed cap of 46.
						if(slotScrips[i].BItems[0].itemPhase < 46){	//최대 강화가 아니면!
							itemnameLabel.text = "+"+ slotScrips[i].BItems[0].itemPhase.ToString()+" "+itemnamechecked(itemid+100)+" "+languageclass.Enhancedsuccess;
							slotScrips[i].ItemGetUp();
							break;
						}else{
							float price = (Mathf.Floor(slotScrips[i].BItems[0].itemmakeprice*(slotScrips[i].BItems[0].itemPhase*0.01f)));
							gameclass.RewardIconOnStart(price,30,gameclass.AddGoldReward);
							itemnameLabel.text = "+"+(slotScrips[i].BItems[0].itemPhase-1).ToString()+" "+itemnamechecked(itemid+100)+"\n"+languageclass.Becausethemaximumlevelhasbeenautosales;
							break;
						}
					}
				}
			}else{ //아이템 슬롯이 비었을때
				itemOnnum++;
				NewFont.SetActive (true);
				itemnameLabel.text = "+"+ slotScrips[i].BItems[0].itemPhase.ToString()+" "+itemnamechecked(itemid+100)+" "+languageclass.Acquisition;//획득
				slotScrips[i].additem(itemid);
				// The slot must already hold the item before the GameManager recomputes and prints
				// stats, otherwise the new bonuses would be missed.
				gameclass.AddState(); //추가된 스탯(체력,마나)을 연산시킴
				gameclass.StateRenewal(); //공격력,공속 연산

				gameclass.HpInfoPrint();
				gameclass.MpInfoPrint();
				break;
			}
			
		}
	}
	
	//아이템 습득후 UI
	string itemnamechecked(int itemid){
		// Maps a catalog ID from 100 to 159 to its name from LanguageManager; any other ID returns
		// an empty string. At most one branch matches, since the IDs are distinct.
		string itemName = String.Empty;

		if(itemid == 100){
			itemName = languageclass.Leather;
		}
		if(itemid == 101){
			itemName = languageclass.Leatherbelts;
		}
		if(itemid == 102){
			itemName = languageclass.Leathergloves;
		}
		if(itemid == 103){
			itemName = languageclass.LeatherBoots;
		}
		if(itemid == 104){
			itemName = languageclass.Woodenbow;
		}
		if(itemid == 105){
			itemName = languageclass.RedPotionS;
		}
		if(itemid == 106){
			itemName = languageclass.Bookresidency;
		}
		if(itemid == 107){
			itemName = languageclass.Magicwand;
		}
		if(itemid == 108){
			itemName = languageclass.SteelArmor;
		}
		if(itemid == 109){
			itemName = languageclass.MagicCloak;
		}
		if(itemid == 110){
			itemName = languageclass.Steelbelts;
		}
		if(itemid == 111){
			itemName = languageclass.SteelGloves;
		}
		if(itemid == 112){
			itemName = languageclass.SteelBoots;
		}
		if(itemid == 113){
			itemName = languageclass.MagicBow;
		}
		if(itemid == 114){
			itemName = languageclass.SteelSword;
		}
		if(itemid == 115){
			itemName = languageclass.BluePotionS;
		}
		if(itemid == 116){
			itemName = languageclass.TitanArmor;
		}
		if(itemid == 117){
			itemName = languageclass.TitanCloak;
		}
		if(itemid == 118){
			itemName = languageclass.Mentaltrainingbooks;
		}
		if(itemid == 119){
			itemName = languageclass.TitanStick;
		}
		if(itemid == 120){
			itemName = languageclass.TitanHelmet;
		}
		if(itemid == 121){
			itemName = languageclass.TitanBelt;
		}
		if(itemid == 122){
			itemName = languageclass.TitanGloves;
		}
		if(itemid == 123){
			itemName = languageclass.TitanBoots;
		}
		if(itemid == 124){
			itemName = languageclass.Titanicbow;
		}
		if(itemid == 125){
			itemName = languageclass.MagicSword;
		}
		if(itemid == 126){
			itemName = languageclass.PurplePotionS;
		}
		if(itemid == 127){
			itemName = languageclass.RedPotionM;
		}
		if(itemid == 128){
			itemName = languageclass.AdamantiumArmor;
		}
		if(itemid == 129){
			itemName = languageclass.PurplePotionM;
		}
		if(itemid == 130){
			itemName = languageclass.AdamantiumCloak;
		}
		if(itemid == 131){
			itemName = languageclass.BookofWisdom;
		}
		if(itemid == 132){
			itemName = languageclass.AdamantiumWand;
		}
		if(itemid == 133){
			itemName = languageclass.AdamantiumHelmet;
		}
		if(itemid == 134){
			itemName = languageclass.AdamantiumBelt;
		}
		if(itemid == 135){
			itemName = languageclass.AdamantiumGloves;
		}
		if(itemid == 136){
			itemName = languageclass.AdamantiumBoots;
		}
		if(itemid == 137){
			itemName = languageclass.AdamantiumBow;
		}
		if(itemid == 138){
			itemName = languageclass.TitanSword;
		}
		if(itemid == 139){
			itemName = languageclass.BluePotionM;
		}
		if(itemid == 140){
			itemName = languageclass.OrichalcumArmor;
		}
		if(itemid == 141){
			itemName = languageclass.OrichalcumCloak;
		}
		if(itemid == 142){
			itemName = languageclass.BookofDragons;
		}
		if(itemid == 143){
			itemName = languageclass.OrichalcumWand;
		}
		if(itemid == 144){
			itemName = languageclass.OrichalcumHelmet;
		}
		if(itemid == 145){
			itemName = languageclass.OrichalcumBelt;
		}
		if(itemid == 146){
			itemName = languageclass.OrichalcumGloves;
		}
		if(itemid == 147){
			itemName = languageclass.OrichalcumBoots;
		}
		if(itemid == 148){
			itemName = languageclass.OrichalcumBow;
		}
		if(itemid == 149){
			itemName = languageclass.AdamantiumSword;
		}
		if(itemid == 150){
			itemName = languageclass.RedPotionB;
		}
		if(itemid == 151){
			itemName = languageclass.BluePotionB;
		}
		if(itemid == 152){
			itemName = languageclass.DragonArmor;
		}
		if(itemid == 153){
			itemName = languageclass.PendantofDragon;
		}
		if(itemid == 154){
			itemName = languageclass.DragonHelmet;
		}
		if(itemid == 155){
			itemName = languageclass.OrichalcumSword;
		}
		if(itemid == 156){
			itemName = languageclass.DragonWand;
		}
		if(itemid == 157){
			itemName = languageclass.DragonBow;
		}
		if(itemid == 158){
			itemName = languageclass.DragonSword;
		}
		if(itemid == 159){
			itemName = languageclass.PurplePotionB;
		}
		return itemName;
	}
	/// <summary>
	/// Adds 60 entries with IDs 100 to 159 in order, so Items[k].itemID equals k + 100. Arguments
	/// follow the Item constructor: name, ID, description, HP, MP, attack power, fatal probability,
	/// tap power, icon, make price, attack speed, cool time, duration, phase, type and addition
	/// power. Every entry starts at phase 1 with zero cool time and duration. Names come from
	/// LanguageManager, while descriptions are fixed Korean text.
	/// </summary>
	void addItem () { // 아이템 만들기 위한 함수
		Items.Add (new Item(languageclass.Leather, 100, "질 좋은 가죽으로\n만든 갑옷", 40, 0, 4, 0,2,"Icon_LeatherArmor",100,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.Leatherbelts, 101, "질 좋은 가죽으로\n만든 밸트", 20, 0, 4, 0,2,"Icon_LeatherBelt",100,0,0,0,1,Item.ItemType.Equip,20));
		// Only the five gloves carry a fatal probability (200) and an addition power of 15; other
		// equipment uses 20.
		Items.Add (new Item(languageclass.Leathergloves, 102, "질 좋은 가죽으로\n만든 장갑", 0, 0, 4, 200,4,"Icon_LeatherGloves",100,0,0,0,1,Item.ItemType.Equip,15));
		Items.Add (new Item(languageclass.LeatherBoots, 103, "질 좋은 가죽으로\n만든 부츠", 0, 14, 4, 0,2,"Icon_LeatherBoots",100,0,0,0,1,Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.Woodenbow, 104, "튼튼한 나무로\n만든 활", 0, 0, 12, 0,3,"Icon_TreeBow",100,0,0,0,1,Item.ItemType.Equip,20));
	
		// Every potion has type Potion and an addition power of 10.
		Items.Add (new Item(languageclass.RedPotionS, 105, "붉은물약 회복력 증가", 40, 0, 0, 0,0,"Icon_CurePotion",150,0,0,0,1, Item.ItemType.Potion,10));
		  																																																
		Items.Add (new Item(languageclass.Bookresidency, 106, "정신 수련에\n도움이 되는 책",0, 16, 20, 0,10,"Icon_TrainingBook",500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.Magicwand, 107, "하급 마법사들이\n사용하는 지팡이",0, 16, 20, 0,10,"Icon_MagicWand",500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.SteelArmor, 108, "마법의 힘으로\n무게를 줄인 갑옷",100, 0, 20, 0,10,"Icon_SteelArmor",500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.MagicCloak, 109, "하급 마법사들이\n사용하는 망토",30, 15, 20, 0,10,"Icon_MagicCape",500,0,0,0,1, Item.ItemType.Equip,20));
		
		Items.Add (new Item(languageclass.Steelbelts, 110, "마법의 힘으로\n무게를 줄인 밸트",40, 0, 20, 0,10,"Icon_SteelBelt",500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.SteelGloves, 111, "마법의 힘으로\n무게를 줄인 장갑",0, 0, 20, 200,20,"Icon_SteelGloves",500,0,0,0,1, Item.ItemType.Equip,15));
		Items.Add (new Item(languageclass.SteelBoots, 112, "마법의 힘으로\n무게를 줄인 부츠",0, 15, 20, 0,10,"Icon_SteelBoots",500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.MagicBow, 113, "약한 마법이\n깃든 활",0, 0, 40, 0,10,"Icon_MagicBow",500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.SteelSword, 114, "순도 높은 철로\n만든 강한 검",0, 0, 60, 0,15,"Icon_SteelSword",500,0,0,0,1, Item.ItemType.Equip,20));

		
		Items.Add(new Item(languageclass.BluePotionS, 115, "푸른물약 회복력 증가", 0, 40,0,0,0,"Icon_ManaPotion",500,0,0,0,1, Item.ItemType.Potion,10));
		
		Items.Add (new Item(languageclass.TitanArmor, 116, "타이탄 재질의\n가볍고 튼튼한 갑옷",150, 0, 60, 0,20,"Icon_TitanArmor",2500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.TitanCloak, 117, "타이탄 가루로\n코팅한 망토",45, 16, 60, 0,20,"Icon_TitanCape",2500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.Mentaltrainingbooks, 118, "강도 높은\n정신 수련의 책",0, 20, 60, 0,20,"Icon_SoulTrainingBook",2500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.TitanStick, 119, "타이탄을 가공하여\n만든 지팡이",0, 20, 60, 0,20,"Icon_TitanWand",2500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.TitanHelmet, 120, "타이탄 재질의\n가볍고 튼튼한 투구",30, 0, 0, 0,20,"Icon_TitanHelmet",2500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.TitanBelt, 121, "타이탄 재질의\n가볍고 튼튼한 밸트",60, 0, 60, 0,20,"Icon_TitanBelt",2500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.TitanGloves, 122, "타이탄 재질의\n가볍고 튼튼한 장갑",0, 0, 60, 200,40,"Icon_TitanGloves",2500,0,0,0,1, Item.ItemType.Equip,15));
		Items.Add (new Item(languageclass.TitanBoots, 123, "타이탄 재질의\n가볍고 튼튼한 부츠",0, 16, 60, 0,20,"Icon_TitanBoots",2500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.Titanicbow, 124, "타이탄으로\n강도를 높힌 활",0, 0, 80, 0,20,"Icon_TitanBow",2500,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.MagicSword, 125, "마법이 깃든\n강철검",0, 0, 100, 0,30,"Icon_MagicSword",2500,0,0,0,1, Item.ItemType.Equip,20));

		// Only the three purple potions (126, 129, 159) have non-zero attack speed, which puts
		// them under the 46-phase cap in Update and itemGet.
		Items.Add (new Item(languageclass.PurplePotionS, 126, "보라물약 공격속도 증가", 0, 0, 0, 0 ,0,"Icon_CouragePotion",5000,2,0,0,1, Item.ItemType.Potion,10));
		Items.Add (new Item(languageclass.RedPotionM, 127, "붉은물약 회복력 증가", 100, 0, 0, 0,0,"Icon_CureMidPotion",2500,0,0,0,1, Item.ItemType.Potion,10));
		Items.Add (new Item(languageclass.AdamantiumArmor, 128, "금속과 마법이\n섞인 갑옷",250 , 0, 100, 0 ,40,"Icon_AdamanTiumArmor",15000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.PurplePotionM, 129, "보라물약 공격속도 증가", 0 ,0,0,0,0,"Icon_CourageMidPotion",30000,2,0,0,1, Item.ItemType.Potion,10));
		Items.Add (new Item(languageclass.AdamantiumCloak, 130, "금속과 마법이\n섞인 망토", 90, 20, 100, 0 ,40,"Icon_AdamanTiumCape",15000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.BookofWisdom, 131, "대법사의 지혜가\n적혀있는 책", 0, 26, 100, 0,40,"Icon_WisdomBook",15000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.AdamantiumWand, 132, "금속과 마법이\n섞인 지팡이", 0, 26, 100, 0,40,"Icon_AdamanTiumWand",15000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.AdamantiumHelmet, 133, "금속과 마법이\n섞인 투구", 40, 0, 0, 0,40,"Icon_AdamanTiumHelmet",15000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.AdamantiumBelt, 134, "금속과 마법이\n섞인 밸트", 100, 0, 100, 0,40,"Icon_AdamanTiumBelt",15000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.AdamantiumGloves, 135, "금속과 마법이\n섞인 장갑", 0, 0, 100, 200,80,"Icon_AdamanTiumGloves",15000,0,0,0,1, Item.ItemType.Equip,15));
		Items.Add (new Item(languageclass.AdamantiumBoots, 136, "금속과 마법이\n섞인 부츠", 0, 20, 100, 0,40,"Icon_AdamanTiumBoots",15000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.AdamantiumBow, 137, "금속과 마법이\n섞인 활", 0, 0, 150, 0,40,"Icon_AdamanTiumBow",15000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.TitanSword, 138, "타이탄 재질의\n가볍고 튼튼한 검", 0, 0, 200, 0,60,"Icon_TitanSword",15000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add(new Item(languageclass.BluePotionM, 139, "푸른물약 회복력 증가", 0,100,0,0,0,"Icon_ManaMidPotion",15000,0,0,0,1, Item.ItemType.Potion,10));

		Items.Add (new Item(languageclass.OrichalcumArmor, 140, "최강의 금속으로\n제작된 갑옷", 400, 0, 200, 0,80,"Icon_OrihareukonArmor",30000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.OrichalcumCloak, 141, "최강의 금속으로\n제작된 망토", 120, 24, 200, 0,80,"Icon_OrihareukonCape",30000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.BookofDragons, 142, "드래곤의 지혜가\n스며든 책", 0, 30, 200, 0,80,"Icon_DregonBook",30000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.OrichalcumWand, 143, "최강의 금속으로\n제작된 지팡이", 0, 30, 200, 0,80,"Icon_OrihareukonWand",30000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.OrichalcumHelmet, 144, "최강의 금속으로\n제작된 투구", 60, 0, 0, 0,80,"Icon_OrihareukonHelmet",30000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.OrichalcumBelt, 145, "최강의 금속으로\n제작된 밸트", 140, 0, 200, 0,80,"Icon_OrihareukonBelt",30000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.OrichalcumGloves, 146, "최강의 금속으로\n제작된 장갑", 0, 0, 200, 200,160,"Icon_OrihareukonGloves",30000,0,0,0,1, Item.ItemType.Equip,15));
		Items.Add (new Item(languageclass.OrichalcumBoots, 147, "최강의 금속으로\n제작된 부츠", 0, 24, 200, 0,80,"Icon_OrihareukonBoots",30000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.OrichalcumBow, 148, "최강의 금속으로\n제작된 활", 0, 0, 300, 0,80,"Icon_OrihareukonBow",30000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.AdamantiumSword, 149, "금속과 마법이\n섞인 검", 0, 0, 400, 0,120,"Icon_AdamanTiteSword",30000,0,0,0,1, Item.ItemType.Equip,20));
	
		Items.Add(new Item(languageclass.RedPotionB, 150, "붉은물약 회복력 증가", 300, 0,0,0,0,"Icon_CureBicPotion",30000,0,0,0,1, Item.ItemType.Potion,10));
		
		Items.Add(new Item(languageclass.BluePotionB, 151, "푸른물약 회복력 증가", 0, 240,0,0,0,"Icon_ManaBicPotion",30000,0,0,0,1, Item.ItemType.Potion,10));
		Items.Add (new Item(languageclass.DragonArmor, 152, "용의 모든 재료를\n사용한 최강의 갑옷", 600, 0, 400, 0,160,"Icon_DragonArmor",50000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.PendantofDragon, 153, "용의 심장으로\n제작된 팬던트", 0, 40, 400, 0,160,"Icon_DragonPandants",50000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.DragonHelmet, 154, "용의 가죽으로\n만든 투구", 200, 0, 400, 0,160,"Icon_DragonHelmet",50000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.OrichalcumSword, 155, "최강의 금속으로\n제작된 검", 0, 0, 400, 0,160,"Icon_OrihareukonSword",50000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.DragonWand, 156, "용의 눈알을\n장식한 지팡이", 0, 60, 400, 0,160,"Icon_DragonWand",50000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.DragonBow, 157, "용의 이빨을\n깍아서 만든 활", 0, 0, 600, 0,160,"Icon_DragonBow",50000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.DragonSword, 158, "용의 갈비뼈를\n깍아서 만든 검", 0, 0, 800, 0,240,"Icon_DragonSword",50000,0,0,0,1, Item.ItemType.Equip,20));
		Items.Add (new Item(languageclass.PurplePotionB, 159,  "보라물약 공격속도 증가", 0 ,0,0,0,0,"Icon_CourageBicPotion",100000,2,0,0,1, Item.ItemType.Potion,10));
	}
	
}

/// <summary>
/// Serializable data record for one catalog or slot item, which lets Unity show and save the Items
/// list. The full constructor copies each argument into its matching field.
/// </summary>
[System.Serializable]
public class Item {
	/// <summary>
	/// None is the enum's default value, so an Item built with the parameterless constructor has
	/// type None, which Inventory treats as an empty slot.
	/// </summary>
	public enum ItemType {
		None,
		Equip,
		Potion
	}
	
	public string itemName;
	public int itemID;
	public string itemDesc;
	public string itemIcon;
	public float itemHp;
	public float itemMp;
	public float itemAttackPower;
	public float itemFatalProbability;
	public float itemtapPower;

	public float itemmakeprice;
	public float itemCoolTime;
	public float itemDurationTime;
	/// <summary>
	/// Enhancement level; it starts at 1 in the catalog and is compared against 301 or 46 in
	/// Inventory.
	/// </summary>
	public float itemPhase;

	/// <summary>
	/// A non-zero value marks an attack-speed item, which switches Inventory to the lower
	/// enhancement cap.
	/// </summary>
	public float itemAttackspeed;
	
	public float itemadditionpower;
	
	public ItemType itemType;
	
	public Item(string name , int id ,string desc , float hp , float mp ,float power , float FafalProbability ,float tappowr, string itemicon ,float price,float attackspeed,float CoolTime,float DurationTime,float Phase ,ItemType type, float additionpower)
	{
		itemName = name;
		itemID = id;
		itemDesc = desc;
		itemHp = hp;
		itemMp = mp;
		itemAttackPower = power;
		itemFatalProbability = FafalProbability;
		itemtapPower=tappowr;
		itemIcon = itemicon;
		
		itemmakeprice = price;
		itemAttackspeed = attackspeed;
		itemCoolTime = CoolTime;
		itemDurationTime = DurationTime;
		itemPhase =Phase;

		itemType = type;

		itemadditionpower =additionpower;
	}
	/// <summary>
	/// Sets only the type; every other field keeps its default of zero or null.
	/// </summary>
	public Item(ItemType type)
	{
		itemType = type;
	}
	public Item()
	{
	}
}
