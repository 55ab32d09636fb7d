using UnityEngine;
using System;

/// <summary>
/// Holds every on-screen text in the current language as public string fields and pushes them into
/// slot scripts, the state label, menu icons and the fixed label array. Korean is loaded in Awake,
/// and each LanguageChange method rewrites every field and then refreshes the UI.
/// </summary>
public class LanguageManager : MonoBehaviour {

	Inventory inventory;
	GameManager gameclass;
	TreasureInventory treasureinventory;
	AchievementManager achievementclass;
	MonsterOn monsteronclass;

	public GameObject koreancheckIcon;
	public GameObject englishcheckIcon;


	/// <summary>
	/// NonSerialized keeps Unity from saving these strings in the scene, so no inspector value can
	/// override the text filled in at runtime.
	/// </summary>
	[NonSerialized]
	public string Treasurescanbeobtained;
	[NonSerialized]
	public string Enhancedsuccess;
	[NonSerialized]
	public string Becausethemaximumlevelhasbeenautosales;
	[NonSerialized]
	public string Acquisition;
	[NonSerialized]
	public string Leather;
	[NonSerialized]
	public string Leatherbelts;
	[NonSerialized]
	public string Leathergloves;
	[NonSerialized]
	public string LeatherBoots;
	[NonSerialized]
	public string Woodenbow;
	[NonSerialized]
	public string RedPotionS;
	[NonSerialized]
	public string Bookresidency;
	[NonSerialized]
	public string Magicwand;
	[NonSerialized]
	public string SteelArmor;
	[NonSerialized]
	public string MagicCloak;
	[NonSerialized]
	public string Steelbelts;
	[NonSerialized]
	public string SteelGloves;
	[NonSerialized]
	public string SteelBoots;
	[NonSerialized]
	public string MagicBow;
	[NonSerialized]
	public string SteelSword;
	[NonSerialized]
	public string BluePotionS;
	[NonSerialized]
	public string TitanArmor;
	[NonSerialized]
	public string TitanCloak;
	[NonSerialized]
	public string Mentaltrainingbooks;
	[NonSerialized]
	public string TitanStick;
	[NonSerialized]
	public string TitanHelmet;
	[NonSerialized]
	public string TitanBelt;
	[NonSerialized]
	public string TitanGloves;
	[NonSerialized]
	public string TitanBoots;
	[NonSerialized]
	public string Titanicbow;
	[NonSerialized]
	public string MagicSword;
	[NonSerialized]
	public string PurplePotionS;
	[NonSerialized]
	public string RedPotionM;
	[NonSerialized]
	public string AdamantiumArmor;
	[NonSerialized]
	public string PurplePotionM;
	[NonSerialized]
	public string AdamantiumCloak;
	[NonSerialized]
	public string BookofWisdom;
	[NonSerialized]
	public string AdamantiumWand;
	[NonSerialized]
	public string AdamantiumHelmet;
	[NonSerialized]
	public string AdamantiumBelt;
	[NonSerialized]
	public string AdamantiumGloves;
	[NonSerialized]
	public string AdamantiumBoots;
	[NonSerialized]
	public string AdamantiumBow;
	[NonSerialized]
	public string TitanSword;
	[NonSerialized]
	public string BluePotionM;
	[NonSerialized]
	public string OrichalcumArmor;
	[NonSerialized]
	public string OrichalcumCloak;
	[NonSerialized]
	public string BookofDragons;
	[NonSerialized]
	public string OrichalcumWand;
	[NonSerialized]
	public string OrichalcumHelmet;
	[NonSerialized]
	public string OrichalcumBelt;
	[NonSerialized]
	public string OrichalcumGloves;
	[NonSerialized]
	public string OrichalcumBoots;
	[NonSerialized]
	public string OrichalcumBow;
	[NonSerialized]
	public string AdamantiumSword;
	[NonSerialized]
	public string RedPotionB;
	[NonSerialized]
	public string BluePotionB;
	[NonSerialized]
	public string DragonSword;
	[NonSerialized]
	public string DragonArmor;
	[NonSerialized]
	public string PendantofDragon;
	[NonSerialized]
	public string DragonHelmet;
	[NonSerialized]
	public string OrichalcumSword;
	[NonSerialized]
	public string DragonWand;
	[NonSerialized]
	public string DragonBow;
	[NonSerialized]
	public string PurplePotionB;
	[NonSerialized]
	public string Health;
	[NonSerialized]
	public string Mana;
	[NonSerialized]
	public string Offensepower;
	[NonSerialized]
	public string Critical;
	[NonSerialized]
	public string FingerForce;
	[NonSerialized]
	public string RedPotionResilience;
	[NonSerialized]
	public string BulePotionResilience;
	[NonSerialized]
	public string PurplePotionAttackSpeed;
	[NonSerialized]
	public string ThisGemIsLow;
	[NonSerialized]
	public string Themaximumlevel;
	[NonSerialized]
	public string artifactsrequired;
	[NonSerialized]
	public string RedPotion;
	[NonSerialized]
	public string BulePotion;
	[NonSerialized]
	public string PurplePotion;
	[NonSerialized]
	public string HPRecovery;
	[NonSerialized]
	public string MPRecovery;
	[NonSerialized]
	public string Duringamomentsattackspeed;
	[NonSerialized]
	public string CoolTime;
	[NonSerialized]
	public string Duration;
	[NonSerialized]
	public string IncreasedAttackSpeed;
	[NonSerialized]
	public string Cure;
	[NonSerialized]
	public string Hprecoveryimmediately;
	[NonSerialized]
	public string charge;
	[NonSerialized]
	public string Attackpowerincreasedfingerforawhile;
	[NonSerialized]
	public string Mentalfocus;
	[NonSerialized]
	public string Criticalstrikechanceofrisingforawhile;
	[NonSerialized]
	public string thunderbolt;
	[NonSerialized]
	public string Thunderboltattack;
	[NonSerialized]
	public string HealingFactor;
	[NonSerialized]
	public string HealingFactorDesc;
	[NonSerialized]
	public string Strengtheningfingers;
	[NonSerialized]
	public string StrengtheningfingersDesc;
	[NonSerialized]
	public string EnchantWeapon;
	[NonSerialized]
	public string EnchantWeaponDesc;
	[NonSerialized]
	public string LuckyGuy;
	[NonSerialized]
	public string LuckyDesc;
	[NonSerialized]
	public string HPRegeneration;
	[NonSerialized]
	public string Lightningdamage;
	[NonSerialized]
	public string Goldpertab;
	[NonSerialized]
	public string Currentlycooldown;
	[NonSerialized]
	public string Itisnowused;
	[NonSerialized]
	public string Mpisnotenough;
	[NonSerialized]
	public string Thereisnotarget;
	[NonSerialized]
	public string Fightingallthemonsters;
	[NonSerialized]
	public string Successfulrescue;
	[NonSerialized]
	public string Usethethunderbolt;
	[NonSerialized]
	public string Usethecure;
	[NonSerialized]
	public string Usingmentalfocus;
	[NonSerialized]
	public string Usethecharge;
	[NonSerialized]
	public string UsingLuckyGuy;
	[NonSerialized]
	public string Usehealingfactor;
	[NonSerialized]
	public string TreasurerecoveryofTreasureHunter;
	[NonSerialized]
	public string rebirth;
	[NonSerialized]
	public string Goldacquisition;
	[NonSerialized]
	public string Gettingsupplies;
	[NonSerialized]
	public string Completingachievements;
	[NonSerialized]
	public string Completionrates;
	[NonSerialized]
	public string complete;
	[NonSerialized]
	public string MPconsumption;
	[NonSerialized]
	public string Elixiroflife;
	[NonSerialized]
	public string ElixiroflifeDesc;
	[NonSerialized]
	public string RedPotionresilience;
	[NonSerialized]
	public string Manaelixir;
	[NonSerialized]
	public string ManaelixirDesc;
	[NonSerialized]
	public string BluePotionresilience;
	[NonSerialized]
	public string Purpleelixir;
	[NonSerialized]
	public string PurpleelixirDesc;
	[NonSerialized]
	public string PurplePotionduration;
	[NonSerialized]
	public string Mysteriouspetals;
	[NonSerialized]
	public string MysteriouspetalsDesc;
	[NonSerialized]
	public string Cureresiliency;
	[NonSerialized]
	public string SteelBracelet;
	[NonSerialized]
	public string SteelBraceletDesc;
	[NonSerialized]
	public string Regeneration;
	[NonSerialized]
	public string ManaStone;
	[NonSerialized]
	public string ManaStoneDesc;
	[NonSerialized]
	public string MaxMP;
	[NonSerialized]
	public string HerosPauldrons;
	[NonSerialized]
	public string HerosPauldronsDesc;
	[NonSerialized]
	public string MaxHp;
	[NonSerialized]
	public string Goldnecklaces;
	[NonSerialized]
	public string GoldnecklacesDesc;
	[NonSerialized]
	public string chargeduration;
	[NonSerialized]
	public string Goldring;
	[NonSerialized]
	public string GoldringDesc;
	[NonSerialized]
	public string Mentalconcentrationduration;
	[NonSerialized]
	public string Pendanttraders;
	[NonSerialized]
	public string PendanttradersDesc;
	[NonSerialized]
	public string LuckyGuyduration;
	[NonSerialized]
	public string Lightningcapsule;
	[NonSerialized]
	public string LightningcapsuleDesc;
	[NonSerialized]
	public string PendantoftheWarrior;
	[NonSerialized]
	public string PendantoftheWarriorDesc;
	[NonSerialized]
	public string Stripemask;
	[NonSerialized]
	public string StripemaskDesc;
	[NonSerialized]
	public string Damagetorisefurther;
	[NonSerialized]
	public string PendantoftheNight;
	[NonSerialized]
	public string PendantoftheNightDesc;
	[NonSerialized]
	public string MaxDamage;
	[NonSerialized]
	public string GoldBox;
	[NonSerialized]
	public string GoldBoxDesc;
	[NonSerialized]
	public string WisdomHood;
	[NonSerialized]
	public string WisdomHoodDesc;
	[NonSerialized]
	public string Manarecovery;
	[NonSerialized]
	public string Icannothaveanymore;
	[NonSerialized]
	public string Theartifactsarelacking;
	[NonSerialized]
	public string Goldacquiredpersecond;
	[NonSerialized]
	public string GameExitMent;
	[NonSerialized]
	public string GameExit;
	[NonSerialized]
	public string HeroDieMent;
	[NonSerialized]
	public string HeroFainted;
	[NonSerialized]
	public string Warriorsrecovery;
	[NonSerialized]
	public string Speedyrecovery;
	[NonSerialized]
	public string Huntingsuccess;
	[NonSerialized]
	public string Goldfound;
	[NonSerialized]
	public string Recovered;
	[NonSerialized]
	public string Pass;
	[NonSerialized]
	public string RebirthMent;
	[NonSerialized]
	public string Level;
	[NonSerialized]
	public string Adventure;
	[NonSerialized]
	public string Rescue;
	[NonSerialized]
	public string Sum;
	[NonSerialized]
	public string Cancel;
	[NonSerialized]
	public string Toassess;
	[NonSerialized]
	public string AssessMent;
	[NonSerialized]
	public string AssessReward;
	[NonSerialized]
	public string SuppliesArrive;
	[NonSerialized]
	public string SuppliesArriveMent;
	[NonSerialized]
	public string Releasednewversion;
	[NonSerialized]
	public string ReleasednewversionMent;
	[NonSerialized]
	public string UpGrade;

	[NonSerialized]
	public string thunderboltLimitlevel;
	[NonSerialized]
	public string cureLimitlevel;
	[NonSerialized]
	public string chargeLimitlevel;
	[NonSerialized]
	public string FingerpowerLimitlevel;
	[NonSerialized]
	public string ConcentrationLimitlevel;
	[NonSerialized]
	public string HealingFactorLimitlevel;
	[NonSerialized]
	public string LuckyGuyLimitlevel;
	[NonSerialized]
	public string powerfulwarriors;
	[NonSerialized]
	public string warriorbreath;

	[NonSerialized]
	public string Moving; //기다림 이동중

	[NonSerialized]
	public string openingMent;
	[NonSerialized]
	public string Tip3;
	[NonSerialized]
	public string Tip1;
	[NonSerialized]
	public string Tip2;

	[NonSerialized]
	public string ClickOntheScreen;
	[NonSerialized]
	public string Wait;
	[NonSerialized]
	public string Viewdetails;
	[NonSerialized]
	public string ViewdetailsDesc; //상세보기
	[NonSerialized]
	public string Skillsused;
	[NonSerialized]
	public string SkillsusedDesc;
	[NonSerialized]
	public string adventurewait;
	[NonSerialized]
	public string adventurewaitDesc1;
	[NonSerialized]
	public string adventurewaitDesc2;
	[NonSerialized]
	public string Threekindsofpotions;
	[NonSerialized]
	public string ThreekindsofpotionsDesc;
	[NonSerialized]
	public string Items;
	[NonSerialized]
	public string ItemsDesc;
	[NonSerialized]
	public string treasureand;
	[NonSerialized]
	public string treasureandDesc;
	[NonSerialized]
	public string restart;
	[NonSerialized]
	public string restartDesc;
	[NonSerialized]
	public string AchievementMaxLevel;
	[NonSerialized]
	public string itcannotbereincarnated;

	[NonSerialized]
	public string Onedayscompensation; //일일뽑기
	[NonSerialized]
	public string Itisstilltransferred; //아직이송중
	[NonSerialized]
	public string Possibledissemination; //보급가능
	[NonSerialized]
	public string Suppliesarrive; //보급품도착
	[NonSerialized]
	public string Suppliesoffeed; //보급품이송중
	[NonSerialized]
	public string Rank; // 랭커
	[NonSerialized]
	public string Achievement; //업적

	[NonSerialized]
	public string attackspeed; //공격속도


	/// <summary>
	/// Indices 0 to 66 are all written by AllLabelPrint, so the inspector must fill all 67 entries.
	/// An empty slot throws a NullReferenceException when the language changes. Several slots share
	/// one string: 13, 19 and 47 show rebirth, 20, 25 and 29 show Cancel, and 21 and 24 show
	/// Toassess.
	/// </summary>
	public UILabel[] label = new UILabel[67];

	/// <summary>
	/// The strings are set in Awake so they already hold Korean text before any other component's
	/// Start reads them. gamestartLanguage touches no scene references, so it can run before Start
	/// has looked them up.
	/// </summary>
	void Awake()
	{
		gamestartLanguage ();
	}

	// Use this for initialization
	void Start () {
		// The lookups depend on objects tagged MonsterManager, GameManager and Inventory and on
		// objects named TreasureManager and AchievementManager. If any is missing, the field stays
		// null and the language change methods fail on first use.
		monsteronclass = GameObject.FindGameObjectWithTag ("MonsterManager").GetComponent<MonsterOn> ();
		treasureinventory = GameObject.Find ("TreasureManager").GetComponent<TreasureInventory> ();
		gameclass = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager> ();
		inventory = GameObject.FindGameObjectWithTag ("Inventory").GetComponent<Inventory> ();
		achievementclass = GameObject.Find ("AchievementManager").GetComponent<AchievementManager> ();
	}

	/// <summary>
	/// Sets only the Korean string fields and touches no UI or game state. It runs once at startup,
	/// before the refresh that LanguageChange_Korean performs.
	/// </summary>
	public void gamestartLanguage()
	{
		//인벤토리
		Treasurescanbeobtained = "보물획득가능"; //보물획득 가능
		Enhancedsuccess = " 강화성공"; //강화 성공 
		Becausethemaximumlevelhasbeenautosales = " 최대레벨이므로 자동판매되었습니다"; //초과 강화하기 때문에 자동판매됨 
		Acquisition = " 획득"; //획득했습니다 
		
		Leather = "가죽갑옷";
		Leatherbelts = "가죽밸트"; //가죽벨트 
		Leathergloves = "가죽장갑"; //가죽 장갑
		LeatherBoots = "가죽부츠"; //가죽부츠
		Woodenbow = "나무활"; //나무활
		RedPotionS = "붉은물약(소)"; //붉은 물약(소)
		Bookresidency = "수련의 서"; //수련의 서 
		Magicwand = "마법의 지팡이"; //마법의 지팡이 
		SteelArmor = "강철갑옷"; //강철 갑옷 
		MagicCloak = "마법망토"; //마법망토 
		

		Steelbelts = "강철밸트"; //강철벨트 
		SteelGloves = "강철장갑"; //강철 장갑 
		SteelBoots = "강철부츠"; //강철 부츠
		MagicBow = "마법의 활"; //마법의 활 
		SteelSword = "강철검"; //강철 검 
		BluePotionS = "푸른물약(소)"; //푸른 물약(소) 
		TitanArmor = "타이탄갑옷"; //타이탄 갑옷 
		TitanCloak = "타이탄 망토"; //타이탄 망토 
		Mentaltrainingbooks = "정신수련의 서"; //정신수련의 서 
		TitanStick = "타이탄 지팡이"; //타이탄 지팡이 
		TitanHelmet = "타이타 헬멧"; //타이탄 투구 

		TitanBelt = "타이탄 밸트"; //타이탄 벨트 
		TitanGloves = "타이탄 장갑"; //타이탄 장갑 
		TitanBoots = "타이탄 부츠"; //타이탄 부츠 
		Titanicbow = "타이탄 활"; //타이탄의 활 
		MagicSword = "마법의 검"; //마법의 검 
		PurplePotionS = "보라물약(소)"; //보라 물약(소) 
		RedPotionM = "붉은물약(중)"; //붉은 물약(중) 
		AdamantiumArmor = "아다만티움 갑옷"; //아다만티움 갑옷 
		PurplePotionM = "보라물약(중)"; //보라 물약(중) 
		AdamantiumCloak = "아다만티움 망토"; //아다만티움 망토 

		BookofWisdom = "지혜의 서"; //지혜의 서 
		AdamantiumWand = "아다만티움 지팡이"; //아다만티움 지팡이 
		AdamantiumHelmet = "아다만티움 헬멧"; //아다만티움 투구 
		AdamantiumBelt = "아다만티움 밸트"; //아다만티움 벨트 
		AdamantiumGloves = "아다만티움 장갑"; //아다만티움 장갑 
		AdamantiumBoots = "아다만티움 부츠"; //아다만티움 부츠 
		AdamantiumBow = "아다만티움 활"; //아다만티움의 활 
		TitanSword = "타이탄 검"; //타이탄 검 
		BluePotionM = "푸른물약(중)"; //푸른 물약(중) 
		OrichalcumArmor = "오리하르콘 갑옷"; //오리하르콘 갑옷 

		OrichalcumCloak = "오리하르콘 망토"; //오리하르콘 망토 
		BookofDragons = "용의 서"; //용의 서 
		OrichalcumWand = "오리하르콘 지팡이"; //오리하르콘 지팡이 
		OrichalcumHelmet = "오리하르콘 투구"; //오리하르콘 투구 
		OrichalcumBelt = "오리하르콘 밸트"; //오리하르콘 벨트 
		OrichalcumGloves = "오리하르콘 장갑"; //오리하르콘 장갑 
		OrichalcumBoots = "오리하르콘 부츠"; //오리하르콘 부츠 
		OrichalcumBow = "오리하르콘 활"; //오리하르콘의 활 
		AdamantiumSword = "아다만티움 검"; //아다만티움 검 
		RedPotionB = "붉은물약(대)"; //붉은 물약(대) 

		BluePotionB = "푸른물약(대)"; //푸른 물약(대) 
		DragonSword = "용의 검"; //용의 검 
		DragonArmor = "용의 갑옷"; //용의 갑옷 
		PendantofDragon = "용의 팬던트"; //용의 팬던트 
		DragonHelmet = "용의 투구"; //용의 투구 
		OrichalcumSword = "오리하르콘 검"; //오리하르콘 검 
		DragonWand = "용의 지팡이"; //용의 지팡이 
		DragonBow = "용의 활"; //용의 활 
		PurplePotionB = "보라물약(대)"; //보라 물약(대) 


		//능력치
		Health = "체력"; //체력
		Mana = "마나"; //마나 
		Offensepower = "공격력"; //공격력 
		Critical = "치명타"; //치명타 
		// The trailing space is part of the text, so any value placed after this label appears
		// with a gap before it.
		FingerForce = "손가락파워 "; //Finger force 
		RedPotionResilience = "붉은물약회복력"; //붉은 물약 회복력 
		BulePotionResilience = "푸른물약회복력"; //푸른물약회복력 
		PurplePotionAttackSpeed = "보라물약공격속도"; //보라 물약 공격 속도 
		ThisGemIsLow = "젬이 부족합니다"; //잼이 부족합니다 

		Themaximumlevel = "최대레벨입니다";
		artifactsrequired = "개의 성물이 필요합니다";

		RedPotion = "붉은물약"; //붉은물약 
		BulePotion = "푸른물약"; //푸른물약 
		PurplePotion = "보라물약"; //보라물약 
		HPRecovery = "체력 회복"; //HP회복 
		MPRecovery = "정신력 회복"; //MP회복 
		Duringamomentsattackspeed = "잠시동안 공격속도 증가"; //잠시동안 공격속도 증가 
		// The trailing space here and on Duration is part of the stored text, so do not trim it.
		CoolTime = "재사용시간 "; //재사용시간 
		Duration = "지속시간 "; //지속시간 
		IncreasedAttackSpeed = "공격속도증가"; //공격속도증가 
		Cure = "치유"; //치유 
		Hprecoveryimmediately = "HP 즉시회복"; //HP 즉시 회복 
		charge = "돌격"; //돌격 
		Attackpowerincreasedfingerforawhile = "잠시동안 공격력과 손가락파워 증가"; //잠시동안 공격력 증가 
		Mentalfocus = "정신집중"; //정신집중 
		Criticalstrikechanceofrisingforawhile = "잠시동안 치명타 확률 증가"; //잠시동안 치명타 확률 증가 
		thunderbolt = "벼락"; //벼락 
		Thunderboltattack = "벼락으로 공격"; //벼락으로 공격 
		HealingFactor = "힐링펙터"; //힐링펙터 
		HealingFactorDesc = "회복량의 2배를 즉시회복하고 매3초마다 HP회복"; //2배로 회복되고 매 3초마다 체력이 회복 
		Strengtheningfingers = "손가락강화"; //손가락강화 
		StrengtheningfingersDesc = "손가락 파워 증가"; //힘을 증가시킴 
		EnchantWeapon = "무기강화"; //무기 강화 
		EnchantWeaponDesc = "무기의 공격력 상승"; //무기 공격력 상승 
		LuckyGuy = "행운아"; //행운아 
		LuckyDesc = "탭마다 골드 획득"; //탭당 골드 획득 
		HPRegeneration = "회복량"; //HP 재생 
		Lightningdamage = "벼락 데미지"; //벼락 데미지 
		Goldpertab = "탭당골드"; //탭당 골드 
		Currentlycooldown = "재사용 대기중입니다"; //현재 쿨 다운 중
		Itisnowused = "이미 사용중입니다"; //이미 사용 중입니다 
		Mpisnotenough = "MP가 부족합니다"; //MP가 부족합니다 
		Thereisnotarget = "대상이 없습니다"; //대상이 없습니다 
		Fightingallthemonsters = "모든 몬스터 퇴치"; //모든 몬스터 퇴치 
		Successfulrescue = "구출 성공"; //구출 성공 
		Usethethunderbolt = "벼락스킬 사용"; //벼락 스킬 사용 
		Usethecure = "치유스킬 사용"; //치유 스킬 사용 
		Usingmentalfocus = "정신집중스킬 사용"; //정신집중 스킬 사용 
		Usethecharge = "돌격스킬 사용"; //돌격 스킬 사용 
		UsingLuckyGuy = "행운아스킬 사용"; //행운아 스킬 사용 
		Usehealingfactor = "힐링펙터 사용"; //힐링펙터 사용 
		TreasurerecoveryofTreasureHunter = "트레져헌터의 보물회수하기"; //해당 캐릭터가 생겼을 시 업적창의 보상페이지의 문구
		rebirth="환 생";
		
		
		Goldacquisition = "골드획득"; //골드 획득 
		Gettingsupplies = "보급받기"; //보급 받기 
		Completingachievements = "달성한 업적"; //달성한 업적  
		Completionrates = "달성률"; //달성률 
		complete = "완료"; //완료 
		MPconsumption = "소모MP "; //MP소모량 
		Elixiroflife = "생명의 영약"; //생명의 영약 
		// A \n inside these strings starts a new line in the NGUI label, so line breaks are set
		// here and not by label width.
		ElixiroflifeDesc = "자이언트의 생명력이\n응축된 영약"; //영구적 효과로 바뀐 설명
		
		RedPotionresilience = "붉은물약회복력"; //붉은 물약 회복력 
		Manaelixir = "마나의 영약"; //마나의 영약 
		ManaelixirDesc = "마나스톤 가루가\n응축된 영약"; //영구적 효과로 바뀐 설명

		BluePotionresilience = "푸른물약회복력"; //푸른물약회복력 
		Purpleelixir = "엘릭서"; //엘릭서 
		Itisstilltransferred = "아직 이송중 입니다";
		PurpleelixirDesc = "쌍두룡의 피를\n응축한 영약"; //영구적 효과로 바뀐 설명
		PurplePotionduration = "보라물약지속시간"; //보라 물약 지속 시간 
		Mysteriouspetals = "신비한 꽃잎"; //신비한 꽃잎 
		MysteriouspetalsDesc = "정신력이 강해지는\n신비한 꽃잎"; //영구적 효과로 바뀐 설명
		Cureresiliency = "치유회복력"; //치유 회복력 
		SteelBracelet = "강철팔찌"; //강철팔찌
		SteelBraceletDesc = "신체 회복력을 빠르게하여\n힐링펙터 성능을 향상"; //영구적 효과로 바뀐 설명
		Regeneration = "회복력"; //회복력 
		ManaStone = "마나의 돌"; //마나의돌 
		ManaStoneDesc = "마나가 응축된\n푸른색의 돌입니다"; //영구적 효과로 바뀐 설명
		MaxMP = "최대MP"; //최대MP 
		HerosPauldrons = "영웅의 견갑"; //영웅의 견갑 
		HerosPauldronsDesc = "고대 영웅의 영혼이\n깃든 푸른색 견갑"; //영구적 효과로 바뀐 설명
		MaxHp = "최대HP"; //최대 HP 
		Goldnecklaces = "금목걸이"; //금목걸이
		GoldnecklacesDesc = "화려한 금으로\n장식된 목걸이"; //영구적 효과로 바뀐 설명
		chargeduration = "돌격지속시간"; //돌격 지속시간 
		Goldring = "금반지"; //금반지 
		GoldringDesc = "화려한 금으로\n장식된 반지"; //영구적 효과로 바뀐 설명
		Mentalconcentrationduration = "정신집중지속시간"; //정신집중 지속 시간 
		Pendanttraders = "상인의 펜던트"; //상인의 펜던트 
		PendanttradersDesc = "주변에 골드가 있으면\n반짝거리는 신기한 물건"; //영구적 효과로 바뀐 설명
		LuckyGuyduration = "행운아지속시간"; //행운아지속시간 
		Lightningcapsule = "라이트닝캡슐"; //라이트닝캡슐 
		LightningcapsuleDesc = "제우스의 번개가\n담겨져 있는 캡슐"; //영구적 효과로 바뀐 설명
		PendantoftheWarrior = "전사의 팬던트"; //전사의 팬던트 
		PendantoftheWarriorDesc = "당신의 손가락에 힘이\n넘쳐흐르게 해줍니다"; //영구적 효과로 바뀐 설명
		Stripemask = "줄무늬가면"; //줄무늬 가면 
		StripemaskDesc = "무기강화 스킬의\n성능이 좋아집니다"; //영구적 효과로 바뀐 설명
		Damagetorisefurther = "공격력추가상승"; //공격력추가상승 
		PendantoftheNight = "기사의 팬던트"; //기사의 펜던트 
		PendantoftheNightDesc = "고대 기사의 영혼이\n서려있는 팬던트입니다"; //영구적 효과로 바뀐 설명
		MaxDamage = "최대공격력"; //최대공격력 
		GoldBox = "골드상자"; //골드 상자 
		GoldBoxDesc = "골드상자에서 골드가\n흘러넘치고 있어요"; //영구적 효과로 바뀐 설명
		Goldacquiredpersecond = "매초골드획득"; //매초골드획득 
		WisdomHood = "지혜의 두건"; //지혜의 두건 
		WisdomHoodDesc = "착용하면 머리가\n맑아지는 두건"; //영구적 효과로 바뀐 설명
		Manarecovery = "마나회복력"; //마나회복력 
		Icannothaveanymore = "더 이상 가질 수 없습니다"; //더 이상 가질 수 없습니다 
		Theartifactsarelacking = "성물이 부족합니다"; //성물이 부족합니다 
		GameExitMent = "장시간의 게임이용은\n건강에 좋지 않습니다";//게임 종료 창 내용
		GameExit = "종료하기";//게임 종료 창 종료버튼
		HeroDieMent = "대기버튼을 누르고 용사를\n성장시킨 다음 진행해보세요";//용사 기절 창 내용
		HeroFainted = "용사 기절"; //용사 기절
		Warriorsrecovery = "용사 회복중"; //용사 회복중 
		Speedyrecovery = "즉시회복"; //즉시회복 
		Huntingsuccess = "도둑잡기 성공"; //도둑잡기 성공 
		Goldfound = "도둑이 보물을 가지고 있었네요\n\n회수할까요?"; 
		Recovered = "회수하기"; //회수하기 
		Pass = "그냥두기"; //그냥두기
		RebirthMent = "환생을 하면 용사의 레벨,스킬\n\n그리고 골드가 초기화됩니다.";//환생창 내용
		Level = "레벨 : ";//환생창 현재레벨 텍스트
		Adventure = "탐  험";//탐험 버튼 텍스트
		Rescue = "구출 : ";//환생창 탐험 버튼 텍스트
		Sum = "합계 : ";//환생창 환생버튼 텍스트
		Cancel = "취 소";//환생창 취소버튼 텍스트
		
		Toassess = "평가히기";
		AssessReward = "보상으로 성물을 드립니다"; 
		AssessMent = "게임이 재미있으신가요?\n평가하기 별 5개와 리뷰 부탁드려요";
		SuppliesArrive = "보급품도착";
		SuppliesArriveMent = "왕궁에서 보급품이\n\n도착했습니다";
		Releasednewversion = "신규버전출시"; //새로운 버전 출시 
		Wait = "대  기"; //기다림 
		ReleasednewversionMent = "게임의 새로운 업데이트가 있습니다\n지금 바로 구글플레이\n스토어에서 확인하세요"; //업데이트 창 내용
		
		UpGrade = "강화"; //강화

		
		//스킬 숙련 
		thunderboltLimitlevel= "벼락\n습득레벨\n3"; //번개 스킬 숙련 습득 레벨
		cureLimitlevel= "치유\n습득레벨\n5"; //치유 스킬 숙련 습득 레벨
		chargeLimitlevel= "돌격\n습득레벨\n15"; //돌격 스킬 숙련 습득 레벨
		FingerpowerLimitlevel= "손가락강화\n습득레벨\n25"; //손가락강화 스킬 숙련 습득 레벨
		ConcentrationLimitlevel= "정신집중\n습득레벨\n40"; //정신집중 스킬 숙련 습득 레벨
		HealingFactorLimitlevel= "힐링펙터\n습득레벨\n60"; //힐링펙터 스킬 숙련 습득 레벨
		LuckyGuyLimitlevel= "행운아\n습득레벨\n100"; //행운아 스킬 숙련 습득 레벨
		Onedayscompensation = "일일뽑기"; //일일뽑기 
		powerfulwarriors = "보다 강력한 용사로 부활중입니다"; //보다 강력한 용사로 부활중입니다
		warriorbreath = "용사가 기력을 회복했습니다"; //용사가 기력을 회복했습니다
		Moving = "다음 지역으로 이동중!"; //기다림 이동중
		
		openingMent = "우리의 용사는 오늘도 납치된\n\n아이들을 찾아 모험을 하고 있습니다.\n\n아이들이 왜 납치됐을까요?\n\n용사를 성장시켜 납치된 아이들을\n\n구출해주세요!";
		Tip3 = "Tip. 보물을 강화하려면 강화에 필요한\n보물수 만큼의 성물이 필요합니다";
		Tip1 = "Tip. 앱을 지우면 게임데이터가 모두 삭제됩니다";
		Tip2 = "Tip. 도움말 탭에는 게임에 대한 간단한 설명이 있습니다";
		
		ClickOntheScreen = "화면을 클릭하세요!"; //화면을 클릭하세요! 
		Viewdetails = "1. 상세정보 보기"; //상세정보 보기
		ViewdetailsDesc = "스킬 아이콘을 잠시동안 누르고 있으면\n상세정보창이 열립니다.";  //상세정보 보기
		Skillsused = "2. 스킬 사용"; //스킬 사용
		SkillsusedDesc = "벼락, 정신집중, 돌격, 행운아 스킬은 아이콘을 클릭하여\n발동시킬수 있습니다.";  //스킬 사용
		adventurewait = "3. 탐험 & 대기"; //탐험&대기
		adventurewaitDesc1 = "화면 좌측상단의 대기 버튼을\n누르면 대기상태가 되어 보스에게 다가가지 않습니다."; //탐험&대기
		adventurewaitDesc2 = "탐색 버튼을 누르면  탐험\n상태가 되어 보스에게\n다가 갑니다."; //탐험&대기
		Threekindsofpotions = "4. 세가지 물약"; //세가지 물약
		ThreekindsofpotionsDesc = "붉은 물약을 클릭하면 체력을 회복 합니다\n푸른 물약을 클릭하면 마나를 회복 합니다\n보라 물약을 클릭하면 공격속도 증가 합니다"; //세가지 물약
		Items = "5. 아이템 획득과 강화"; //아이템 획득과 강화
		treasureand = "6. 보물과 성물"; //보물과 성물
		ItemsDesc = "아이템은 몬스터에게서 획득가능합니다.\n아이템은 젬을 소모하여 강화를 할 수 있습니다.\n강화를 하면 능력치가 추가로 상승합니다."; //아이템 획득과 강화
		restart = "7. 환생"; //환생
		AchievementMaxLevel = "모든 업적을 완료하였습니다";
		treasureandDesc = "성물은 보물을 얻기 위해 필요합니다.\n성물은 사냥과 환생으로 얻을 수 있습니다.\n보물은 성물을 사용하여 뽑기가 가능합니다.\n보물을 강화하려면 강화에 필요한 보물 수 만큼의 성물이 필요합니다."; //보물과 성물
		restartDesc = "환생을 하면 보물 습득에 필요한 성물을 얻을 수 있습니다.\n다양한 보물을 얻고 성장시켜보세요.\n환생은 140레벨부터 가능합니다."; //환생
		itcannotbereincarnated = "탐험지역 이동중에는 환생할 수 없습니다";

		Possibledissemination = "보급가능"; //보급가능
		Suppliesarrive = "보급품\n도착"; //보급품도착 
		Suppliesoffeed = "보급품\n이송중"; //보급품이송중 
		Rank = "랭킹";
		Achievement = "업  적";

		attackspeed = "공격속도";
	}

	/// <summary>
	/// Switches to Korean. Every field is rewritten first, because AllLabelPrint and the slot
	/// upgrade labels read these fields, so refreshing earlier would show the old language.
	/// </summary>
	public void LanguageChange_Korean()
	{
		// languageNum 0 means Korean. Update reads it every frame to place the check icon.
		gameclass.languageNum = 0;

        //인벤토리
        Treasurescanbeobtained = "보물획득가능"; //보물획득 가능
        Enhancedsuccess = "강화성공"; //강화 성공 
        Becausethemaximumlevelhasbeenautosales = " 최대레벨이므로 자동판매되었습니다"; //초과 강화하기 때문에 자동판매됨 
        Acquisition = "획득"; //획득했습니다 

        Leather = "가죽갑옷";
        Leatherbelts = "가죽밸트"; //가죽벨트 
        Leathergloves = "가죽장갑"; //가죽 장갑
        LeatherBoots = "가죽부츠"; //가죽부츠
        Woodenbow = "나무활"; //나무활
        RedPotionS = "붉은물약(소)"; //붉은 물약(소)
        Bookresidency = "수련의 서"; //수련의 서 
        Magicwand = "마법의 지팡이"; //마법의 지팡이 
        SteelArmor = "강철갑옷"; //강철 갑옷 
        MagicCloak = "마법망토"; //마법망토 

        Steelbelts = "강철밸트"; //강철벨트 
        SteelGloves = "강철장갑"; //강철 장갑 
        SteelBoots = "강철부츠"; //강철 부츠
        MagicBow = "마법의 활"; //마법의 활 
        SteelSword = "강철검"; //강철 검 
        BluePotionS = "푸른물약(소)"; //푸른 물약(소) 
        TitanArmor = "타이탄갑옷"; //타이탄 갑옷 
        TitanCloak = "타이탄 망토"; //타이탄 망토 
        Mentaltrainingbooks = "정신수련의 서"; //정신수련의 서 
        TitanStick = "타이탄 지팡이"; //타이탄 지팡이 
        TitanHelmet = "타이타 헬멧"; //타이탄 투구 

        TitanBelt = "타이탄 밸트"; //타이탄 벨트 
        TitanGloves = "타이탄 장갑"; //타이탄 장갑 
        TitanBoots = "타이탄 부츠"; //타이탄 부츠 
        Titanicbow = "타이탄 활"; //타이탄의 활 
        MagicSword = "마법의 검"; //마법의 검 
        PurplePotionS = "보라물약(소)"; //보라 물약(소) 
        RedPotionM = "붉은물약(중)"; //붉은 물약(중) 
        AdamantiumArmor = "아다만티움 갑옷"; //아다만티움 갑옷 
        PurplePotionM = "보라물약(중)"; //보라 물약(중) 
        AdamantiumCloak = "아다만티움 망토"; //아다만티움 망토 

        BookofWisdom = "지혜의 서"; //지혜의 서 
        AdamantiumWand = "아다만티움 지팡이"; //아다만티움 지팡이 
        AdamantiumHelmet = "아다만티움 헬멧"; //아다만티움 투구 
        AdamantiumBelt = "아다만티움 밸트"; //아다만티움 벨트 
        AdamantiumGloves = "아다만티움 장갑"; //아다만티움 장갑 
        AdamantiumBoots = "아다만티움 부츠"; //아다만티움 부츠 
        AdamantiumBow = "아다만티움 활"; //아다만티움의 활 
        TitanSword = "타이탄 검"; //타이탄 검 
        BluePotionM = "푸른물약(중)"; //푸른 물약(중) 
        OrichalcumArmor = "오리하르콘 갑옷"; //오리하르콘 갑옷 

        OrichalcumCloak = "오리하르콘 망토"; //오리하르콘 망토 
        BookofDragons = "용의 서"; //용의 서 
        OrichalcumWand = "오리하르콘 지팡이"; //오리하르콘 지팡이 
        OrichalcumHelmet = "오리하르콘 투구"; //오리하르콘 투구 
        OrichalcumBelt = "오리하르콘 밸트"; //오리하르콘 벨트 
        OrichalcumGloves = "오리하르콘 장갑"; //오리하르콘 장갑 
        OrichalcumBoots = "오리하르콘 부츠"; //오리하르콘 부츠 
        OrichalcumBow = "오리하르콘 활"; //오리하르콘의 활 
        AdamantiumSword = "아다만티움 검"; //아다만티움 검 
        RedPotionB = "붉은물약(대)"; //붉은 물약(대) 

        BluePotionB = "푸른물약(대)"; //푸른 물약(대) 
        DragonSword = "용의 검"; //용의 검 
        DragonArmor = "용의 갑옷"; //용의 갑옷 
        PendantofDragon = "용의 팬던트"; //용의 팬던트 
        DragonHelmet = "용의 투구"; //용의 투구 
        OrichalcumSword = "오리하르콘 검"; //오리하르콘 검 
        DragonWand = "용의 지팡이"; //용의 지팡이 
        DragonBow = "용의 활"; //용의 활 
        PurplePotionB = "보라물약(대)"; //보라 물약(대) 


        //능력치
        Health = "체력"; //체력
        Mana = "마나"; //마나 
        Offensepower = "공격력"; //공격력 
        Critical = "치명타"; //치명타 
        FingerForce = "손가락파워 "; //Finger force 
        RedPotionResilience = "붉은물약회복력"; //붉은 물약 회복력 
        BulePotionResilience = "푸른물약회복력"; //푸른물약회복력 
        PurplePotionAttackSpeed = "보라물약공격속도"; //보라 물약 공격 속도 
        ThisGemIsLow = "젬이 부족합니다"; //잼이 부족합니다 

        Themaximumlevel = "최대레벨입니다";
        artifactsrequired = "개의 성물이 필요합니다";

        RedPotion = "붉은물약"; //붉은물약 
        BulePotion = "푸른물약"; //푸른물약 
        PurplePotion = "보라물약"; //보라물약 
        HPRecovery = "체력 회복"; //HP회복 
        MPRecovery = "정신력 회복"; //MP회복 
        Duringamomentsattackspeed = "잠시동안 공격속도 증가"; //잠시동안 공격속도 증가 
        CoolTime = "재사용시간 "; //재사용시간 
        Duration = "지속시간 "; //지속시간 

        Itisstilltransferred = "아직 이송중 입니다";

        IncreasedAttackSpeed = "공격속도증가"; //공격속도증가 
        Cure = "치유"; //치유 
        Hprecoveryimmediately = "HP 즉시회복"; //HP 즉시 회복 
        charge = "돌격"; //돌격 
        Attackpowerincreasedfingerforawhile = "잠시동안 공격력과 손가락파워 증가"; //잠시동안 공격력 증가 
        Mentalfocus = "정신집중"; //정신집중 
        Criticalstrikechanceofrisingforawhile = "잠시동안 치명타 확률 증가"; //잠시동안 치명타 확률 증가 
        thunderbolt = "벼락"; //벼락 
        Thunderboltattack = "벼락으로 공격"; //벼락으로 공격 
        HealingFactor = "힐링펙터"; //힐링펙터 
        HealingFactorDesc = "회복량의 2배를 즉시회복하고 매3초마다 HP회복"; //2배로 회복되고 매 3초마다 체력이 회복 
        Strengtheningfingers = "손가락강화"; //손가락강화 
        StrengtheningfingersDesc = "손가락 파워 증가"; //힘을 증가시킴 
        EnchantWeapon = "무기강화"; //무기 강화 
        EnchantWeaponDesc = "무기의 공격력 상승"; //무기 공격력 상승 
        LuckyGuy = "행운아"; //행운아 
        LuckyDesc = "탭마다 골드 획득"; //탭당 골드 획득 
        HPRegeneration = "회복량"; //HP 재생 
        Lightningdamage = "벼락 데미지"; //벼락 데미지 
        Goldpertab = "탭당골드"; //탭당 골드 
        Currentlycooldown = "재사용 대기중입니다"; //현재 쿨 다운 중
        Itisnowused = "이미 사용중입니다"; //이미 사용 중입니다 
        Mpisnotenough = "MP가 부족합니다"; //MP가 부족합니다 
        Thereisnotarget = "대상이 없습니다"; //대상이 없습니다 
        Fightingallthemonsters = "모든 몬스터 퇴치"; //모든 몬스터 퇴치 
        Successfulrescue = "구출 성공"; //구출 성공 
        Usethethunderbolt = "벼락스킬 사용"; //벼락 스킬 사용 
        Usethecure = "치유스킬 사용"; //치유 스킬 사용 
        Usingmentalfocus = "정신집중스킬 사용"; //정신집중 스킬 사용 
        Usethecharge = "돌격스킬 사용"; //돌격 스킬 사용 
        UsingLuckyGuy = "행운아스킬 사용"; //행운아 스킬 사용 
        Usehealingfactor = "힐링펙터 사용"; //힐링펙터 사용 
        TreasurerecoveryofTreasureHunter = "트레져헌터의 보물회수하기"; //해당 캐릭터가 생겼을 시 업적창의 보상페이지의 문구
        rebirth="환 생";
        
        Goldacquisition = "골드획득"; //골드 획득 
        Gettingsupplies = "보급받기"; //보급 받기 
        Completingachievements = "달성한 업적"; //달성한 업적  
        Completionrates = "달성률"; //달성률 
        complete = "완료"; //완료 
        MPconsumption = "소모MP "; //MP소모량 
        Elixiroflife = "생명의 영약"; //생명의 영약 
        ElixiroflifeDesc = "자이언트의 생명력이\n응축된 영약"; //영구적 효과로 바뀐 설명
        RedPotionresilience = "붉은물약회복력"; //붉은 물약 회복력 
        Manaelixir = "마나의 영약"; //마나의 영약 
        ManaelixirDesc = "마나스톤 가루가\n응축된 영약"; //영구적 효과로 바뀐 설명

        BluePotionresilience = "푸른물약회복력"; //푸른물약회복력 
        Purpleelixir = "엘릭서"; //엘릭서 
        Wait = "대  기"; //기다림 
        PurpleelixirDesc = "쌍두룡의 피를\n응축한 영약"; //영구적 효과로 바뀐 설명
        PurplePotionduration = "보라물약지속시간"; //보라 물약 지속 시간 
        Mysteriouspetals = "신비한 꽃잎"; //신비한 꽃잎 
        MysteriouspetalsDesc = "정신력이 강해지는\n신비한 꽃잎"; //영구적 효과로 바뀐 설명
        Cureresiliency = "치유회복력"; //치유 회복력 
        SteelBracelet = "강철팔찌"; //강철팔찌
        SteelBraceletDesc = "신체 회복력을 빠르게하여\n힐링펙터 성능을 향상"; //영구적 효과로 바뀐 설명
        Regeneration = "회복력"; //회복력 
        ManaStone = "마나의 돌"; //마나의돌 
        ManaStoneDesc = "마나가 응축된\n푸른색의 돌입니다"; //영구적 효과로 바뀐 설명
        MaxMP = "최대MP"; //최대MP 
        HerosPauldrons = "영웅의 견갑"; //영웅의 견갑 
        HerosPauldronsDesc = "고대 영웅의 영혼이\n깃든 푸른색 견갑"; //영구적 효과로 바뀐 설명
        MaxHp = "최대HP"; //최대 HP 
        Goldnecklaces = "금목걸이"; //금목걸이
        GoldnecklacesDesc = "화려한 금으로\n장식된 목걸이"; //영구적 효과로 바뀐 설명
        chargeduration = "돌격지속시간"; //돌격 지속시간 
        Goldring = "금반지"; //금반지 
        GoldringDesc = "화려한 금으로\n장식된 반지"; //영구적 효과로 바뀐 설명
        Mentalconcentrationduration = "정신집중지속시간"; //정신집중 지속 시간 
        Pendanttraders = "상인의 펜던트"; //상인의 펜던트 
        PendanttradersDesc = "주변에 골드가 있으면\n반짝거리는 신기한 물건"; //영구적 효과로 바뀐 설명
        LuckyGuyduration = "행운아지속시간"; //행운아지속시간 
        Lightningcapsule = "라이트닝캡슐"; //라이트닝캡슐 
        LightningcapsuleDesc = "제우스의 번개가\n담겨져 있는 캡슐"; //영구적 효과로 바뀐 설명
        PendantoftheWarrior = "전사의 팬던트"; //전사의 팬던트 
        PendantoftheWarriorDesc = "당신의 손가락에 힘이\n넘쳐흐르게 해줍니다"; //영구적 효과로 바뀐 설명
        Stripemask = "줄무늬가면"; //줄무늬 가면 
        StripemaskDesc = "무기강화 스킬의\n성능이 좋아집니다"; //영구적 효과로 바뀐 설명
        Damagetorisefurther = "공격력추가상승"; //공격력추가상승 
        PendantoftheNight = "기사의 팬던트"; //기사의 펜던트 
        PendantoftheNightDesc = "고대 기사의 영혼이\n서려있는 팬던트입니다"; //영구적 효과로 바뀐 설명
        MaxDamage = "최대공격력"; //최대공격력 
        GoldBox = "골드상자"; //골드 상자 
        GoldBoxDesc = "골드상자에서 골드가\n흘러넘치고 있어요"; //영구적 효과로 바뀐 설명
        Goldacquiredpersecond = "매초골드획득"; //매초골드획득 
        WisdomHood = "지혜의 두건"; //지혜의 두건 
        WisdomHoodDesc = "착용하면 머리가\n맑아지는 두건"; //영구적 효과로 바뀐 설명
        Manarecovery = "마나회복력"; //마나회복력 
        Icannothaveanymore = "더 이상 가질 수 없습니다"; //더 이상 가질 수 없습니다 
        Theartifactsarelacking = "성물이 부족합니다"; //성물이 부족합니다 
        GameExitMent = "장시간의 게임이용은\n건강에 좋지 않습니다";//게임 종료 창 내용
        GameExit = "종료하기";//게임 종료 창 종료버튼
        HeroDieMent = "대기버튼을 누르고 용사를\n성장시킨 다음 진행해보세요";//용사 기절 창 내용
        HeroFainted = "용사 기절"; //용사 기절
        Warriorsrecovery = "용사 회복중"; //용사 회복중 
        Speedyrecovery = "즉시회복"; //즉시회복 
        Huntingsuccess = "도둑잡기 성공"; //도둑잡기 성공 
        Goldfound = "도둑이 보물을 가지고 있었네요\n\n회수할까요?"; 
        Recovered = "회수하기"; //회수하기 
        Pass = "그냥두기"; //그냥두기
        RebirthMent = "환생을 하면 용사의 레벨,스킬\n\n그리고 골드가 초기화됩니다.";//환생창 내용
        Level = "레벨 : ";//환생창 현재레벨 텍스트
        Adventure = "탐  험";//탐험 버튼 텍스트
        Rescue = "구출 : ";//환생창 탐험 버튼 텍스트
        Sum = "합계 : ";//환생창 환생버튼 텍스트
        Cancel = "취 소";//환생창 취소버튼 텍스트
        
        Toassess = "평가하기";
        AssessReward = "보상으로 성물을 드립니다"; 
        AssessMent = "게임이 재미있으신가요?\n평가하기 별 5개와 리뷰 부탁드려요";
        SuppliesArrive = "보급품도착";
        SuppliesArriveMent = "왕궁에서 보급품이\n\n도착했습니다";
        Releasednewversion = "신규버전출시"; //새로운 버전 출시 
        UpGrade = "강화"; //강화
        
        Onedayscompensation = "일일뽑기"; //일일뽑기 
        ReleasednewversionMent = "게임의 새로운 업데이트가 있습니다\n지금 바로 구글플레이\n스토어에서 확인하세요"; //업데이트 창 내용
        
        //스킬 숙련 
        thunderboltLimitlevel= "벼락\n습득레벨\n3"; //번개 스킬 숙련 습득 레벨
        cureLimitlevel= "치유\n습득레벨\n5"; //치유 스킬 숙련 습득 레벨
        chargeLimitlevel= "돌격\n습득레벨\n15"; //돌격 스킬 숙련 습득 레벨
        FingerpowerLimitlevel= "손가락강화\n습득레벨\n25"; //손가락강화 스킬 숙련 습득 레벨
        ConcentrationLimitlevel= "정신집중\n습득레벨\n40"; //정신집중 스킬 숙련 습득 레벨
        HealingFactorLimitlevel= "힐링펙터\n습득레벨\n60"; //힐링펙터 스킬 숙련 습득 레벨
        LuckyGuyLimitlevel= "행운아\n습득레벨\n100"; //행운아 스킬 숙련 습득 레벨
        
        Viewdetails = "1. 상세정보 보기"; //상세정보 보기
        powerfulwarriors = "보다 강력한 용사로 부활중입니다"; //보다 강력한 용사로 부활중입니다
        warriorbreath = "용사가 기력을 회복했습니다"; //용사가 기력을 회복했습니다
        
        Moving = "다음 지역으로 이동중!"; //기다림 이동중
        
        openingMent = "우리의 용사는 오늘도 납치된\n\n아이들을 찾아 모험을 하고 있습니다.\n\n아이들이 왜 납치됐을까요?\n\n용사를 성장시켜 납치된 아이들을\n\n구출해주세요!";
        Tip3 = "Tip. 보물을 강화하려면 강화에 필요한\n보물수 만큼의 성물이 필요합니다";
        Tip1 = "Tip. 앱을 지우면 게임데이터가 모두 삭제됩니다";
        Tip2 = "Tip. 도움말 탭에는 게임에 대한 간단한 설명이 있습니다";
        
        ClickOntheScreen = "화면을 클릭하세요!"; //화면을 클릭하세요! 
        
        ViewdetailsDesc = "스킬 아이콘을 잠시동안 누르고 있으면\n상세정보창이 열립니다.";  //상세정보 보기
        Skillsused = "2. 스킬 사용"; //스킬 사용
        SkillsusedDesc = "벼락, 정신집중, 돌격, 행운아 스킬은 아이콘을 클릭하여\n발동시킬수 있습니다.";  //스킬 사용
        adventurewait = "3. 탐험 & 대기"; //탐험&대기
        adventurewaitDesc1 = "화면 좌측상단의 대기 버튼을\n누르면 대기상태가 되어 보스에게 다가가지 않습니다."; //탐험&대기
        adventurewaitDesc2 = "탐색 버튼을 누르면  탐험\n상태가 되어 보스에게\n다가 갑니다."; //탐험&대기
        Threekindsofpotions = "4. 세가지 물약"; //세가지 물약
        ThreekindsofpotionsDesc = "붉은 물약을 클릭하면 체력을 회복 합니다\n푸른 물약을 클릭하면 마나를 회복 합니다\n보라 물약을 클릭하면 공격속도 증가 합니다"; //세가지 물약
        Items = "5. 아이템 획득과 강화"; //아이템 획득과 강화
        treasureand = "6. 보물과 성물"; //보물과 성물
        ItemsDesc = "아이템은 몬스터에게서 획득가능합니다.\n아이템은 젬을 소모하여 강화를 할 수 있습니다.\n강화를 하면 능력치가 추가로 상승합니다."; //아이템 획득과 강화
        restart = "7. 환생"; //환생
        AchievementMaxLevel = "모든 업적을 완료하였습니다";
        treasureandDesc = "성물은 보물을 얻기 위해 필요합니다.\n성물은 사냥과 환생으로 얻을 수 있습니다.\n보물은 성물을 사용하여 뽑기가 가능합니다.\n보물을 강화하려면 강화에 필요한 보물 수 만큼의 성물이 필요합니다."; //보물과 성물
        restartDesc = "환생을 하면 보물 습득에 필요한 성물을 얻을 수 있습니다.\n다양한 보물을 얻고 성장시켜보세요.\n환생은 140레벨부터 가능합니다."; //환생
        itcannotbereincarnated = "탐험지역 이동중에는 환생할 수 없습니다";


        Possibledissemination = "보급가능"; //보급가능
        Suppliesarrive = "보급품\n도착"; //보급품도착 
        Suppliesoffeed = "보급품\n이송중"; //보급품이송중 
        Rank = "랭킹";
        Achievement = "업  적";

        attackspeed = "공격속도";


        // The fixed counts assume at least 12 achievement slots, 60 inventory slots and 16
        // treasure slots. Fewer entries throw an IndexOutOfRangeException.
        for (int i = 0; i < 12; i++)
        {
            achievementclass.achievementSlotClass[i].AchievementNamePrint ();	
        }

        for (int i = 0; i < 60; i++)
        {
            inventory.slotScrips[i].stateprint ();	
            // The upgrade button text is set straight from UpGrade, after the field has been
            // rewritten above.
            inventory.slotScrips[i].upgrade.text = UpGrade;
        }

        for(int i = 0; i<16; i++)
        {
            treasureinventory.treasureSlotScripts[i].treasureStatePrint();  
        }

		// Shows the explore or wait word for the current state in the new language.
		workprint ();
		gameclass.MapNamePrint ();
		AllLabelPrint ();

		// Five menu icons exist in each language. The Korean set is shown and the English set is
		// hidden, so only one set is visible.
		for (int i = 0; i < 5; i++) {
			gameclass.menuIcon_K[i].SetActive (true);
			gameclass.menuIcon_E[i].SetActive (false);
		}
	}

	/// <summary>
	/// Switches to English. It keeps the same order as the Korean method: languageNum, then every
	/// string, then the slot, label and menu refresh.
	/// </summary>
	public void LanguageChange_English()
	{
		// languageNum 1 means English. Update treats any value other than 0 as English.
		gameclass.languageNum = 1;
        
        //인벤토리
        Treasurescanbeobtained = "Treasures can be obtained"; //보물획득 가능
        Enhancedsuccess = "Enhanced success"; //강화 성공 
        Becausethemaximumlevelhasbeenautosales = " Because the maximum level has been auto sales"; //초과 강화하기 때문에 자동판매됨 
        Acquisition = "Acquisition"; //획득했습니다 

        Leather = "Leather";
        Leatherbelts = "L.Belts"; //가죽벨트 
        Leathergloves = "L.Gloves"; //가죽 장갑
        LeatherBoots = "L.Boots"; //가죽부츠
        Woodenbow = "Wooden Bow"; //나무활
        RedPotionS = "R.Potion(S)"; //붉은 물약(소)
        Bookresidency = "Book Residency"; //수련의 서 
        Magicwand = "M.Wand"; //마법의 지팡이 
        SteelArmor = "S.Armor"; //강철 갑옷 
        MagicCloak = "M.Cloak"; //마법망토 

        Steelbelts = "S.Belts"; //강철벨트 
        SteelGloves = "S.Gloves"; //강철 장갑 
        SteelBoots = "S.Boots"; //강철 부츠
        MagicBow = "M.Bow"; //마법의 활 
        SteelSword = "S.Sword"; //강철 검 
        BluePotionS = "B.Potion(S)"; //푸른 물약(소) 
        TitanArmor = "T.Armor"; //타이탄 갑옷 
        TitanCloak = "T.Cloak"; //타이탄 망토 
        Mentaltrainingbooks = "Mental Training Books"; //정신수련의 서 
        TitanStick = "T.Stick"; //타이탄 지팡이 
        TitanHelmet = "T.Helmet"; //타이탄 투구 

        TitanBelt = "T.Belt"; //타이탄 벨트 
        TitanGloves = "T.Gloves"; //타이탄 장갑 
        TitanBoots = "T.Boots"; //타이탄 부츠 
        Titanicbow = "T.Bow"; //타이탄의 활 
        MagicSword = "M.Sword"; //마법의 검 
        PurplePotionS = "P.Potion(S)"; //보라 물약(소) 
        RedPotionM = "R.Potion(M)"; //붉은 물약(중) 
        AdamantiumArmor = "A.Armor"; //아다만티움 갑옷 
        PurplePotionM = "P.Potion(M)"; //보라 물약(중) 
        AdamantiumCloak = "A.Cloak"; //아다만티움 망토 

        BookofWisdom = "Book of Wisdom"; //지혜의 서 
        AdamantiumWand = "A.Wand"; //아다만티움 지팡이 
        AdamantiumHelmet = "A.Helmet"; //아다만티움 투구 
        AdamantiumBelt = "A.Belt"; //아다만티움 벨트 
        AdamantiumGloves = "A.Gloves"; //아다만티움 장갑 
        AdamantiumBoots = "A.Boots"; //아다만티움 부츠 
        AdamantiumBow = "A.Bow"; //아다만티움의 활 
        TitanSword = "T.Sword"; //타이탄 검 
        BluePotionM = "B.Potion(M)"; //푸른 물약(중) 
        OrichalcumArmor = "O.Armor"; //오리하르콘 갑옷 

        OrichalcumCloak = "O.Cloak"; //오리하르콘 망토 
        BookofDragons = "Book of Dragons"; //용의 서 
        OrichalcumWand = "O.Wand"; //오리하르콘 지팡이 
        OrichalcumHelmet = "O.Helmet"; //오리하르콘 투구 
        OrichalcumBelt = "O.Belt"; //오리하르콘 벨트 
        OrichalcumGloves = "O.Gloves"; //오리하르콘 장갑 
        OrichalcumBoots = "O.Boots"; //오리하르콘 부츠 
        OrichalcumBow = "O.Bow"; //오리하르콘의 활 
        AdamantiumSword = "A.Sword"; //아다만티움 검 
        RedPotionB = "R.Potion(B)"; //붉은 물약(대) 

        BluePotionB = "B.Potion(B)"; //푸른 물약(대) 
        DragonSword = "D.Sword"; //용의 검 
        DragonArmor = "D.Armor"; //용의 갑옷 
        PendantofDragon = "Pendant of Dragon"; //용의 팬던트 
        DragonHelmet = "D.Helmet"; //용의 투구 
        OrichalcumSword = "O.Sword"; //오리하르콘 검 
        DragonWand = "D.Wand"; //용의 지팡이 
        DragonBow = "D.Bow"; //용의 활 
        PurplePotionB = "P.Potion(B)"; //보라 물약(대) 


        //능력치
        Health = "HP"; //HP
        Mana = "MP"; //MP 
        Offensepower = "ATK"; //공격력 
        Critical = "Critical"; //치명타 
        FingerForce = "Finger_F "; //Finger force 
        RedPotionResilience = "R.PotionResilience"; //붉은 물약 회복력 
        BulePotionResilience = "Bule Potion Resilience"; //푸른물약회복력 
        PurplePotionAttackSpeed = "P.Potion Attack Speed"; //보라 물약 공격 속도 
        ThisGemIsLow = "This gem is low"; //잼이 부족합니다 

        Themaximumlevel = "The maximum level";
        artifactsrequired =" artifacts required";

        RedPotion = "R.Potion"; //붉은물약 
        BulePotion = "B.Potion"; //푸른물약 
        PurplePotion = "P.Potion"; //보라물약 
        HPRecovery = "HP Recovery"; //HP회복 
        MPRecovery = "MP Recovery"; //MP회복 
        Duringamomentsattackspeed = "During a moment's attack speed"; //잠시동안 공격속도 증가 
        CoolTime = "CoolDown "; //재사용시간 
        Duration = "Duration "; //지속시간 
        IncreasedAttackSpeed = "Increased Attack Speed"; //공격속도증가 
        Cure = "Cure"; //치유 
        Hprecoveryimmediately = "Hp recovery immediately"; //HP 즉시 회복 
        charge = "charge"; //돌격 
        Attackpowerincreasedfingerforawhile = "Attack power increased finger for a while"; //잠시동안 공격력 증가 
        Mentalfocus = "Concentration"; //정신집중 
        Criticalstrikechanceofrisingforawhile = "Critical strike chance of rising for a while"; //잠시동안 치명타 확률 증가 
        thunderbolt = "Thunderbolt"; //벼락 
        Thunderboltattack = "Thunderbolt attack"; //벼락으로 공격 
        HealingFactor = "Healing Factor"; //힐링펙터 
        HealingFactorDesc = "Recover twice the amount recovered immediately and recover HP every 3 seconds"; //2배로 회복되고 매 3초마다 체력이 회복 
        Strengtheningfingers = "Finger power"; //손가락강화 
        StrengtheningfingersDesc = "Increased finger strength"; //힘을 증가시킴 
        EnchantWeapon = "Enchant Weapon"; //무기 강화 
        EnchantWeaponDesc = "Damage rise in arms"; //무기 공격력 상승 
        LuckyGuy = "Lucky Guy"; //행운아 
        LuckyDesc = "Gold obtained for each tab"; //탭당 골드 획득 
        HPRegeneration = "HP Regeneration"; //HP 재생 
        Lightningdamage = "Lightning damage"; //벼락 데미지 
        Goldpertab = "Gold per tab"; //탭당 골드 
        Currentlycooldown = "Currently cool down"; //현재 쿨 다운 중
        Itisnowused = "It is now used"; //이미 사용 중입니다 
        Mpisnotenough = "Mp is not enough"; //MP가 부족합니다 
        Thereisnotarget = "There is no target"; //대상이 없습니다 
        Fightingallthemonsters = "Fighting all the monsters"; //모든 몬스터 퇴치 
        Successfulrescue = "Successful rescue"; //구출 성공 
        Usethethunderbolt = "Use the lightning"; //벼락 스킬 사용 
        Usethecure = "Use the cure"; //치유 스킬 사용 
        Usingmentalfocus = "Using mental focus"; //정신집중 스킬 사용 
        Usethecharge = "Use the charge"; //돌격 스킬 사용 
        UsingLuckyGuy = "Using LuckyGuy"; //행운아 스킬 사용 
        Usehealingfactor = "Use healing factor"; //힐링펙터 사용 
        TreasurerecoveryofTreasureHunter = "Treasure recovery of Treasure Hunter"; //해당 캐릭터가 생겼을 시 업적창의 보상페이지의 문구
        rebirth="Rebirth";
        
        Goldacquisition = "Gold acquisition"; //골드 획득 
        Gettingsupplies = "Getting supplies"; //보급 받기 
        Completingachievements = "Completing achievements"; //달성한 업적  
        Completionrates = "Completion"; //달성률 
        complete = "Complete"; //완료 
        MPconsumption = "MPconsum "; //MP소모량 
        Elixiroflife = "Elixir of life"; //생명의 영약 
        ElixiroflifeDesc = "The condensed elixir giant vitality"; //영구적 효과로 바뀐 설명   
        RedPotionresilience = "R.Potion resilience"; //붉은 물약 회복력 
        Manaelixir = "Mana elixir"; //마나의 영약 
        ManaelixirDesc = "The Mana Stone Powder Flask condensation"; //영구적 효과로 바뀐 설명

        BluePotionresilience = "B.Potion resilience"; //푸른물약회복력 
        Purpleelixir = "Purple elixir"; //엘릭서 
        Wait = "Wait"; //기다림 
        Viewdetails = "1. View details";
        PurpleelixirDesc = "Flask the condensing a two-headed dragon blood"; //영구적 효과로 바뀐 설명
        PurplePotionduration = "P.Potion duration"; //보라 물약 지속 시간 
        Mysteriouspetals = "Mysterious petals"; //신비한 꽃잎 
        MysteriouspetalsDesc = "The Spirit is the mysterious petals stronger"; //영구적 효과로 바뀐 설명
        Cureresiliency = "Cure resiliency"; //치유 회복력 
        SteelBracelet = "Steel Bracelet"; //강철팔찌
        SteelBraceletDesc = "Faster healing factor to improve the performance of physical resilience"; //영구적 효과로 바뀐 설명
        Regeneration = "Regeneration"; //회복력 
        ManaStone = "Mana Stone"; //마나의돌 
        ManaStoneDesc = "The mana stones of the condensed blue"; //영구적 효과로 바뀐 설명
        MaxMP = "Max MP"; //최대MP 
        HerosPauldrons = "Hero's Pauldrons"; //영웅의 견갑 
        HerosPauldronsDesc = "Blue Pauldrons Imbued this spirit of ancient heroes"; //영구적 효과로 바뀐 설명
        MaxHp = "Max Hp"; //최대 HP 
        Goldnecklaces = "Gold necklaces"; //금목걸이
        GoldnecklacesDesc = "The necklace decorated with brilliant gold"; //영구적 효과로 바뀐 설명
        chargeduration = "Charge duration"; //돌격 지속시간 
        Goldring = "Gold ring"; //금반지 
        GoldringDesc = "The ring decorated with brilliant gold"; //영구적 효과로 바뀐 설명
        Mentalconcentrationduration = "Mental concentration duration"; //정신집중 지속 시간 
        Pendanttraders = "Pendant traders"; //상인의 펜던트 
        PendanttradersDesc = "If you have gold around the sparkling novelty"; //영구적 효과로 바뀐 설명
        LuckyGuyduration = "Lucky Guy duration"; //행운아지속시간 
        Lightningcapsule = "Lightning capsule"; //라이트닝캡슐 
        LightningcapsuleDesc = "Capsule that contained the lightning of Zeus"; //영구적 효과로 바뀐 설명
        PendantoftheWarrior = "Pendant of the Warrior"; //전사의 팬던트 
        PendantoftheWarriorDesc = "This allows you to force overflow of the finger"; //영구적 효과로 바뀐 설명
        Stripemask = "Stripe Mask"; //줄무늬 가면 
        StripemaskDesc = "The performance of Enchant Weapon skill will improve"; //영구적 효과로 바뀐 설명
        Damagetorisefurther = "Damage to rise further"; //공격력추가상승 
        PendantoftheNight = "Pendant of the Night"; //기사의 펜던트 
        PendantoftheNightDesc = "The spirit of an ancient dwelling pendant Knight"; //영구적 효과로 바뀐 설명
        MaxDamage = "Max Damage"; //최대공격력 
        GoldBox = "GoldBox"; //골드 상자 
        GoldBoxDesc = "There is gold in a gold box overflows"; //영구적 효과로 바뀐 설명
        Goldacquiredpersecond = "Gold acquired per second"; //매초골드획득 
        WisdomHood = "Wisdom Hood"; //지혜의 두건 
        WisdomHoodDesc = "Hood clear that the head wear"; //영구적 효과로 바뀐 설명
        Manarecovery = "Mana recovery"; //마나회복력 
        Icannothaveanymore = "I can not have any more"; //더 이상 가질 수 없습니다 
        Theartifactsarelacking = "The artifacts are lacking"; //성물이 부족합니다 
        GameExitMent = "Use of the game for a long time is not good for your health";//게임 종료 창 내용
        GameExit = "Exit";//게임 종료 창 종료버튼
        HeroDieMent = "Try pressing the Hold button and then proceed grown to warrior";//용사 기절 창 내용
        HeroFainted = "Warriors fainted";//용사 기절
        Warriorsrecovery = "Warriors of the recovery";//용사 회복중
        Itisstilltransferred  = "It is still transferred";
        Speedyrecovery = "Speedy recovery"; //즉시회복 
        Huntingsuccess = "Hunting Success"; //도둑잡기 성공 
        Goldfound = "Gold found.\n\nShould recovery?";
        Recovered = "Recovered"; //회수하기 
        Pass = "Pass"; //그냥두기
        RebirthMent = "If reincarnation of the\n\nwarrior level, skill\n\nAnd gold is initialized";//환생창 내용
        Level = "Level : ";//환생창 현재레벨 텍스트
        Adventure = "Adventure";//탐험 버튼 텍스트
        Rescue = "Rescue : ";//환생창 탐험 버튼 텍스트
        Sum = "Sum : ";//환생창 환생버튼 텍스트
        Cancel = "Cancel";//환생창 취소버튼 텍스트
        
        Toassess = "To assess";
        AssessMent = "Have fun this game?\nI'm begging dogs and\nfive star reviews to assess.";
        AssessReward = "We artifacts as compensation"; 
        SuppliesArrive = "Supplies Arrive";
        SuppliesArriveMent = "The supplies arrived\n\nat the palace";
        Releasednewversion = "Released new version"; //새로운 버전 출시 
        UpGrade = "UpGrade"; //강화
        
        ReleasednewversionMent = "There is a new update\nfor the game\nPlease check right now in the\nGoogle Play Store"; //업데이트 창 내용
        
        //스킬 숙련 
        thunderboltLimitlevel= "thunderbolt\nLimit level\n3"; //번개 스킬 숙련 습득 레벨
        cureLimitlevel= "cure\nLimit level\n5"; //치유 스킬 숙련 습득 레벨
        chargeLimitlevel= "charge\nLimit level\n15"; //돌격 스킬 숙련 습득 레벨
        FingerpowerLimitlevel= "Finger_p\nLimit level\n25"; //손가락강화 스킬 숙련 습득 레벨
        ConcentrationLimitlevel= "Concentration\nLimit level\n40"; //정신집중 스킬 숙련 습득 레벨
        HealingFactorLimitlevel= "Healing_F\nLimit level\n60"; //힐링펙터 스킬 숙련 습득 레벨
        LuckyGuyLimitlevel= "Lucky Guy\nLimit level\n100"; //행운아 스킬 숙련 습득 레벨
        
        powerfulwarriors = "The resurrection of the more\n\npowerful warriors";
        warriorbreath = "Warriors have regained strength";
        
        Moving = "Moving to the next area!"; //기다림 이동중
        
        ClickOntheScreen = "Click on the screen!"; //화면을 클릭하세요! 
        
        openingMent = "Our Warriors are an adventure to\n\nfind the kidnapped children of today.\n\nGuess why children are kidnapped?\n\nPlease grown the Warriors rescues\n\nkidnapped children!";
        Onedayscompensation = "One days compensation"; //일일뽑기 
        Tip3 = "Tip. To strengthen the treasure, you need artifact\nnumber of treasures you need to strengthen";
        Tip1 = "Tip. If you delete an app deletes all the game data";
        Tip2 = "Tip. Help tab contains a brief description of the game";
        ViewdetailsDesc = "The detailed information window opens if you press\nand hold the skill icons while.";  //상세정보 보기
        Skillsused = "2. Skills used"; //스킬 사용
        SkillsusedDesc = "Thunderbolt, Concentration, charge, Lucky Guy skills are available by clicking on the icon.";  //스킬 사용
        adventurewait = "3. Adventure & Wait"; //탐험&대기
        adventurewaitDesc1 = "Pressing the standby button on the top left of the screen does not go into standby state closer to the boss."; //탐험&대기
        Threekindsofpotions = "4. Three kinds of potions"; //세가지 물약
        adventurewaitDesc2 = "Press the navigation buttons to explore the state will reach the boss."; //탐험&대기
        ThreekindsofpotionsDesc = "Click on the red potion to regain fitness.\nClick on the blue potions to mana.\nClick on the purple potion will increase attack speed."; //세가지 물약
        Items = "5. Strengthening items acquired"; //아이템 획득과 강화
        
        ItemsDesc = "The items can be obtained from monsters.\nItems can be enhanced by consuming a gem.\nIf it strengthens your ability to rise further."; //아이템 획득과 강화
        treasureand = "6. Treasures and artifact"; //보물과 성물
        treasureandDesc = "artifact is required to get the treasure.\nartifact Hunting and can be obtained in reincarnation.\nUse the artifact treasures can be draw.\nTo strengthen the treasure of artifact requires a number of treasures you need to strengthen."; //보물과 성물
        restartDesc = "If reincarnation is needed to get the artifact treasures acquired.\nTry to get a variety of treasures growth.\nReincarnation is available from 140 levels."; //환생
        AchievementMaxLevel = "We have completed all the achievements";
        restart = "7. Rebirth"; //환생
        itcannotbereincarnated = "During the move to explore the area it can not be reincarnated";

        Possibledissemination = "Possible dissemination"; //보급가능
        Suppliesarrive = "Supplies arrive"; //보급품도착 
        Suppliesoffeed = "Supplies of feed"; //보급품이송중 
        Rank = "Rank";
        Achievement = "Achievement";

        attackspeed = "Attack speed";

        // Same fixed slot counts as the Korean method: 12 achievements, 60 inventory slots and 16
        // treasures.
        for (int i = 0; i < 12; i++)
        {
            achievementclass.achievementSlotClass[i].AchievementNamePrint();  
        }

        for (int i = 0; i < 60; i++)
        {
            inventory.slotScrips[i].stateprint();
            inventory.slotScrips[i].upgrade.text = UpGrade;
        }

        for(int i = 0; i<16; i++)
        {
            treasureinventory.treasureSlotScripts[i].treasureStatePrint();  
        }

		workprint ();
        
		gameclass.MapNamePrint ();
		AllLabelPrint ();

		// Shows the five English menu icons and hides the Korean ones.
		for (int i = 0; i < 5; i++) {
			gameclass.menuIcon_K[i].SetActive (false);
			gameclass.menuIcon_E[i].SetActive (true);
		}
	}

	/// <summary>
	/// Reads workbool from MonsterOn. True shows the Adventure text and false shows the Wait text.
	/// This needs Start to have run so that both references are set.
	/// </summary>
	public void workprint()
	{
		if (monsteronclass.workbool) {
			gameclass.treasureState.text = Adventure;
		} else {
			gameclass.treasureState.text = Wait;
		}
	}

	/// <summary>
	/// Writes the current strings into the fixed label slots. The meaning of each index depends on
	/// the order of the labels assigned in the inspector, so reordering either side changes which
	/// text appears where.
	/// </summary>
	void AllLabelPrint()
	{
		label [0].text = Offensepower;
		label [1].text = FingerForce;
		label [2].text = Critical;
		label [3].text = GameExitMent;
		label [4].text = GameExit;
		label [5].text = HeroDieMent;
		label [6].text = HeroFainted;
		label [7].text = Warriorsrecovery;
		label [8].text = Speedyrecovery;
		label [9].text = Huntingsuccess;
		label [10].text = Goldfound;
		label [11].text = Recovered;
		label [12].text = Pass;
		label [13].text = rebirth;
		label [14].text = RebirthMent;
		label [15].text = Level;
		label [16].text = Adventure;
		label [17].text = Rescue;
		label [18].text = Sum;
		label [19].text = rebirth;
		label [20].text = Cancel;
		label [21].text = Toassess;
		label [22].text = AssessMent;
		label [23].text = AssessReward;
		label [24].text = Toassess;
		label [25].text = Cancel;
		label [26].text = SuppliesArrive;
		label [27].text = SuppliesArriveMent;
		label [28].text = Gettingsupplies;
		label [29].text = Cancel;
		label [30].text = Releasednewversion;
		label [31].text = ReleasednewversionMent;
		label [32].text = thunderboltLimitlevel;
		label [33].text = cureLimitlevel;
		label [34].text = chargeLimitlevel;
		label [35].text = FingerpowerLimitlevel;
		label [36].text = ConcentrationLimitlevel;
		label [37].text = HealingFactorLimitlevel;
		label [38].text = LuckyGuyLimitlevel;
		label [39].text = powerfulwarriors;
		label [40].text = warriorbreath;
		label [41].text = Moving;

		label [42].text = openingMent;
		label [43].text = Tip1;
		label [44].text = Tip2;
		label [45].text = Tip3;
		label [46].text = ClickOntheScreen;
		label [47].text = rebirth;
		// Slot 48 is always cleared, whatever the language.
		label [48].text = string.Empty;

		label [49].text = Viewdetails;
		label [50].text = ViewdetailsDesc;
		label [51].text = Skillsused;
		label [52].text = SkillsusedDesc;
		label [53].text = adventurewait;
		label [54].text = adventurewaitDesc1;
		label [55].text = adventurewaitDesc2;
		label [56].text = Threekindsofpotions;
		label [57].text = ThreekindsofpotionsDesc;
		label [58].text = Items;
		label [59].text = ItemsDesc;
		label [60].text = treasureand;
		label [61].text = treasureandDesc;
		label [62].text = restart;
		label [63].text = restartDesc;

		label [64].text = Onedayscompensation;
		label [65].text = Rank;
		label [66].text = Achievement;
	}

	/// <summary>
	/// Rewrites only the opening text and the three tips, plus label slots 42 to 45, in Korean. It
	/// does not use the references found in Start, so the title screen can switch before the rest
	/// of the UI is ready.
	/// </summary>
	public void titleKoreanment()
	{
		openingMent = "우리의 용사는 오늘도 납치된\n\n아이들을 찾아 모험을 하고 있습니다.\n\n아이들이 왜 납치됐을까요?\n\n용사를 성장시켜 납치된 아이들을\n\n구출해주세요!";
		Tip3 = "Tip. 보물을 강화하려면 강화에 필요한\n보물수 만큼의 성물이 필요합니다";
		Tip1 = "Tip. 앱을 지우면 게임데이터가 모두 삭제됩니다";
		Tip2 = "Tip. 도움말 탭에는 게임에 대한 간단한 설명이 있습니다";
		
		label [42].text = openingMent;
		label [43].text = Tip1;
		label [44].text = Tip2;
		label [45].text = Tip3;
	}

	/// <summary>
	/// The English counterpart of titleKoreanment. It touches only slots 42 to 45 and leaves
	/// languageNum unchanged.
	/// </summary>
	public void titleEnglishment()
	{

		openingMent = "Our Warriors are an adventure to\n\nfind the kidnapped children of today.\n\nGuess why children are kidnapped?\n\nPlease grown the Warriors rescues\n\nkidnapped children!";
		Tip3 = "Tip. To strengthen the treasure, you need artifact\nnumber of treasures you need to strengthen";
		Tip1 = "Tip. If you delete an app deletes all the game data";
		Tip2 = "Tip. Help tab contains a brief description of the game";
		
		label [42].text = openingMent;
		label [43].text = Tip1;
		label [44].text = Tip2;
		label [45].text = Tip3;
	}

	/// <summary>
	/// Polled every frame rather than set once on change, so the check icons follow languageNum
	/// however it is changed. It needs gameclass, which is set in Start.
	/// </summary>
	void Update()
	{
		if (gameclass.languageNum == 0) 
		{
			koreancheckIcon.SetActive(true);
			englishcheckIcon.SetActive(false);
		} else
		{
			koreancheckIcon.SetActive(false);
			englishcheckIcon.SetActive(true);
		}
	}
}
