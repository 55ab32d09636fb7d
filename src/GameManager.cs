/*
 * Runs the core loop of an idle hero game. On start it either restores progress from PlayerPrefs
 * and HeroData.xml or sets up a fresh game, credits the time spent away to timers and a gold
 * bonus, builds pools of effects, labels and reward icons, and loads the current map scene. Timed
 * calls then apply the language, recompute the hero's derived stats and start two per-frame
 * coroutines: one regenerates HP and MP, the other handles timers, passive gold, menu marks, the
 * Android back key and the rebirth preview. Derived stats come from AddState, which sums the 60
 * inventory slots, the first treasure slot that has each bonus, and several skill slots. AddState
 * must be rerun whenever level, gear or skills change, followed by StateRenewal and the HP and MP
 * prints. Rewards are shown by coroutines that spread a total over the pooled icons, and DataSave
 * writes the state that Start and DataLoad read back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml;
/// <summary>
/// Public fields without NonSerialized are set in the inspector. NonSerialized fields are not kept
/// by Unity serialization, so their initializers are the starting values for a fresh game, and
/// Start, DataLoad or other scripts overwrite them at run time.
/// </summary>
public class GameManager : MonoBehaviour {
    public int probb;
//UI
    public GameObject uiroot;
    public GameObject gamemanager;
    public GameObject panel;
    public GameObject effect;
    public GameObject bossBattle;
    public GameObject skillinventory;
    public GameObject BGTitle;
    public GameObject TreasureManager;
    /// <summary>
    /// Taken from TreasureManager in Start. Maxmpsum, Maxattackpowersum and the MP regeneration
    /// loop read treasure values through its treasureSlotScripts, while the other sums read the
    /// inspector array treasureslotscripts.
    /// </summary>
    TreasureInventory treasureInventory;
    /// <summary>
    /// Found by the Inventory tag in Start. Every stat sum walks the first 60 slotScrips entries
    /// and reads only BItems[0] of each slot.
    /// </summary>
    Inventory inventory;
    public GameObject MapClearSprite;
    public GameObject findChildrenSprite;

    public GameObject MapClearSprite_e;
    public GameObject findChildrenSprite_e;

    /// <summary>
    /// One title sprite per map, indexed by sceneNumber - 1. Start hides all 16 in both sets, and
    /// BGTitleOff, GameReStart and RebrithStart each show one: the plain set when languageNum is 0,
    /// the _e set otherwise.
    /// </summary>
    public GameObject[] SceneNameSprite = new GameObject[16];
    public GameObject[] SceneNameSprite_e = new GameObject[16];
    
    public GameObject BonusGameSprite;
    public GameObject BonusGameSprite_e;
    public GameObject BonusGamePopup;

    public GameObject TopManuGoldIcon;
    public GameObject TopManuGemIcon;
    public GameObject TopManuHalidomIcon;
    public GameObject ButtomManu;
    public GameObject BGMManager;

    public AudioClip HealSound;

    /// <summary>
    /// A 1-based map index. It is passed to Application.LoadLevel and, minus one, indexes mapname,
    /// mapnameEnglish and the scene name sprites, so it must stay between 1 and 16. DataLoad
    /// restores it and rebirth resets it to 1.
    /// </summary>
    [NonSerialized]
    public int sceneNumber = 1;

    public float PlayTime;
    public UILabel playtimeLabel;
    public GameObject NewManualMark;
    public GameObject StoreMenuMark;
    public GameObject BtnRebirth;
    public GameObject achievementSlot;
    /// <summary>
    /// Read from the PLAYNUMBER key in Start. PlayerPrefs yields 0 for a missing key, so a first
    /// run takes the fresh-game path. DataSave writes 1, which makes every later start load the
    /// saved data.
    /// </summary>
    [NonSerialized]
    public int gameplaynumber;

    /// <summary>
    /// Adds one for one to the rebirth halidom reward and is zeroed by RebrithStart.
    /// </summary>
    [NonSerialized]
    public int FindChildrenCnt;
    /// <summary>
    /// Count of clears. It appears as ClearNum + 1 in the map label, raises the gold cap by 15000
    /// per step, lowers the item drop value on load and adds twice its value to the rebirth reward.
    /// Rebirth sets it back to 0.
    /// </summary>
    [NonSerialized]
    public int ClearNum;

    /// <summary>
    /// Map names indexed by sceneNumber - 1. MapNamePrint uses this array when languageNum is 0 and
    /// mapnameEnglish otherwise.
    /// </summary>
    public string[] mapname = new string[16];
    public string[] mapnameEnglish = new string[16];

    [NonSerialized]
    public GameObject HeroArcher;
    [NonSerialized]
    public GameObject HeroMage;

    [NonSerialized]
    public HeroArcher heroarcherClass;
//UIGageProgress
    UIProgressBar[] Gage = new UIProgressBar[3];

    public GameObject[] EquipItem = new GameObject[6];
//Arrow
    [NonSerialized]
    public GameObject[] Arrow = new GameObject[5];
    /// <summary>
    /// Start creates five arrows from the Arrow resource, keeps them inactive and marks them
    /// DontDestroyOnLoad so the pool survives scene loads. Arrowclass holds the ArrowMovement
    /// component of the arrow at the same index.
    /// </summary>
    [NonSerialized]
    public ArrowMovement[] Arrowclass = new ArrowMovement[5];


    /// <summary>
    /// Gates HP and MP regeneration in HPMPAutomaticRecovery. HeroarcherOn sets it back to true,
    /// and so does GameReStart one second after it starts.
    /// </summary>
    [NonSerialized]
    public bool heroAlive = true;
    //Hit
    [NonSerialized]
    public GameObject[] MonDamageLabel = new GameObject[20];
    /// <summary>
    /// The UILabel at each index belongs to the MonDamageLabel object at the same index. Start
    /// fills both arrays with 20 inactive damage labels under panel, along with 20 hit effects
    /// under effect.
    /// </summary>
    [NonSerialized]
    public UILabel[] MonDamageUiLabel = new UILabel[20];

    [NonSerialized]
    public GameObject[] HeroDamageLabel = new GameObject[5];
    [NonSerialized]
    public UILabel[] HeroDamageUiLabel = new UILabel[5];

    [NonSerialized]
    public GameObject[] HitEffect = new GameObject[20];
    [NonSerialized]
    public GameObject[] Healeffect = new GameObject[2];
    [NonSerialized]
    public GameObject[] GainExp = new GameObject[10];
    [NonSerialized]
    public UILabel[] GainExpLabel = new UILabel[10];

    public AudioClip LevelUpSound;
    public UILabel levelUpMentText;

    public GameObject HeroheallingLabel;
    public UILabel LabelHeroheallingLabel;

    public GameObject HeroMPheallingLabel;
    public UILabel LabelHeroMPheallingLabel;
    [NonSerialized]
    public GameObject[] golddropeffect = new GameObject[10];
    
    [NonSerialized]
    public GameObject[] lightningeffect = new GameObject[10];
    
    public GameObject[] skillslots = new GameObject[8];


    public SkillSlotScripts[] skillslotsscripts = new SkillSlotScripts[8];
    
    public TreasureSlotScripts[] treasureslotscripts = new TreasureSlotScripts[16];
    
// 스킬 리벨업했을때 다음 스킬 알려주는칸 끄고 키고
    public GameObject[] nextSkillinfo = new GameObject[7];

    public GameObject HeroBuffLabel;
    public UILabel LabelHeroBuffLabel;


    public GameObject ItemGetInfo;
    public UIGrid itemGetInfoGrid;
    
    public GameObject HeroDiePopUp;
    public GameObject GameExitPopUp;
    
    public GameObject RebirthPopUp;
    
    public UILabel RewardRebirth;
    public UILabel RewardRebirthLevel;
    public UILabel RewardRebirthExplore;
    public UILabel RewardRebirthFindChildren;

    
    private BuffIconLifeScripts[] bufficonscripts = new BuffIconLifeScripts[5];
    /// <summary>
    /// Seconds left before the daily treasure button appears; a fresh game starts at 86400, which
    /// is 24 x 3600. On resume the saved value is loaded and then reduced by the seconds since the
    /// last save, and treasureDayGetTimeChecked counts it down each frame.
    /// </summary>
    [NonSerialized]
    public float treasureDayGetCoolTime = 86400;
  
    [NonSerialized]
    public int HeroDamageLabelcnt;
    
    public UIGrid BuffGrid;
    [NonSerialized]
    public GameObject[] HeroBuffIcon = new GameObject[5];
    [NonSerialized]
    public UISprite[] spriteHeroBuffIcon = new UISprite[5];
    
    [NonSerialized]
    public GameObject[] BGItemget = new GameObject[6];
    [NonSerialized]
    public UISprite[] BGItemGetIcon = new UISprite[6];
    [NonSerialized]
    public UILabel[] BGItemGetMent = new UILabel[6];
    [NonSerialized]
    public UILabel[] BGItemGetName = new UILabel[6];
    /// <summary>
    /// Start fills the gold, gem and halidom pools with 30 inactive icons each, parented under the
    /// matching top menu icon. The icon coroutines index straight into these arrays, so the indexes
    /// they reach must stay below these lengths.
    /// </summary>
    [NonSerialized]
    public GameObject[] AddGoldReward = new GameObject[30];
    [NonSerialized]
    public GameObject[] AddGemReward = new GameObject[30];
    [NonSerialized]
    public GameObject[] AddHeartReward = new GameObject[10];
    [NonSerialized]
    public GameObject[] AddManaReward = new GameObject[10];
    [NonSerialized]
    public GameObject[] AddHalidomReward = new GameObject[30];
    /// <summary>
    /// A further 300 gem icons, also parented under TopManuGemIcon and built inactive in Start.
    /// </summary>
    [NonSerialized]
    public GameObject[] AchievementReward = new GameObject[300];
    GameObject ExpGage;
    GameObject HPGage;
    GameObject MPGage;

    public UILabel HPLabel;
    public UILabel MPLabel;
    public UILabel monsterLevelLabel;
    public UILabel GoldLabel;
    public UILabel GemLabel;
    public UILabel HalidomLabel;


    public UILabel LabelHeroLevel;
    [NonSerialized]
    public GameObject[] LevelUpEffect = new GameObject[5];
    public GameObject levelupBG;

    GameObject MonManager;
    MonsterOn monsteronclass;
    SkillInventory Skillinventory;

    public bool DetailInfoOn;

    GameObject itemdatabase;

    [NonSerialized]
    public MonsterTargeting monSterTargeting;

    [NonSerialized]
    public int gameInfoNumber;

    [NonSerialized]
    public bool bossbattle;
    [NonSerialized]
    public bool minibossBattle;

    public UILabel Maplabel;
    public UILabel treasureState;

    public float shake;
  
    public bool bossClear;

    [NonSerialized]
    public GameObject powerupeffect;
    [NonSerialized]
    public GameObject speedupeffect;
    [NonSerialized]
    public GameObject goldupeffect;
    [NonSerialized]
    public GameObject defenseupeffect;

    [NonSerialized]
    public GameObject powerupeffectStart;
    [NonSerialized]
    public GameObject speedupeffectStart;
    [NonSerialized]
    public GameObject goldupeffectStart;
    [NonSerialized]
    public GameObject defenseupeffectStart;

    public GameObject tapAttackArea;
    public GameObject[] menuIcon_K = new GameObject[5];

    public GameObject[] menuIcon_E = new GameObject[5];

    string lang = string.Empty;
    [NonSerialized]
    public bool scenechangebool;

    public float AddMonpower;
    [NonSerialized]
    public float AddAttackPower;
    [NonSerialized]
    public float AddHp;

    public GameObject bonusgoldobj;

    public BounsGold bounsgoldclass;

    public GameObject treasureDayGetBtn;
    public UILabel treasureDayGetTime;

    /// <summary>
    /// Level is kept as a float, saved as text and read back with float.Parse. The thresholds in
    /// HALevel, skillslotOnOff and the rebirth code all compare against it.
    /// </summary>
    [NonSerialized]
    public float HeroArcherLevel = 1;
    [NonSerialized]
    public float HeroArcherMaxHP = 100;
    [NonSerialized]
    public float HeroArcherMaxMP = 100;
    [NonSerialized]
    public float HeroarcherHPAutomaticRecoveryPower = 1;
    [NonSerialized]
    public float HeroarcherMPAutomaticRecoveryPower = 1;
    /// <summary>
    /// Stored in hundredths of a percent. StateRenewal divides the total by 100 and appends %, so
    /// the base 500 shows as 5%.
    /// </summary>
    [NonSerialized]
    public float HeroArcherFatalProbability = 500;
    [NonSerialized]
    public float HeroArcherFatalDamage = 180;
    [NonSerialized]
    public float HeroArcherAttackSpeed = 170;
    [NonSerialized]
    public float HeroArcherAttackPower = 2;

    /// <summary>
    /// Item drop value, 40 for a fresh game. On resume Start lowers it by 0.3 per clear, with a
    /// floor of 10.
    /// </summary>
    [NonSerialized]
    public int itemDropprov = 40;
    [NonSerialized]
    public int GemDropprov = 100;
    [NonSerialized]
    public float Tapdamage = 5;

    /// <summary>
    /// Monster HP growth values. They are saved and loaded with the hero data, and RebrithStart
    /// puts back these same starting numbers: 4, 100 and 200.
    /// </summary>
    public float AddMonsterHp = 4;
    public float AddBossMonsterHp = 200;
    public float AddMiniBossMonsterHp = 100;
    [NonSerialized]
    public int monsterCount = 1;

    [NonSerialized]
    public float monsterLevel = 1;

    public UILabel[] Upstatelabel = new UILabel[4];
    public UILabel[] AddUpstatelabel = new UILabel[4];
    /// <summary>
    /// Seconds between HP regeneration ticks and between MP regeneration ticks in
    /// HPMPAutomaticRecovery.
    /// </summary>
    float HPRecoveryDelay = 3.0f;
    float MPRecoveryDelay = 0.2f;
    public UILabel[] StateLabel = new UILabel[11];
    public UILabel[] AddStateLabel = new UILabel[8];

    /// <summary>
    /// StateRenewal writes indexes 0 to 2: attack power, tap damage and fatal chance as a
    /// percentage.
    /// </summary>
    public UILabel[] mainUIStateLabel = new UILabel[4];

    /// <summary>
    /// Title screen message objects. Start hides ment2 to ment4, BGTitleOff and the restart paths
    /// show ment2, gameover shows ment3 and RebrithStart hides ment4.
    /// </summary>
    public GameObject ment1;
    public GameObject ment2;
    public GameObject ment3;
    public GameObject ment4;
    string GameVersion;

    public GameObject assessbtn;
    public GameObject assessObj;

    /// <summary>
    /// Persisted in assessbool.xml, not in PlayerPrefs. assessnum in PlayerPrefs records that the
    /// file was written, and Start reads the file only when assessnum is 1.
    /// </summary>
    [NonSerialized]
    public bool assessbool;
    int assessnum = 0;

    public GameObject gameoverpopup;

    public bool Posiontooltipbool;

    public GameObject Posiontooltip;

    public PotionSlot[] potionslot = new PotionSlot[3];

    /// <summary>
    /// Set once the level 3 manual mark has been shown, and saved to tutolbool.xml. tutonum plays
    /// the same role for that file as assessnum does for assessbool.xml.
    /// </summary>
    [NonSerialized]
    public bool tutolbool;
    int tutonum;
    
    /// <summary>
    /// Flags for the seven gold milestones checked in GoldGemInfoPrint. DataSave writes all 14
    /// flags, including the public ones set by other scripts, and DataLoad restores them.
    /// </summary>
    bool achievementBool_1 = false;
    bool achievementBool_2 = false;
    bool achievementBool_3 = false;
    bool achievementBool_4 = false;
    bool achievementBool_5 = false;
    bool achievementBool_6 = false;
    bool achievementBool_7 = false;
    
    [NonSerialized]
    public bool achievementBool_8 = false;
    [NonSerialized]
    public bool achievementBool_9 = false;
    [NonSerialized]
    public bool achievementBool_10 = false;
    [NonSerialized]
    public bool achievementBool_11 = false;
    [NonSerialized]
    public bool achievementBool_12 = false;
    [NonSerialized]
    public bool achievementBool_13 = false;
    [NonSerialized]
    public bool achievementBool_14 = false;

    /// <summary>
    /// Running gold total that GoldGemInfoPrint compares with the milestone thresholds. It is a
    /// double here but is saved to PlayerPrefs as an int.
    /// </summary>
    [NonSerialized]
    public double goldcount;
    [NonSerialized]
    public int childrencount;
    [NonSerialized]
    public int leaderbordbosscount;
    [NonSerialized]
    public int leaderbordfindchildrencount;

    AchievementManager achievementclass;

    public GPGSManager GPGsMag;

    public SuppliesManager Suppliesclass;

    public GameObject BugRawardPupUp;
    public UILabel BugRawardLabel;
    [NonSerialized]
    public int treasure_1_Bug_Reward;

    /// <summary>
    /// 0 means sound on and 1 means off, as soundOn and soundOff set them, and every play call
    /// checks for 0. EffectOnOff uses the same convention for visual effects. Both reach
    /// PlayerPrefs only through DataSave.
    /// </summary>
    [NonSerialized]
    public int SoundOnOff;
    [NonSerialized]
    public int EffectOnOff;

    public GameObject OptionPopUp;
    public OptionManager optionclass;

    /// <summary>
    /// 0 selects the Korean text, the menuIcon_K set and the plain sprite sets; any other value
    /// selects the English ones. Awake reads it from PlayerPrefs and DataSave writes it back.
    /// </summary>
    [NonSerialized]
    public int languageNum;
    LanguageManager languageclass;
    public UILabel langdd;

    /// <summary>
    /// Runs before Start, so the title language and both speech balloons are ready before Start and
    /// its timed calls use them.
    /// </summary>
    void Awake()
    {
        languageclass=GameObject.Find("LanguageManager").GetComponent<LanguageManager>();
        

        // A missing languageNum key reads as 0, so a first run takes the branch that calls
        // titleKoreanment.
        languageNum = PlayerPrefs.GetInt("languageNum");
        if(languageNum == 0)
        {
            languageclass.titleKoreanment();
        }else
        {
            languageclass.titleEnglishment();
        }
        
        // GameObject.Find only returns active objects, so both balloons are looked up before they
        // are hidden. After SetActive(false) they could no longer be found by name.
        HeroMentballon = GameObject.Find("HeroMentWindow");
        heromentballonLabel = HeroMentballon.GetComponent<UILabel>();

        BossmonsterMentballon = GameObject.Find("BossMonsterMentWindow");
        BossmonsterMentballonLabel = BossmonsterMentballon.GetComponent<UILabel>();

        HeroMentballon.SetActive(false);
        BossmonsterMentballon.SetActive(false);

               
    }
    [NonSerialized]
    public GameObject HeroMentballon;
    [NonSerialized]
    public GameObject BossmonsterMentballon;
    [NonSerialized]
    public UILabel heromentballonLabel;
    [NonSerialized]
    public UILabel BossmonsterMentballonLabel;

    /// <summary>
    /// The resume branch must run DataLoad before anything reads ClearNum, HeroArcherLevel,
    /// monsterLevel or the cooldowns. The pools must also exist before the timed calls at the end
    /// of this method fire.
    /// </summary>
    void Start()
    {
        
        // Keeps the device screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        ment2.SetActive(false);
        ment3.SetActive(false);
        ment4.SetActive(false);
        BugRawardPupUp.SetActive(false);
        assessObj.SetActive(false);
                
        gameplaynumber = PlayerPrefs.GetInt("PLAYNUMBER");

        // Written by DataSave with DateTime.Now.ToString(). It is parsed only in the resume
        // branch, so a fresh game never reads it.
        string last = PlayerPrefs.GetString("SaveLastTime");

        optionclass = OptionPopUp.GetComponent<OptionManager>();        
        achievementclass = GameObject.Find("AchievementManager").GetComponent<AchievementManager>();        
        inventory = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();

        if(gameplaynumber == 1)
        {
            // Loads level, monster progress, map, clears and flags from HeroData.xml. Every value
            // used further down this branch depends on it.
            DataLoad();
            // Example: ClearNum 20 gives Ceil(40 - 6) = 34. ClearNum 104 gives Ceil(8.8) = 9,
            // which the check below raises to 10.
            itemDropprov = (int)(Mathf.Ceil(40-(ClearNum * 0.3f)));
            if(itemDropprov < 10)
            {
                itemDropprov = 10;
            }

            // Sets the gold cap from the loaded level and clears; it must be set before
            // GoldGemInfoPrint clamps HaveGold to it.
            MaxHaveGoldsum();
            
            EffectOnOff = PlayerPrefs.GetInt("EffectOnOff");
            SoundOnOff = PlayerPrefs.GetInt("SoundOnOff");

            tutonum = PlayerPrefs.GetInt("tutonum");
            assessnum = PlayerPrefs.GetInt("assessnum");

            // SoundOnOff 1 means muted, so the music volume follows the saved option before
            // playback starts further down.
            if(SoundOnOff == 1)
            {
                BGMManager.audio.volume = 0;
            }else
            {
                BGMManager.audio.volume = 0.5f;
            }

            // Currencies and counters are kept in PlayerPrefs rather than in the XML file.
            // DataSave writes them as ints, so any fraction is lost between sessions.
            HaveGem = PlayerPrefs.GetInt("HaveGem");
            HaveGold = PlayerPrefs.GetInt("HaveGold");
            HaveHalidom = PlayerPrefs.GetInt("HaveHalidom");

            goldcount = PlayerPrefs.GetInt("goldcount");
            childrencount = PlayerPrefs.GetInt("childrencount");
            leaderbordbosscount = PlayerPrefs.GetInt("leaderbordbosscount");
            leaderbordfindchildrencount = PlayerPrefs.GetInt("leaderbordfindchildrencount");
            Suppliesclass.SuppliesTime = PlayerPrefs.GetInt("SuppliesTime");

            // DateTime.Parse reads the string with the current culture, the same culture DataSave
            // formats it with. The seconds spent away are taken off the daily treasure cooldown
            // and the supplies timer, which can leave either one negative.
            DateTime saveTime = DateTime.Parse(last);
            TimeSpan difference = DateTime.Now - saveTime;
            float differencetime = (float)difference.TotalSeconds; 
            treasureDayGetCoolTime -= differencetime;

            Suppliesclass.SuppliesTime  -= differencetime;

            // Offline gold bonus: granted only from level 10 and only after at least 600 seconds
            // away. Up to 43200 seconds it pays Floor(seconds / 600 x monsterLevel), so 3000 s at
            // monsterLevel 4 gives 20. Beyond 43200 s it stays at 72 x monsterLevel, the amount
            // 43200 s itself would give.
            if(HeroArcherLevel >= 10)
            {
                if(difference.TotalSeconds >= 600)
                {
                    bonusgoldobj.SetActive(true);
                    if(difference.TotalSeconds > 43200)
                    {
                        bounsgoldclass.Bounsgold = 72  * monsterLevel ;
                    }else
                    {
                        bounsgoldclass.Bounsgold = Mathf.Floor((differencetime/(60*10))* monsterLevel );
                    }
                }
                else
                {
                    bonusgoldobj.SetActive(false);
                }
            }
            else
            {
                bonusgoldobj.SetActive(false);
            }

        }else
        {
            // Fresh game: the gold cap uses the default level and clears, 1 x 100 + 1 x 15000 =
            // 15100. No offline bonus is shown, and the supplies timer starts at 600 seconds.
            MaxHaveGoldsum();
            bonusgoldobj.SetActive(false);
            Suppliesclass.SuppliesTime = 10*60;
        }
        BGMManager.audio.Play();
        // tutonum and assessnum are read only in the resume branch. On a fresh game both stay 0,
        // so no XML file is read here.
        if(tutonum == 1)
        {
            tutoLoad();
        }
        // The rating button appears only when assessbool.xml has been written and holds false;
        // otherwise it stays hidden.
        if(assessnum == 1)
        {
            assessBoolLoad();
            if(assessbool == false)
            {
                assessbtn.SetActive(true);
            }else
            {
                    assessbtn.SetActive(false);
            }
        }else
        {
            assessbtn.SetActive(false);
        }


        // All map title sprites start hidden; BGTitleOff later shows the one for the current map.
        for(int i = 0; i < 16; i++)
        {
            SceneNameSprite[i].SetActive(false);
            SceneNameSprite_e[i].SetActive(false);
        }
        gameoverpopup.SetActive(false);

        BonusGameSprite.SetActive(false);
        BonusGameSprite_e.SetActive(false);
        BonusGamePopup.SetActive(false);

        MapClearSprite.SetActive(false);
        findChildrenSprite.SetActive(false);

        MapClearSprite_e.SetActive(false);
        findChildrenSprite_e.SetActive(false);
        
          
        itemGetInfoGrid = ItemGetInfo.GetComponent<UIGrid>();

        MonManager = GameObject.Find("MonsterManager");
        itemdatabase = GameObject.Find("ItemDataBase");

        Skillinventory = GameObject.FindGameObjectWithTag("SkillInventory").GetComponent<SkillInventory>();
        
        monsteronclass = MonManager.GetComponent<MonsterOn>();

        treasureInventory = TreasureManager.GetComponent<TreasureInventory>();

        // Gage indexes 0, 1 and 2 are the experience, HP and MP bars. HpInfoPrint and MpInfoPrint
        // set indexes 1 and 2.
        ExpGage = GameObject.Find("Exp_Gage");
        HPGage = GameObject.Find("HP_Gage");
        MPGage = GameObject.Find("MP_Gage");
       
        Gage[0] = ExpGage.GetComponent<UIProgressBar>();
        Gage[1] = HPGage.GetComponent<UIProgressBar>();
        Gage[2] = MPGage.GetComponent<UIProgressBar>();
        // The hero is created from the Hero_Archer resource and, like the item database, kept
        // across scene loads. Without that, Application.LoadLevel at the end of Start and in
        // RebrithStart would destroy it.
        HeroArcher = Instantiate(Resources.Load("Hero_Archer")) as GameObject;
        heroarcherClass = HeroArcher.GetComponent<HeroArcher>();
        
        DontDestroyOnLoad (HeroArcher);
        DontDestroyOnLoad (itemdatabase);

        // Arrows and hero damage labels share this loop because both pools hold five. Setting
        // transform.parent keeps the world scale, so each label's localScale is reset to one after
        // it moves under panel.
        for(int i = 0; i < 5; i++)
        {                                    
            Arrow[i] =  Instantiate(Resources.Load("Arrow")) as GameObject;            
            Arrowclass[i] = Arrow[i].GetComponent<ArrowMovement>();
            Arrow[i].SetActive(false);
            DontDestroyOnLoad (Arrow[i]);            
        //데미지 레이블            
            HeroDamageLabel[i] = Instantiate(Resources.Load("DamageLabel")) as GameObject;
            HeroDamageUiLabel[i] = HeroDamageLabel[i].GetComponent<UILabel>();
            HeroDamageLabel[i].transform.parent = panel.transform;
            HeroDamageLabel[i].transform.localScale = Vector3.one;
            HeroDamageLabel[i].SetActive(false);
        }
        // The hero position is read only once here. The heal, level-up, buff start and lightning
        // effects are placed where the hero stood at creation, and HALevel moves the level-up
        // effect to the hero when it plays.
        Vector3 heroPosition = HeroArcher.transform.position;
    //하트아이콘 힐링이펙트        
        for(int i = 0; i < 2; i++)
        {        
            Healeffect[i] = Instantiate(Resources.Load("Effects/healEffect")) as GameObject;
            Healeffect[i].transform.parent = panel.transform;
            Healeffect[i].transform.position = heroPosition;
            Healeffect[i].SetActive(false);
        }                
        for(int i = 0; i < 5; i++)
        {       
            LevelUpEffect[i] = Instantiate(Resources.Load("Effects/lv_up")) as GameObject;
            LevelUpEffect[i].transform.parent = panel.transform;
            LevelUpEffect[i].transform.position = heroPosition;
            LevelUpEffect[i].SetActive(false);
        }        
        // Thirty icons of each currency, parented under the top menu icon they fly to. GoldIconOn
        // uses the first 10, GemIconOn the first 5 and HalidomIconOn the first 16, while
        // RewardIconOn and HeroDieGemIconOn can use all 30.
        for(int i = 0; i < 30; i++)
        {                               
            AddGoldReward[i] = Instantiate(Resources.Load("Icon_GoldDrop")) as GameObject;
            AddGoldReward[i].transform.parent = TopManuGoldIcon.transform;
            AddGoldReward[i].transform.localScale = Vector3.one;            
            AddGoldReward[i].transform.localPosition = Vector3.one;
            AddGoldReward[i].SetActive(false);
            
            AddHalidomReward[i] = Instantiate(Resources.Load("Icon_HalidomDrop")) as GameObject;
            AddHalidomReward[i].transform.parent = TopManuHalidomIcon.transform;
            AddHalidomReward[i].transform.localScale = Vector3.one;            
            AddHalidomReward[i].transform.localPosition = Vector3.one;
            AddHalidomReward[i].SetActive(false);            
            
            AddGemReward[i] = Instantiate(Resources.Load("Icon_GemDrop")) as GameObject;
            AddGemReward[i].transform.parent = TopManuGemIcon.transform;
            AddGemReward[i].transform.localScale = Vector3.one;            
            AddGemReward[i].transform.localPosition = Vector3.one;
            AddGemReward[i].SetActive(false);
        }
        
        for(int i = 0; i < 300; i++)
        {                               
            AchievementReward[i] = Instantiate(Resources.Load("Icon_GemDrop")) as GameObject;
            AchievementReward[i].transform.parent = TopManuGemIcon.transform;
            AchievementReward[i].transform.localScale = Vector3.one;            
            AchievementReward[i].transform.localPosition = Vector3.one;
            AchievementReward[i].SetActive(false);
        }
        
        for(int i = 0; i < 10; i++)
        {               
            GainExp[i] = Instantiate(Resources.Load("gainExpLabel")) as GameObject;
            GainExpLabel[i] = GainExp[i].GetComponent<UILabel>();
            GainExp[i].transform.parent = panel.transform;
            GainExp[i].transform.localScale = Vector3.one;
            GainExp[i].SetActive(false);
        }
        
        for(int i = 0; i < 20; i++)
        {
            MonDamageLabel[i] = Instantiate(Resources.Load("DamageLabel")) as GameObject;
            MonDamageUiLabel[i] = MonDamageLabel[i].GetComponent<UILabel>();
            MonDamageLabel[i].transform.parent = panel.transform;
            MonDamageLabel[i].transform.localScale = Vector3.one;
            MonDamageLabel[i].SetActive(false);
            
            HitEffect[i] = Instantiate(Resources.Load("Effects/HitEffect")) as GameObject;
            HitEffect[i].transform.parent = effect.transform;
            HitEffect[i].SetActive(false);
        }
    
        HeroheallingLabel = Instantiate(Resources.Load("HPHeallingLabel")) as GameObject;
        HeroheallingLabel.transform.parent = panel.transform;
        HeroheallingLabel.transform.localScale = Vector3.one;
        LabelHeroheallingLabel = HeroheallingLabel.GetComponent<UILabel>();
        HeroheallingLabel.SetActive(false);
        
        HeroMPheallingLabel = Instantiate(Resources.Load("MPHeallingLabel")) as GameObject;
        HeroMPheallingLabel.transform.parent = panel.transform;
        HeroMPheallingLabel.transform.localScale = Vector3.one;
        LabelHeroMPheallingLabel = HeroMPheallingLabel.GetComponent<UILabel>();
        HeroMPheallingLabel.SetActive(false);
        
        HeroBuffLabel = Instantiate(Resources.Load("BuffLabel")) as GameObject;
        HeroBuffLabel.transform.parent = panel.transform;
        HeroBuffLabel.transform.localScale = Vector3.one;
        LabelHeroBuffLabel = HeroBuffLabel.GetComponent<UILabel>();
        HeroBuffLabel.SetActive(false);    
    
    
        // The buff effects take the hero's x and z but keep the y they had when instantiated.
        powerupeffect = Instantiate(Resources.Load("Effects/PowerUpEffect")) as GameObject;
        powerupeffect.transform.parent = panel.transform;
        powerupeffect.transform.position = new Vector3(heroPosition.x,powerupeffect.transform.position.y,heroPosition.z);
        powerupeffect.SetActive(false);

        speedupeffect = Instantiate(Resources.Load("Effects/SpeedUpEffect")) as GameObject;
        speedupeffect.transform.parent = panel.transform;
        speedupeffect.transform.position = new Vector3(heroPosition.x,speedupeffect.transform.position.y,heroPosition.z);
        speedupeffect.SetActive(false);

        goldupeffect = Instantiate(Resources.Load("Effects/GoldUpEffect")) as GameObject;
        goldupeffect.transform.parent = panel.transform;
        goldupeffect.transform.position = new Vector3(heroPosition.x,goldupeffect.transform.position.y,heroPosition.z);       
        goldupeffect.SetActive(false);

        defenseupeffect = Instantiate(Resources.Load("Effects/defenseupeffect")) as GameObject;
        defenseupeffect.transform.parent = panel.transform;
        defenseupeffect.transform.position = new Vector3(heroPosition.x,defenseupeffect.transform.position.y,heroPosition.z);
        defenseupeffect.SetActive(false);

        powerupeffectStart = Instantiate(Resources.Load("Effects/PowerUp_start")) as GameObject;
        powerupeffectStart.transform.parent = panel.transform;
        powerupeffectStart.transform.position = heroPosition;
        powerupeffectStart.SetActive(false);
        
        speedupeffectStart = Instantiate(Resources.Load("Effects/SpeedUp_start")) as GameObject;
        speedupeffectStart.transform.parent = panel.transform;
        speedupeffectStart.transform.position = heroPosition;
        speedupeffectStart.SetActive(false);


        goldupeffectStart = Instantiate(Resources.Load("Effects/GoldUp_start")) as GameObject;
        goldupeffectStart.transform.parent = panel.transform;      
        goldupeffectStart.SetActive(false);
   
        defenseupeffectStart = Instantiate(Resources.Load("Effects/DefenseUp_start")) as GameObject;
        defenseupeffectStart.transform.parent = panel.transform;
        defenseupeffectStart.transform.position = heroPosition;
        defenseupeffectStart.SetActive(false);


        for(int i = 0; i < 10; i++)
        {
            lightningeffect[i] = Instantiate(Resources.Load("Effects/lightning")) as GameObject;
            lightningeffect[i].transform.parent = panel.transform;
            lightningeffect[i].transform.position = heroPosition;
            lightningeffect[i].SetActive(false);
        }         
        
        for(int i = 0; i < 10; i++)
        {       
            golddropeffect[i] = Instantiate(Resources.Load("Effects/GoldDrop")) as GameObject;
            golddropeffect[i].transform.parent = panel.transform;
            golddropeffect[i].SetActive(false);
        }  
        for(int i = 0; i < 5; i++)
        {       
            HeroBuffIcon[i] = Instantiate(Resources.Load("Icon_Buff")) as GameObject;
            HeroBuffIcon[i].transform.parent = panel.transform;
            HeroBuffIcon[i].transform.localScale = Vector3.one;            
            HeroBuffIcon[i].transform.localPosition = Vector3.one;
            spriteHeroBuffIcon[i] = HeroBuffIcon[i].GetComponent<UISprite>();
            bufficonscripts[i] = HeroBuffIcon[i].GetComponent<BuffIconLifeScripts>();
            HeroBuffIcon[i].SetActive(false);
        }     
        NewManualMark.SetActive(false);
        GameExitPopUp.SetActive(false);
        HeroDiePopUp.SetActive(false);
        RebirthPopUp.SetActive(false);
        
        // These roots survive the Application.LoadLevel call below and every later scene load, so
        // the UI, managers and pools built here persist between maps.
        DontDestroyOnLoad (uiroot);
        DontDestroyOnLoad (gamemanager);
        DontDestroyOnLoad (MonManager);
        DontDestroyOnLoad (effect);
        DontDestroyOnLoad (skillinventory);
        DontDestroyOnLoad (TreasureManager);
    
        GoldGemInfoPrint();

        treasureState.text = "탐 험";
 
        // Loads the saved map scene, then schedules the rest. The recovery coroutine starts at
        // once, detailInfoOff runs at 1 s and monsterOn at 3 s. BGTitleOff hides the title at 2 s,
        // shows the map title at 3 s and calls MonSetOn at 5 s.
        Application.LoadLevel(sceneNumber);
        MapNamePrint();
        Invoke("monsterOn",3.0f);
        Invoke("detailInfoOff",1.0f);        
        StartCoroutine(BGTitleOff());
        StartCoroutine(HPMPAutomaticRecovery());
        LabelHeroLevel.text = HeroArcherLevel.ToString();
    }
    
    /// <summary>
    /// Builds the map label from the name, a space, ClearNum + 1, a dash and sceneNumber. With
    /// ClearNum 2 on map 5 the label ends in 3-5.
    /// </summary>
    public void MapNamePrint()
    {
        if(languageNum == 0)
        {
            Maplabel.text = mapname[sceneNumber-1].ToString()+" "+ (ClearNum+1).ToString()+"-"+sceneNumber.ToString();
        }else
        {
            Maplabel.text = mapnameEnglish[sceneNumber-1].ToString()+" "+ (ClearNum+1).ToString()+"-"+sceneNumber.ToString();
        }
        
    }
    /// <summary>
    /// Runs once, one second after Start. It applies the language, prepares HP and MP, recomputes
    /// every derived stat, hides the detail panel, starts the monster manager and MainUpdate, then
    /// shows the hero's opening speech balloon.
    /// </summary>
    void detailInfoOff()
    {   

        

        if(languageNum == 0)//한국어
        {
            languageclass.LanguageChange_Korean();
            for(int i = 0; i < 5; i++)
            {
                menuIcon_K[i].SetActive(true);
                menuIcon_E[i].SetActive(false);
            }
        }else
        {
            languageclass.LanguageChange_English();

            for(int i = 0; i < 5; i++)
            {
                menuIcon_K[i].SetActive(false);
                menuIcon_E[i].SetActive(true);
            }
        }
    
    // A fresh game fills HP and MP here; a resumed game keeps the current HP and MP loaded from
    // the file.
    if(gameplaynumber != 1)
    {        
        Maxmpsum();
        Maxhpsum();
        // HP starts at base plus equipment HP, without the treasure percentage that MaxHp adds; MP
        // starts at the full Maxmp.
        HeroArcherCurrentHP = HeroArcherMaxHP + AddMaxHp;
        HeroArcherCurrentMP = Maxmp;        
    } else
        {
        // Resumed game: the first treasure slot with a positive attack bonus is subtracted once
        // from the loaded AddAttackPower, and separately the first slot with a positive HP bonus
        // is subtracted from AddHp. Slots after the first match are not checked.
        float treasureAttackPower = 0;
        for(int i = 0; i < 16; i++)
        {
           if(treasureslotscripts[i].Treasures[0].TreasureAddAttackpower > 0)
            {
                treasureAttackPower = treasureslotscripts[i].Treasures[0].TreasureAddAttackpower;
                break;
            }                
        }


        AddAttackPower -= treasureAttackPower;

        float treasureHp = 0;
        for(int i = 0; i < 16; i++)
        {
           if(treasureslotscripts[i].Treasures[0].TreasureAddHp > 0)
            {
                treasureHp = treasureslotscripts[i].Treasures[0].TreasureAddHp;
                break;
            }                
        }
        AddHp -= treasureHp;

    }
        // Each skill slot refreshes its state before AddState reads slot fields such as Tapdamage,
        // addTapPower, attackPower and weaponpower.
        for(int i = 0; i<8; i++)
        {
            skillslotsscripts[i].stateset();
        }
    
        AddState();        
        StateRenewal();
        HpInfoPrint();
        MpInfoPrint();
    
        // FindGameObjectWithTag only finds active objects, so the detail panel must still be
        // active at this point to be found and hidden.
        GameObject.FindGameObjectWithTag("DetailInfo").SetActive(false);
        // Started here, two seconds before monsterOn calls HeroGet and MonMake.
        monsteronclass.working();
        // MainUpdate starts only after the stats above are computed, since it reads the level and
        // treasure data every frame.
        StartCoroutine(MainUpdate());

        
        if(languageNum == 0)//한국어
        {       
            heromentballonLabel.text = "열심히 아이들을 구출해볼까!";
            HeroMentballon.SetActive(true);
        }else
        {
            heromentballonLabel.text = "Let's work hard to\nrescue the children!";
            HeroMentballon.SetActive(true);


        }

    }

    /// <summary>
    /// Invoked 3 s after Start. The monster manager takes the hero and builds the monsters, and the
    /// hero's AttackTimebool is cleared.
    /// </summary>
    void monsterOn()
    {
        monsteronclass.HeroGet ();
        monsteronclass.MonMake();
        heroarcherClass.AttackTimebool = false;
    }

    /// <summary>
    /// Ends the intro. It closes the option popup and the title, switches to ment2, shows the title
    /// sprite for the current map, then lets the monsters appear through MonSetOn.
    /// </summary>
    IEnumerator BGTitleOff()
    {
        yield return new WaitForSeconds(2.0f);
        OptionPopUp.SetActive(false);
        BGTitle.SetActive(false);
        ment1.SetActive(false);
        ment2.SetActive(true);
        ment3.SetActive(false);
        ment4.SetActive(false);
        
        yield return new WaitForSeconds(1.0f);
        if(languageNum == 0)
        {
            SceneNameSprite[sceneNumber-1].SetActive(true);
        }else
        {
            SceneNameSprite_e[sceneNumber-1].SetActive(true);
        }
        
        
        yield return new WaitForSeconds(2.0f);
      
        monsteronclass.MonSetOn();
    }
    /// <summary>
    /// Gold cap: 100 per level plus 15000 per clear, counting the current one. Level 10 with
    /// ClearNum 1 gives 1000 + 30000 = 31000, and GoldGemInfoPrint clamps HaveGold to it.
    /// </summary>
    void MaxHaveGoldsum()
    {
        HaveGoldMax = HeroArcherLevel * 100 + ((ClearNum+1)* 15000);
    }
    /// <summary>
    /// Adds the MP of every non-potion item plus a phase bonus, then applies the first treasure
    /// with a nonzero MP percentage. Example: itemMp 20, itemadditionpower 10 and itemPhase 3 add
    /// 20 + Floor(20 x 0.1 x 2) = 24. With base 100 and a 5% treasure, Maxmp = 124 + Ceil(6.2) =
    /// 131.
    /// </summary>
    void Maxmpsum()
    {
        AddMaxMp = 0;
        
        float addmpup = 0;
        for(int i = 0; i < 16; i++)
        {
           if(treasureslotscripts[i].Treasures[0].TreasureMpUp != 0)
            {
                addmpup = treasureInventory.treasureSlotScripts[i].Treasures[0].TreasureMpUp;
                break;
            }                
        }

        for(int i = 0; i < 60; i++)
        {
            if(inventory.slotScrips[i].BItems[0].itemType != Item.ItemType.Potion)
            {
              AddMaxMp += inventory.slotScrips[i].BItems[0].itemMp;

              // Phase 1 adds nothing because of the itemPhase - 1 factor. Each phase above it adds
              // itemadditionpower percent of the item's value, floored per item.
              AddMaxMp += Mathf.Floor(inventory.slotScrips[i].BItems[0].itemMp * (inventory.slotScrips[i].BItems[0].itemadditionpower*0.01f*(inventory.slotScrips[i].BItems[0].itemPhase-1)));
            }

        }
        
            Maxmp = HeroArcherMaxMP + AddMaxMp + Mathf.Ceil((HeroArcherMaxMP + AddMaxMp) * (addmpup * 0.01f)) ;
    }
    /// <summary>
    /// Same pattern as Maxmpsum for HP, taking only the first treasure with a positive HP
    /// percentage. Example: base 100, equipment 50 and a 10% treasure give 150 + Ceil(15) = 165.
    /// </summary>
    void Maxhpsum()
    {
        AddMaxHp = 0;
        
        float addhp = 0;

        for(int i = 0; i < 16; i++)
        {
             if(treasureslotscripts[i].Treasures[0].TreasureHpUp > 0)
            {
                addhp += treasureslotscripts[i].Treasures[0].TreasureHpUp;
                break;
            }
        }

        
        for(int i = 0; i < 60; i++)
        {
            if(inventory.slotScrips[i].BItems[0].itemType != Item.ItemType.Potion)
            {
               
                AddMaxHp += inventory.slotScrips[i].BItems[0].itemHp;  

            AddMaxHp += Mathf.Floor(inventory.slotScrips[i].BItems[0].itemHp * (inventory.slotScrips[i].BItems[0].itemadditionpower*0.01f*(inventory.slotScrips[i].BItems[0].itemPhase-1)));
            }

        }
        
            MaxHp = HeroArcherMaxHP + AddMaxHp + Mathf.Ceil((HeroArcherMaxHP + AddMaxHp) * (addhp * 0.01f));


    }

    /// <summary>
    /// Unlike the HP and MP sums, this adds all 60 slots, potion slots included. The treasure
    /// percentage applies to gear plus the two skill terms but not to HeroArcherAttackPower.
    /// Example: gear 50, skill terms 10 and 5, base 2 and a 10% treasure give 50 + 2 + 15 +
    /// Ceil(6.5) = 74.
    /// </summary>
    void Maxattackpowersum()
    {   
        MaxAttackpower = 0;
        
        for(int i = 0; i < 60; i++)
        {
            
            MaxAttackpower += inventory.slotScrips[i].BItems[0].itemAttackPower;
            
            MaxAttackpower += Mathf.Floor(inventory.slotScrips[i].BItems[0].itemAttackPower*(inventory.slotScrips[i].BItems[0].itemadditionpower*0.01f*(inventory.slotScrips[i].BItems[0].itemPhase-1)));
        }   

        float addattackup = 0;
        for(int i = 0; i < 16; i++)
        {
           if(treasureslotscripts[i].Treasures[0].TreasureAttackUp != 0)
            {
                addattackup = treasureInventory.treasureSlotScripts[i].Treasures[0].TreasureAttackUp;
                break;
            }                
        }



            MaxAttackpower += HeroArcherAttackPower + (skillslotsscripts[6].attackPower + skillslotsscripts[0].weaponpower) + Mathf.Ceil((MaxAttackpower + skillslotsscripts[6].attackPower + skillslotsscripts[0].weaponpower) * (addattackup * 0.01f));
            // Runs after MaxAttackpower holds its final value.
            skillslotsscripts[1].Lightningstate ();

 
    }
    

    /// <summary>
    /// The single entry point for derived stats, computing fatal chance, HP, MP, attack and tap
    /// damage in that order. Callers follow it with StateRenewal and the HP and MP prints so the
    /// labels and bars match.
    /// </summary>
    public void AddState()
    {
        Maxfatalpro = 0;

        MaxTapdamage = 0;

        for(int i = 0; i < 60; i++)
        {
           if(inventory.slotScrips[i].BItems[0].itemFatalProbability != 0)
            {
            Maxfatalpro += inventory.slotScrips[i].BItems[0].itemFatalProbability;
            // The fatal phase bonus uses a much smaller factor than the other stats. Example:
            // fatal 100, itemadditionpower 10 and phase 3 give Floor(100 x 10 x 0.000559 x 2) =
            // Floor(1.118) = 1 extra.
            Maxfatalpro += Mathf.Floor(inventory.slotScrips[i].BItems[0].itemFatalProbability*(inventory.slotScrips[i].BItems[0].itemadditionpower*(5.59f*0.01f)*0.01f*(inventory.slotScrips[i].BItems[0].itemPhase-1)));            
            }                
        }

        Maxfatalpro += HeroArcherFatalProbability;

        Maxhpsum();
        Maxmpsum();
        Maxattackpowersum();

        // Tap damage starts from the base Tapdamage plus two skill bonuses, then adds gear and its
        // phase bonus, and finally applies the first positive treasure percentage to the whole
        // sum. Example: 5 + 3 + 2 + 10 from gear = 20, and a 10% treasure makes 20 + Ceil(2) = 22.
        MaxTapdamage = Tapdamage +skillslotsscripts[5].Tapdamage + skillslotsscripts[6].addTapPower ;

        for(int i = 0; i < 60; i++)
        {            
            MaxTapdamage += inventory.slotScrips[i].BItems[0].itemtapPower;
            
            MaxTapdamage += Mathf.Floor(inventory.slotScrips[i].BItems[0].itemtapPower*(inventory.slotScrips[i].BItems[0].itemadditionpower*0.01f*(inventory.slotScrips[i].BItems[0].itemPhase-1)));
        }


        float addtaptup = 0;
        for(int i = 0; i < 16; i++)
        {
           if(treasureslotscripts[i].Treasures[0].TreasureTapDamage > 0)
            {
                addtaptup = treasureslotscripts[i].Treasures[0].TreasureTapDamage;
                break;
            }                
        }       

            MaxTapdamage += Mathf.Ceil(MaxTapdamage * (addtaptup * 0.01f));

    }

    void HeroarcherOn()
    {
        heroAlive = true;
    }

    /// <summary>
    /// Raises the level by one and shows the first idle level-up effect at the hero; its sound
    /// plays only when both effects and sound are on. The milestones at levels 3, 10, 20 and 40 run
    /// before AddState, so the recomputed stats include them, and the gold cap rises by 100.
    /// </summary>
    public void HALevel()
    {
        HeroArcherLevel++;

        for(int i = 0; i < 5; i++)
        {
            if(LevelUpEffect[i].activeSelf == false)
            {
                if(EffectOnOff == 0)
                {
                    LevelUpEffect[i].SetActive(true);
                    if(SoundOnOff == 0)
                    {
                        LevelUpEffect[i].audio.Play();
                    }                
                }

                // Because of the break after the first idle slot, at most one effect starts per
                // level. With effects off, slot 0 is only repositioned.
                LevelUpEffect[i].transform.position = HeroArcher.transform.position;

                break;
            }
        }
        // The manual mark appears only once, because tutolbool is saved to tutolbool.xml and stays
        // set on later runs.
        if(HeroArcherLevel==3 && tutolbool==false)
        {
            NewManualMark.SetActive(true);
            tutolbool = true;
            tutoSave();            
        }

        if(HeroArcherLevel==40)
        {
            skillslotsscripts[4].HPUpstate();
        }
                //20 Tapdamageupdate;
        if(HeroArcherLevel==20)
        {
            skillslotsscripts[5].Tapdamagestate();
        }      //10 Powerupdate;     
        if(HeroArcherLevel==10)
        {
            skillslotsscripts[6].PowerUpstate();
        }
        MaxHaveGoldsum();
        AddState();
        StateRenewal();
        HpInfoPrint();
        MpInfoPrint(); 

        LabelHeroLevel.text = HeroArcherLevel.ToString();
    }
    [NonSerialized]
    public float HeroArcherCurrentHP; 
    [NonSerialized]
    public float HeroArcherCurrentMP;


    /// <summary>
    /// Clamps current HP to MaxHp and updates the HP label and bar. The #,# format prints nothing
    /// for zero, so a dead hero's HP is written as a literal 0. The bar value is the HP ratio, for
    /// example 150 / 200 = 0.75.
    /// </summary>
    public void HpInfoPrint()
    {
      
        if(HeroArcherCurrentHP > MaxHp)
        {
            HeroArcherCurrentHP = MaxHp;
        }

        if(HeroArcherCurrentHP <= 0)
        {
            HPLabel.text = "0" + " / " + MaxHp.ToString("#,#");        
        }
        else
        {
            HPLabel.text = HeroArcherCurrentHP.ToString("#,#") + " / " + MaxHp.ToString("#,#");
        }

        // Dividing and then multiplying by 0.0001 leaves the ratio unchanged apart from float
        // rounding.
        float gage = HeroArcherCurrentHP / MaxHp / 0.0001f * 0.0001f;
        
        Gage[1].value = gage;
    }

    /// <summary>
    /// Uses grouped digits only when the base HeroArcherMaxMP is above 999 and plain ToString
    /// otherwise, then sets the MP bar to current over Maxmp.
    /// </summary>
    public void MpInfoPrint()
    {

      if(HeroArcherMaxMP > 999)
      {
          MPLabel.text = HeroArcherCurrentMP.ToString("#,#") + " / " + Maxmp.ToString("#,#");
      }else
      {
          MPLabel.text = HeroArcherCurrentMP.ToString() + " / " + Maxmp.ToString();
         
      }
         
         float gage = HeroArcherCurrentMP / Maxmp / 0.0001f * 0.0001f;
         Gage[2].value = gage;
    }
    [NonSerialized]
    public double HaveGoldMax;
    [NonSerialized]
    public double HaveGold;
    [NonSerialized]
    public double HaveGem;
    [NonSerialized]
    public double HaveHalidom;
    [NonSerialized]
    public int AddGold;

    /// <summary>
    /// Clamps gold to HaveGoldMax and gems and halidom to 999,999,999,999,999, checks one gold
    /// milestone and refreshes the three currency labels. Values above 999 get thousands
    /// separators; smaller ones use plain ToString, so 0 still shows.
    /// </summary>
    public void GoldGemInfoPrint()
    {   
        if(HaveGold > HaveGoldMax)
        {
            HaveGold = HaveGoldMax;
        }
        if(HaveGem > 999999999999999)
        {
            HaveGem = 999999999999999;
        }           
        if(HaveHalidom > 999999999999999)
        {
            HaveHalidom = 999999999999999;
        }

            // Only the first unreached milestone is tested per call, and MainUpdate calls this
            // about once a second. Example: with goldcount 200000 and no flags set, the first
            // three calls grant tiers 1 to 3 and the fourth waits for 300000. Once goldcount
            // passes 1,500,000 no milestone is tested.
            if(goldcount < 1500001)
            {

                if(achievementBool_1 == false)
                {            
                    if(goldcount>=10000)
                    {
                        GPGsMag.Achievement_1();

                    achievementBool_1 = true;
                    }          

                }else if(achievementBool_2 == false)
                {            
                    if(goldcount>=50000)
                    {
                        GPGsMag.Achievement_2();

                        achievementBool_2 = true;

                    }

                }else if(achievementBool_3 == false)
                {            
                    if(goldcount>=150000)
                    {
                        GPGsMag.Achievement_3();
                        achievementBool_3 = true;
                    }

                }else if(achievementBool_4 == false)
                {            
                    if(goldcount>=300000)
                    {
                        GPGsMag.Achievement_4();
                        achievementBool_4 = true;

                    }

                }else if(achievementBool_5 == false)
                {            
                    if(goldcount>=500000)
                    {
                        GPGsMag.Achievement_5();
                        achievementBool_5 = true;

                    }

                }else if(achievementBool_6 == false)
                {            
                    if(goldcount>=800000)
                    {
                        GPGsMag.Achievement_6();
                        achievementBool_6 = true;

                    }

                }else if(achievementBool_7 == false)
                {            
                    if(goldcount>=1500000)
                    {
                        GPGsMag.Achievement_7();
                        achievementBool_7 = true;

                    }

                }
            }


        if(HaveGold > 999)
        {
            GoldLabel.text = HaveGold.ToString("#,#");  
        }else
        {
            GoldLabel.text = HaveGold.ToString();
            
        }

        if(HaveGem > 999)
        {
            GemLabel.text = HaveGem.ToString("#,#");            
        }else
        {
            GemLabel.text = HaveGem.ToString();
            
        }

        if(HaveHalidom > 999)
        {
            HalidomLabel.text = HaveHalidom.ToString("#,#");            
        }else
        {
            HalidomLabel.text = HaveHalidom.ToString();
        }
    }
    
    /// <summary>
    /// Accumulators for HPMPAutomaticRecovery and MainUpdate. Each resets to 0 when its tick fires,
    /// so any time past the threshold is dropped.
    /// </summary>
    float HPRecoveryTime;
    float MPRecoveryTime;
    float goldtime;
    bool ShowGameExitPopUp;

    
    /// <summary>
    /// Runs every frame from Start but does nothing while heroAlive is false. HP regenerates only
    /// while skill slot 4 has hpRecvBool set; MP regenerates whenever it is below Maxmp.
    /// </summary>
    IEnumerator HPMPAutomaticRecovery()
    {
        while(true) {
            if(heroAlive==true)
            {
                if(skillslotsscripts[4].hpRecvBool == true)
                {
                    HPRecoveryTime += Time.deltaTime;

                    // Each tick past 3 s adds HpRecvPower and plays the first idle heal effect and
                    // its sound, each under its own option check. It shows the floating +value
                    // label when effects are on, then clamps and redraws HP. The timer keeps
                    // running at full HP.
                    if(HPRecoveryTime > HPRecoveryDelay)
                {                
                        HeroArcherCurrentHP += skillslotsscripts[4].HpRecvPower;

                    for(int i = 0; i < 2; i++)
                    {
                        if(Healeffect[i].activeSelf == false)
                        {
                            if(EffectOnOff == 0)
                            {
                                Healeffect[i].SetActive(true);
                            }
                            if(SoundOnOff == 0)
                            {
                                Healeffect[i].audio.clip = HealSound;
                                Healeffect[i].audio.Play();
                            }
                            break;
                        }
                    }

                    if(EffectOnOff == 0)
                    {
                        HPMPHealling(HeroheallingLabel, LabelHeroheallingLabel, skillslotsscripts[4].HpRecvPower);
                    }
                    if(HeroArcherCurrentHP > MaxHp)
                    {
                        HeroArcherCurrentHP = MaxHp;
                    }
                    HpInfoPrint();
                    HPRecoveryTime =0;
                    }

                    
                }

                if(HeroArcherCurrentMP < Maxmp)
                {

                    // The bonus is the first nonzero treasure MP recovery value. It is looked up
                    // again on every frame while MP is below Maxmp, so treasure changes apply at
                    // once.
                    float mprecovpower = 0;
                        for(int i = 0; i < 16; i++)
                        {
                            if(treasureInventory.treasureSlotScripts[i].Treasures[0].TreasureMpRecoveryPowerUp != 0)
                            {
                                mprecovpower = treasureInventory.treasureSlotScripts[i].Treasures[0].TreasureMpRecoveryPowerUp;
                                break;
                            }
                        }


                    MPRecoveryTime += Time.deltaTime;
                
                    // There is at most one tick per 0.2 s, about five a second. With the base of 1
                    // and a bonus of 2, MP rises by 3 per tick, roughly 15 a second.
                    if(MPRecoveryTime > MPRecoveryDelay)
                    {
                        HeroArcherCurrentMP += HeroarcherMPAutomaticRecoveryPower + (mprecovpower);
                        if(HeroArcherCurrentMP > Maxmp)
                        {
                            HeroArcherCurrentMP = Maxmp;
                        }
                        MpInfoPrint();
                        MPRecoveryTime =0;
                    }
                }
            }
        yield return null;
        }

    }


//Hp Healing
    Vector3 heroLabelPosition()
    {
        // Converts the hero's world position to screen space with the main camera, then back into
        // the UI camera's world space. It sets z to 0 and raises the point by 0.2 so the label
        // sits above the hero.
        Vector3 screenpos = Camera.main.WorldToScreenPoint(HeroArcher.transform.position);
        Vector3 newposition = UICamera.mainCamera.ScreenToWorldPoint(screenpos);
        newposition.z = 0;    
        newposition.y += 0.2f;
        
        return newposition;
    }
        
    /// <summary>
    /// Shows a floating label such as +3 above the hero for the given value.
    /// </summary>
    void HPMPHealling(GameObject go, UILabel label, float value)
    {
        go.SetActive(true);
        go.transform.position = heroLabelPosition();
        label.text = "+" + value.ToString();
    }

    public GameObject MentText;
    public GameObject MentText2;
    
    /// <summary>
    /// Shows a message in MentText. If it is already visible, it is switched off and on again so
    /// anything that reacts to being enabled starts over for the new text. The sound plays only
    /// when SoundOnOff is 0.
    /// </summary>
    public void TextMentOpen(string ment)
    {
        if(MentText.active == true)
        {
            MentText.SetActive(false);
            MentText.SetActive(true);   
            if(SoundOnOff == 0)
            {
                MentText.audio.Play();
            }         
            MentText.GetComponent<UILabel>().text = ment;
                           
        }else
        {
            MentText.SetActive(true);
            if(SoundOnOff == 0)
            {
                MentText.audio.Play();
            }            
            MentText.GetComponent<UILabel>().text = ment;
                           
        }
                
    }
    /// <summary>
    /// Behaves the same as TextMentOpen, for MentText2.
    /// </summary>
    public void TextMent2Open(string ment)
    {
        if(MentText2.active == true)
        {
            MentText2.SetActive(false);
            MentText2.SetActive(true);
            if(SoundOnOff == 0)
            {
                MentText2.audio.Play();
            }            
            MentText2.GetComponent<UILabel>().text = ment;
                
        }else
        {
            MentText2.SetActive(true);
            if(SoundOnOff == 0)
            {
                MentText2.audio.Play();
            }            
            MentText2.GetComponent<UILabel>().text = ment;
                
        }
                
    }

    /// <summary>
    /// Derived totals written by AddState and its helpers and read by the labels, bars and clamps.
    /// Maxfatalpro uses the same hundredths-of-a-percent scale as the base fatal value.
    /// </summary>
    [NonSerialized]
    public float MaxAttackpower;
    [NonSerialized]
    public float AddMaxHp;
    [NonSerialized]
    public float AddMaxMp;
    public float MaxTapdamage;
    public float Maxmp;
    public float MaxHp;
    public float Maxfatalpro;
    

    /// <summary>
    /// The fatal label adds skill slot 3's fatalUppower before dividing by 100, so 500 + 250 shows
    /// 7.5%.
    /// </summary>
    public void StateRenewal()
    {
        mainUIStateLabel[0].text = MaxAttackpower.ToString();
        mainUIStateLabel[1].text = MaxTapdamage.ToString();        
        mainUIStateLabel[2].text = ((Maxfatalpro+skillslotsscripts[3].fatalUppower)/100).ToString()+"%";        
    }


    /// <summary>
    /// Runs every frame from MainUpdate and unlocks skill slots by level: only slot 0 below 3, then
    /// slot 1 at 3, 2 at 5, 6 at 15, 5 at 25, 3 at 40, 4 at 60 and 7 at 100. Each band below 100
    /// shows one nextSkillinfo entry, in band order 0, 1, 5, 4, 2, 3 and 6, and from 100 none is
    /// shown. Level 30, for example, has slots 0, 1, 2, 5 and 6 active and shows nextSkillinfo[2].
    /// </summary>
    void skillslotOnOff()
    {        
      
        if(HeroArcherLevel < 3)
        {
            skillslots[0].SetActive(true);
            skillslots[1].SetActive(false);
            skillslots[2].SetActive(false);
            skillslots[3].SetActive(false);
            skillslots[4].SetActive(false);
            skillslots[5].SetActive(false);
            skillslots[6].SetActive(false);
            skillslots[7].SetActive(false);

            nextSkillinfo[0].SetActive(true);
            nextSkillinfo[1].SetActive(false);
            nextSkillinfo[2].SetActive(false);
            nextSkillinfo[3].SetActive(false);
            nextSkillinfo[4].SetActive(false);
            nextSkillinfo[5].SetActive(false);
            nextSkillinfo[6].SetActive(false);


        }else if(HeroArcherLevel < 5)
        {
            skillslots[0].SetActive(true);
            skillslots[1].SetActive(true);
            skillslots[2].SetActive(false);
            skillslots[3].SetActive(false);
            skillslots[4].SetActive(false);
            skillslots[5].SetActive(false);
            skillslots[6].SetActive(false);
            skillslots[7].SetActive(false);

            nextSkillinfo[0].SetActive(false);
            nextSkillinfo[1].SetActive(true);
            nextSkillinfo[2].SetActive(false);
            nextSkillinfo[3].SetActive(false);
            nextSkillinfo[4].SetActive(false);
            nextSkillinfo[5].SetActive(false);
            nextSkillinfo[6].SetActive(false);


        }else if(HeroArcherLevel < 15)
        {
            skillslots[0].SetActive(true);
            skillslots[1].SetActive(true);
            skillslots[2].SetActive(true);
            skillslots[3].SetActive(false);
            skillslots[4].SetActive(false);
            skillslots[5].SetActive(false);
            skillslots[6].SetActive(false);
            skillslots[7].SetActive(false);

            nextSkillinfo[0].SetActive(false);
            nextSkillinfo[1].SetActive(false);
            nextSkillinfo[2].SetActive(false);
            nextSkillinfo[3].SetActive(false);
            nextSkillinfo[4].SetActive(false);
            nextSkillinfo[5].SetActive(true);
            nextSkillinfo[6].SetActive(false);


        }else if(HeroArcherLevel < 25)
        {
            skillslots[0].SetActive(true);
            skillslots[1].SetActive(true);
            skillslots[2].SetActive(true);
            skillslots[6].SetActive(true);
            skillslots[4].SetActive(false);
            skillslots[5].SetActive(false);
            skillslots[3].SetActive(false);
            skillslots[7].SetActive(false);

            nextSkillinfo[0].SetActive(false);
            nextSkillinfo[1].SetActive(false);
            nextSkillinfo[2].SetActive(false);
            nextSkillinfo[6].SetActive(false);
            nextSkillinfo[4].SetActive(true);
            nextSkillinfo[5].SetActive(false);
            nextSkillinfo[3].SetActive(false);
        }
        else if(HeroArcherLevel < 40)
        {
            skillslots[0].SetActive(true);
            skillslots[1].SetActive(true);
            skillslots[2].SetActive(true);
            skillslots[6].SetActive(true);
            skillslots[5].SetActive(true);
            skillslots[4].SetActive(false);
            skillslots[3].SetActive(false);
            skillslots[7].SetActive(false);

            nextSkillinfo[0].SetActive(false);
            nextSkillinfo[1].SetActive(false);
            nextSkillinfo[2].SetActive(true);
            nextSkillinfo[3].SetActive(false);
            nextSkillinfo[5].SetActive(false);
            nextSkillinfo[4].SetActive(false);
            nextSkillinfo[6].SetActive(false);

        }
        else if(HeroArcherLevel < 60)
        {
            skillslots[0].SetActive(true);
            skillslots[1].SetActive(true);
            skillslots[2].SetActive(true);
            skillslots[6].SetActive(true);
            skillslots[5].SetActive(true);
            skillslots[3].SetActive(true);            
            skillslots[4].SetActive(false);
            skillslots[7].SetActive(false);
            
            nextSkillinfo[0].SetActive(false);
            nextSkillinfo[1].SetActive(false);
            nextSkillinfo[2].SetActive(false);
            nextSkillinfo[5].SetActive(false);
            nextSkillinfo[4].SetActive(false);
            nextSkillinfo[3].SetActive(true);
            nextSkillinfo[6].SetActive(false);
        }
        else if(HeroArcherLevel < 100)
        {
            skillslots[0].SetActive(true);
            skillslots[1].SetActive(true);
            skillslots[2].SetActive(true);
            skillslots[6].SetActive(true);
            skillslots[5].SetActive(true);
            skillslots[3].SetActive(true);
            skillslots[4].SetActive(true);
            skillslots[7].SetActive(false);
            
            nextSkillinfo[0].SetActive(false);
            nextSkillinfo[1].SetActive(false);
            nextSkillinfo[2].SetActive(false);
            nextSkillinfo[3].SetActive(false);
            nextSkillinfo[4].SetActive(false);
            nextSkillinfo[5].SetActive(false);
            nextSkillinfo[6].SetActive(true);
        }
        else 
        {
            skillslots[0].SetActive(true);
            skillslots[1].SetActive(true);
            skillslots[2].SetActive(true);
            skillslots[3].SetActive(true);
            skillslots[4].SetActive(true);
            skillslots[5].SetActive(true);
            skillslots[6].SetActive(true);
            skillslots[7].SetActive(true);

            for(int i = 0; i < 7; i++)
            {
                nextSkillinfo[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Counts the daily treasure cooldown down by frame time and shows it as hh:mm:ss. Once it
    /// reaches 0, the label shows the language manager's ready text and the button appears.
    /// Example: 3725 s gives 1 hour, 62.08 % 60 = 2 minutes and 5 seconds, shown as 01:02:05.
    /// </summary>
    void treasureDayGetTimeChecked()
    {
        if(treasureDayGetCoolTime > 0)
        {

            treasureDayGetCoolTime -= Time.deltaTime;
        
            //남은 시간을 시,분,초 단위로 변환   

            float currHour = treasureDayGetCoolTime/3600%3600;
            float currMin = treasureDayGetCoolTime / 60 % 60;
            float currSec = treasureDayGetCoolTime % 60;

            string sTime = string.Format("{0:D2}:{1:D2}:{2:D2}",(int)currHour, (int)currMin, (int)currSec);
            treasureDayGetTime.text = sTime;

        }else
        {
            treasureDayGetTime.text = languageclass.Treasurescanbeobtained;
        }
            if(treasureDayGetCoolTime <= 0)
            {
                treasureDayGetBtn.SetActive(true);
            }else
            {
                treasureDayGetBtn.SetActive(false);
            }
    }

    /// <summary>
    /// Per-frame loop started by detailInfoOff. It syncs the potion tooltip, unlocks skill slots,
    /// ticks the treasure cooldown and play time, and lights the store mark. It also handles the
    /// Android back key, pays passive treasure gold once a second, updates the rebirth button and
    /// preview, and switches the tap attack area.
    /// </summary>
    IEnumerator MainUpdate()
    {
        while(true) {

            // The flag is true while any of the three potion slots reports tooltipbool.
            if(potionslot[0].tooltipbool == true || potionslot[1].tooltipbool == true || potionslot[2].tooltipbool == true)
            {
                Posiontooltipbool = true;
            }else
            {
                Posiontooltipbool = false;
            }


            // This loop only hides the tooltip; it never shows it.
            if(Posiontooltipbool == false)
            {
                Posiontooltip.SetActive(false);
            }

            Debug.Log(itemDropprov);
 
            skillslotOnOff();
            treasureDayGetTimeChecked();

            PlayTime += Time.deltaTime;
            goldtime += Time.deltaTime;

            // The store mark lights when any of the first 12 achievements below level 21 has
            // reached its target count. The loop stops at the first match.
            int achievementcheck = 0;
            for(int i = 0; i < 12; i++)
            {
                if(achievementclass.achievements[i].AchievementLevel < 21)
                {
                    if(achievementclass.achievements[i].AchievementValue <= achievementclass.achievementCount[i])
                    {        
                        achievementcheck = 1;
                        break;
                    }
                }
            }

            if(achievementcheck == 1)
            {
                StoreMenuMark.SetActive(true);
            }else
            {   
                StoreMenuMark.SetActive(false);
            }
//Android Back
            
            if(Application.platform == RuntimePlatform.Android)
            {
                // activeSelf is read each frame so a popup closed by its own buttons counts as
                // closed. On Android the back key arrives as KeyCode.Escape and toggles the exit
                // popup.
                ShowGameExitPopUp = GameExitPopUp.activeSelf;
                if (Input.GetKeyDown(KeyCode.Escape) && ShowGameExitPopUp == false)
                {           
                    ShowGameExitPopUp = true;
                    GameExitPopUp.SetActive(true);
                } else if (ShowGameExitPopUp == true && Input.GetKeyDown(KeyCode.Escape))
                {
                    ShowGameExitPopUp = false;
                    GameExitPopUp.SetActive(false);           
                }
            }
            
            
            // About once a second HaveGold rises by the first nonzero treasure gold value, and
            // GoldGemInfoPrint then clamps it and checks milestones. The milestone check therefore
            // runs even with no treasure.
            if(goldtime>=1)
            {
                float addgold = 0;
                for(int i = 0; i < 16; i++)
                {
                    if(treasureslotscripts[i].Treasures[0].TreasureAddGold != 0)
                    {
                        addgold = treasureslotscripts[i].Treasures[0].TreasureAddGold;
                        break;
                    }
                }
                goldtime = 0;
                 
                HaveGold += addgold;
                GoldGemInfoPrint();
            }

            // The rebirth button shows from level 140. The preview adds the monster-level term
            // above level 120, as RebrithStart's payout does.
            if(HeroArcherLevel >= 140)
            {
                BtnRebirth.SetActive(true);

                if(HeroArcherLevel > 120)
                {
                // Example: level 150, monsterLevel 50, FindChildrenCnt 3 and ClearNum 4 give a
                // level part of 15 + Round(130 x 50 x 0.002) = 28, plus 8 for exploring and 3 for
                // children, 39 in all.
                RewardRebirth.text = (Mathf.Floor(HeroArcherLevel * 0.1f) + Mathf.Round((HeroArcherLevel- 20f)* monsterLevel * 0.002f) + (FindChildrenCnt + (ClearNum*2))).ToString();
                RewardRebirthLevel.text = (Mathf.Floor(HeroArcherLevel * 0.1f) + Mathf.Round((HeroArcherLevel- 20f)* monsterLevel * 0.002f)).ToString();
                RewardRebirthExplore.text = ((ClearNum*2)).ToString();
                RewardRebirthFindChildren.text = FindChildrenCnt.ToString();
                }else
                {
                RewardRebirth.text = (Mathf.Floor(HeroArcherLevel * 0.1f) + (FindChildrenCnt + (ClearNum*2))).ToString();
                RewardRebirthLevel.text = (Mathf.Floor(HeroArcherLevel * 0.1f)).ToString();
                RewardRebirthExplore.text = ((ClearNum*2)).ToString();
                RewardRebirthFindChildren.text = FindChildrenCnt.ToString();
                }
            }else
            {
                BtnRebirth.SetActive(false);
            }
            
            // The tap attack area is active only during a boss or mini boss fight, while skill
            // slot 7's duration runs, or while the monster manager's treasurehunter flag is set.
            if(bossbattle == true || Skillinventory.skillSlot[7].SkillDurationTimebool == true || minibossBattle == true || monsteronclass.treasurehunter == true)
            {
                tapAttackArea.SetActive(true);
            }else
            {
                tapAttackArea.SetActive(false);
            }

        yield return null;
        }
    
    }


    public void gameStart()
    {
        StartCoroutine(GameReStart());
    }

    /// <summary>
    /// Hides the game over popup, switches to ment3 and fades the title in. The first TweenAlpha
    /// sets alpha 0 at once and the second raises it to 1 over 0.5 s, then the restart runs.
    /// </summary>
    public void gameover()
    {           
        gameoverpopup.SetActive(false);
        ment2.SetActive(false);
        ment3.SetActive(true);
        BGTitle.SetActive(true);
        TweenAlpha.Begin (BGTitle,0f,0);
        TweenAlpha.Begin (BGTitle,0.5f,1);
        gameStart(); 
    }
    /// <summary>
    /// Restarts the current map after a defeat, keeping level, map, clears and currencies. Boss
    /// flags and monsterCount are reset, stats are recomputed and the active monster set is hidden,
    /// and after 1 s the hero counts as alive again. One second later the monster manager runs and
    /// the map title replaces the title screen; monsters appear 2 s after that.
    /// </summary>
    IEnumerator GameReStart()
    {                           
        bossbattle = false;
        minibossBattle = false;
        monsterCount = 1;
        AddState();                                                                              
        StateRenewal();
        // HpInfoPrint only clamps current HP to the new maximum; it does not refill it here.
        HpInfoPrint();
        MpInfoPrint();

        monsteronclass.norMonsterSet[monsteronclass.activemonsterSet].SetActive(false);   
        heroarcherClass.AttackTimebool = false;
        yield return new WaitForSeconds(1.0f);
        heroAlive = true;
        
        yield return new WaitForSeconds(1.0f);
        monsteronclass.working();
        BGTitle.SetActive(false);
        ment1.SetActive(false);
        ment2.SetActive(true);
        ment3.SetActive(false);
        if(languageNum == 0)
        {
            SceneNameSprite[sceneNumber-1].SetActive(true);
        }else
        {
            SceneNameSprite_e[sceneNumber-1].SetActive(true);
        }
        yield return new WaitForSeconds(2.0f);
        monsteronclass.MonSetOn();
    }
    public void HeroRebrith()
    {
        StartCoroutine(RebrithStart());
    }

    /// <summary>
    /// Computes the halidom reward from the current level, monster level, children found and clears
    /// before any of them is reset. It then returns hero, map, monsters and skills to their
    /// starting values, reloads scene 1 and shows the reward over the halidom icons. Gold is
    /// zeroed, but gems and halidom are left as they are.
    /// </summary>
    IEnumerator RebrithStart()
    {
        achievementclass.achievementCount[9]++;
        if(HeroArcherLevel > 120)
        {
            Halidomcnt = Mathf.Floor(HeroArcherLevel * 0.1f) + Mathf.Round((HeroArcherLevel- 20f)* monsterLevel * 0.002f) + (FindChildrenCnt + (ClearNum*2));
        }else
        {
            // At level 120 or below the monster term is left out. Level 100 with 2 children and 3
            // clears gives 10 + 2 + 6 = 18.
            Halidomcnt = Mathf.Floor(HeroArcherLevel * 0.1f) + (FindChildrenCnt + (ClearNum*2));
        }

        heroarcherClass.AttackTimebool = false;
        sceneNumber = 1;
        bossbattle = false;
        minibossBattle = false;
        monsterLevel = 1;
        monsterCount = 1;
        FindChildrenCnt = 0;        
        // The popup stays up for one second before it is hidden. The reward was computed above, so
        // resetting ClearNum after the pause does not change it.
        yield return new WaitForSeconds(1.0f);        
        RebirthPopUp.SetActive(false);        
        ClearNum = 0;        
        AddGold = 0;
        AddMonsterHp = 4;
        AddMiniBossMonsterHp = 100;
        AddBossMonsterHp = 200;
        AddMonpower = 0;
        sceneNumber = 1;
        AddAttackPower = 0;
        monsterLevel = 1;
        monsterCount = 1;
        leaderbordbosscount = 0;
        leaderbordfindchildrencount = 0;

        // Skill level-up prices go back to their starting values, and the HP recovery and tap
        // skills lose their bonus values.
        skillslotsscripts[0].skillLevelUpPrice = 6;
        skillslotsscripts[0].AddlevelUpPrice = 4;
        
        skillslotsscripts[1].skillLevelUpPrice = 30;
        skillslotsscripts[1].AddlevelUpPrice = 10;
        
        skillslotsscripts[2].skillLevelUpPrice = 40;
        skillslotsscripts[2].AddlevelUpPrice = 10;
        
        skillslotsscripts[3].skillLevelUpPrice = 400;
        skillslotsscripts[3].AddlevelUpPrice = 30;


        skillslotsscripts[4].skillLevelUpPrice = 800;
        skillslotsscripts[4].AddlevelUpPrice = 30;
        skillslotsscripts[4].HpRecvPower = 0;
        
        skillslotsscripts[5].skillLevelUpPrice = 200;
        skillslotsscripts[5].AddlevelUpPrice = 30;
        skillslotsscripts[5].Tapdamage = 0;


        skillslotsscripts[6].skillLevelUpPrice = 100;
        skillslotsscripts[6].AddlevelUpPrice = 30;
        
        skillslotsscripts[7].skillLevelUpPrice = 2000;
        skillslotsscripts[7].AddlevelUpPrice = 500;
        
        
        // Each skill returns to level 1 and refreshes through stateset before its duration and
        // cooldown timers are cleared.
        for(int i = 0; i < 8; i++)
        {
            skillslotsscripts[i].skills[0].skillLevel = 1;
            skillslotsscripts[i].stateset ();
            skillslotsscripts[i].SkillDurationTime = 0;
            skillslotsscripts[i].skillcooltime = 0;
        }
        
        for(int i = 0; i < 5; i++)
        {
            bufficonscripts[i].life = 0;
        }
        // Only potion slot 0's duration and cooldown are cleared.
        potionslot[0].PotionDurationTime = 0;    
        potionslot[0].CoolTime = 0;    
        // Level 1 and 0 gold bring the gold cap back to 15100. Stats are then recomputed, and HP
        // and MP are refilled to the new maxima.
        HeroArcherLevel = 1;
        HaveGold = 0;
        MaxHaveGoldsum();
        AddState();
        StateRenewal();
        HeroArcherCurrentHP =  MaxHp;    
        HeroArcherCurrentMP =  Maxmp;    
        HpInfoPrint();    
        MpInfoPrint();  

        GoldGemInfoPrint();   
        monsteronclass.norMonsterSet[monsteronclass.activemonsterSet].SetActive(false);
        
        // Loads scene 1 directly; sceneNumber was set to 1 above to match. Two seconds later
        // monsters are built, the hero is marked alive and the map name is redrawn; after one more
        // second the manager runs. The halidom icons fly 0.5 s after that, and monsters appear 2 s
        // later still.
        Application.LoadLevel(1);
        heroarcherClass.AttackTimebool = false;
         
        yield return new WaitForSeconds(2.0f);
        monsteronclass.MonMake();

        HeroarcherOn();
        MapNamePrint();
        yield return new WaitForSeconds(1.0f);
        monsteronclass.working();
        BGTitle.SetActive(false);
        ment4.SetActive(false);
        ment2.SetActive(true);


        if(languageNum == 0)
        {
            SceneNameSprite[sceneNumber-1].SetActive(true);
        }else
        {
            SceneNameSprite_e[sceneNumber-1].SetActive(true);
        }
        yield return new WaitForSeconds(0.5f);
        halidomiconOnStart(Halidomcnt);
        LabelHeroLevel.text = HeroArcherLevel.ToString();

        yield return new WaitForSeconds(2.0f);      

        monsteronclass.MonSetOn();
    }

    public void MonRewardGemOnStart(int cnt)
    {
        StartCoroutine(MonRewardGemOn(cnt));
    }
    /// <summary>
    /// Lights the first cnt gem icons with one gem each; cnt must not exceed the 30-icon pool.
    /// </summary>
    IEnumerator MonRewardGemOn(int cnt)
    {
        for(int i = 0; i < cnt; i++)
        {
            AddGemReward[i].SetActive(true);
            AddGemReward[i].GetComponent<RewardIconMovement>().reward = 1;
               
            yield return new WaitForSeconds(0.001f);

        }
    }
    /// <summary>
    /// Rebirth reward computed at the start of RebrithStart and shown several seconds later, after
    /// the scene reload.
    /// </summary>
    float Halidomcnt;

    /// <summary>
    /// Public wrappers that start the icon coroutines below, so other scripts can trigger them with
    /// a single call.
    /// </summary>
    public void goldiconOnStart(float cnt)
    {
        StartCoroutine(GoldIconOn(cnt));
    }
    public void gemiconOnStart(float cnt)
    {
        StartCoroutine(GemIconOn(cnt));
    }
    public void hearticonOnStart(float cnt)
    {
        StartCoroutine(HeartIconOn(cnt));
    }
    public void manaiconOnStart(float cnt)
    {
        StartCoroutine(ManaIconOn(cnt));
    }
    public void halidomiconOnStart(float cnt)
    {
        StartCoroutine(HalidomIconOn(cnt));
    }
    /// <summary>
    /// Shared positions in the gold, gem, heart and mana icon pools. Each coroutine resets its own
    /// counter to 0 when it finishes.
    /// </summary>
    int goldcnt;
    int gemcnt;
    int Heartcnt;
    int Manacnt;

    /// <summary>
    /// Lights icons from goldcnt up to index 9 and gives each the whole cnt as its reward value
    /// rather than a share. Starting from 0 it lights 10 icons, with two yields between icons.
    /// </summary>
    IEnumerator GoldIconOn(float cnt)
    {

        while(true)
        {

            AddGoldReward[goldcnt].SetActive(true);
            AddGoldReward[goldcnt].GetComponent<RewardIconMovement>().reward = cnt;
            goldcnt++;
            if(goldcnt == 10)
            {
                goldcnt = 0;
                break;
            }
                yield return new WaitForSeconds(0.001f);

           yield return null;
        }
    }


    /// <summary>
    /// Works like GoldIconOn but stops after the fifth gem icon.
    /// </summary>
    IEnumerator GemIconOn(float cnt)
    {
          while(true)
        {
            AddGemReward[gemcnt].SetActive(true);
            AddGemReward[gemcnt].GetComponent<RewardIconMovement>().reward = cnt;
            gemcnt++;
            if(gemcnt == 5)
            {
                gemcnt = 0;
                break;
            }
            yield return new WaitForSeconds(0.001f);
            yield return null;

        }
    }
    /// <summary>
    /// The same pattern for heart icons, ten per run.
    /// </summary>
    IEnumerator HeartIconOn(float cnt)
    {
          while(true)
        {
            AddHeartReward[Heartcnt].SetActive(true);
            AddHeartReward[Heartcnt].GetComponent<RewardIconMovement>().reward = cnt;
            Heartcnt++;
            if(Heartcnt == 10)
            {
                Heartcnt = 0;
                break;
            }
                yield return new WaitForSeconds(0.001f);

           yield return null;
        }
    }
    /// <summary>
    /// The same pattern for mana icons, ten per run.
    /// </summary>
    IEnumerator ManaIconOn(float cnt)
    {
          while(true)
        {
            AddManaReward[Manacnt].SetActive(true);
            AddManaReward[Manacnt].GetComponent<RewardIconMovement>().reward = cnt;
            Manacnt++;
            if(Manacnt == 10)
            {
                Manacnt = 0;
                break;
            }
            yield return new WaitForSeconds(0.001f);

           yield return null;
        }
    }


    /// <summary>
    /// After 0.5 s, a count of 30 or less lights one icon per unit with a reward of 1 each, for
    /// example 12 icons for cnt 12. Larger counts fill all 30 icons in steps of 5: cnt 47 gives
    /// remain 2 and baseReward 9, so icons 0 and 1 carry 10 and icons 2 to 29 carry 9.
    /// </summary>
    IEnumerator HeroDieGemIconOn(float cnt)
    {
        yield return new WaitForSeconds(0.5f);
        if(cnt > 30)
        {
        float remain = cnt % 5;
        float undivided = cnt-remain;

        float baseReward = 0;

        // The loop counts how many times 5 fits into cnt - remain, which equals (cnt - remain) /
        // 5.
        for(int i = 0; i < cnt; i++)
        { 
            undivided -= 5;
            baseReward++;
            if(undivided == 0)
            {
                break;
            }
        }
        for(int i = 0; i < remain; i++)
        {
            AddGemReward[i].SetActive(true);
            AddGemReward[i].GetComponent<RewardIconMovement>().reward = baseReward+1;
            yield return new WaitForSeconds(0.001f);
        }
        
        for(int i = (int)remain; i < 30; i++)
        {
            AddGemReward[i].SetActive(true);
            AddGemReward[i].GetComponent<RewardIconMovement>().reward = baseReward;
            yield return new WaitForSeconds(0.001f);
        }
        }else
        {
            for(int i = 0; i < 30; i++)
            {
                AddGemReward[i].SetActive(true);
                AddGemReward[i].GetComponent<RewardIconMovement>().reward = 1;
                cnt--;
                if(cnt == 0)
                {
                    break;
                }
                yield return new WaitForSeconds(0.001f);
        
            }
        }
    }

        /// <summary>
        /// Public entry that runs RewardIconOn as a coroutine. The caller picks the icon pool and
        /// how many of its icons may be used.
        /// </summary>
        public void RewardIconOnStart(float cnt,int limit,GameObject[] obj)
        {
            StartCoroutine(RewardIconOn(cnt,limit,obj));
        }
        /// <summary>
        /// Spreads a total reward of cnt over at most limit icons from obj. Icons that are already
        /// active are skipped, but the loop still waits for each one. Example: cnt 65 with limit 30
        /// gives remain 5 and baseReward 2, so the first 5 icons carry 3 each and the other 25
        /// carry 2 each, for 15 + 50 = 65 in all.
        /// </summary>
        IEnumerator RewardIconOn(float cnt,int limit,GameObject[] obj)
        {        
            if(cnt > limit)
            {
                float remain = cnt % limit;
                float undivided = cnt-remain;
        
                float baseReward = 0;
        
                // Counts how many times limit fits into cnt - remain, which gives baseReward =
                // (cnt - remain) / limit without a division.
                for(int i = 0; i < cnt; i++)
                { 
                    undivided -= limit;
                    baseReward++;
                    if(undivided == 0)
                    {
                        break;
                    }
                }
                for(int i = 0; i < remain; i++)
                {
                    // An icon still active from an earlier reward is skipped, and its share is not
                    // moved to another icon.
                    if(obj[i].activeSelf == false)
                    {    
                        obj[i].SetActive(true);
                        obj[i].GetComponent<RewardIconMovement>().reward = baseReward+1;
                    }
                      yield return new WaitForSeconds(0.001f);
                }
                
                for(int i = (int)remain; i < limit; i++)
                {
                    if(obj[i].activeSelf == false)
                    {    
                        obj[i].SetActive(true);
                        obj[i].GetComponent<RewardIconMovement>().reward = baseReward;
                    }
                         yield return new WaitForSeconds(0.001f);
                }
                
            }else
            {
                // When cnt is at most limit, each idle icon carries 1 until cnt icons have lit,
                // and active icons are skipped without using up the count. The rating reward
                // passes 13 and 30, so 13 halidom icons light.
                for(int i = 0; i < limit; i++)
                {
                    if(obj[i].activeSelf == false)
                    {    
                        obj[i].SetActive(true);
                        obj[i].GetComponent<RewardIconMovement>().reward = 1;
                        cnt--;
                        if(cnt == 0)
                        {
                            break;
                        }
                    }
                        yield return new WaitForSeconds(0.001f);                 }
            }
        }

        /// <summary>
        /// Same split as RewardIconOn with a fixed width of 16 halidom icons, after a half-second
        /// delay. Example: cnt 40 gives remain 8 and baseReward 2, so 8 icons carry 3 and 8 carry
        /// 2, which is 40.
        /// </summary>
        IEnumerator HalidomIconOn(float cnt)
        {
          yield return new WaitForSeconds(0.5f);
           // Counts of 16 or less light one icon per unit, each carrying 1.
           if(cnt > 16)
            {
                float remain = cnt % 16;
                float undivided = cnt-remain;
        
                float baseReward = 0;
        
                for(int i = 0; i < cnt; i++)
                { 
                    undivided -= 16;
                    baseReward++;
                    if(undivided == 0)
                    {
                        break;
                    }
                }
                for(int i = 0; i < remain; i++)
                {
                    AddHalidomReward[i].SetActive(true);
                    AddHalidomReward[i].GetComponent<RewardIconMovement>().reward = baseReward+1;
                    yield return new WaitForSeconds(0.001f);
                }
                
                for(int i = (int)remain; i < 16; i++)
                {
                    AddHalidomReward[i].SetActive(true);
                    AddHalidomReward[i].GetComponent<RewardIconMovement>().reward = baseReward;
                    yield return new WaitForSeconds(0.001f);
                }

            }else
            {

                for(int i = 0; i < cnt; i++)
                {
                    AddHalidomReward[i].SetActive(true);
                    AddHalidomReward[i].GetComponent<RewardIconMovement>().reward = 1;
                    yield return new WaitForSeconds(0.001f);
                }
        
            }
        }

    /// <summary>
    /// Handles the rating prompt. It stores assessbool as true so the button does not return on
    /// later runs, hides the prompt, shows 13 halidom through RewardIconOn and opens a store page
    /// with Application.OpenURL.
    /// </summary>
    public void assess()
    {
        assessbool = true;
        assessBoolSave();
        assessObj.SetActive(false);
        assessbtn.SetActive(false);
        RewardIconOnStart(13,30,AddHalidomReward);

        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID&pcampaignid=GPG_shareGame");

    }
    public void assesspopupOn()
    {
        assessObj.SetActive(true);
    }

    public void assesspopupOff()
    {
        assessObj.SetActive(false);
    }

    
    /// <summary>
    /// Closes the popup, sets Time.timeScale back to 1, records treasure_1_Bug_Reward and shows
    /// treasureRewardvalue halidom over the icons. A value of 0 shows no icons.
    /// </summary>
    public void BugRaward()
    {
        BugRawardPupUp.SetActive(false);
        Time.timeScale = 1;
        treasure_1_Bug_Reward = 1;
        halidomiconOnStart(treasureRewardvalue);
    }
    
    [NonSerialized]
    public float treasureRewardvalue;
    

    /// <summary>
    /// The sound and effect toggles change only the flags and the music volume; they reach
    /// PlayerPrefs on the next DataSave.
    /// </summary>
    public void soundOn()
    {
        SoundOnOff = 0;
        BGMManager.audio.volume = 0.5f;
    }
    public void soundOff()
    {
        SoundOnOff = 1;

        BGMManager.audio.volume = 0;
    }

    public void EffectOn()
    {
        EffectOnOff = 0;
    }
    public void EffectOff()
    {
        EffectOnOff = 1;
    }

    /// <summary>
    /// The popup is activated before PopUPOn is called on its OptionManager.
    /// </summary>
    public void OptionPupOpOn()
    {
        OptionPopUp.SetActive(true);
        optionclass.PopUPOn();
    }


    /// <summary>
    /// Reads assessbool from assessbool.xml under persistentDataPath. With XmlResolver set to null,
    /// no external entities or DTDs are fetched while loading. The file must exist, which is why
    /// Start checks assessnum first.
    /// </summary>
    void assessBoolLoad()
    {

        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
           doc.Load(Application.persistentDataPath+"/assessbool.xml");

        XmlElement element_Records = doc["Records"];

        // Each Record overwrites the flag, so the last one wins; assessBoolSave writes only one.
        foreach (XmlElement element in element_Records.ChildNodes)
        {
            assessbool  = bool.Parse(element.GetAttribute("assessbool"));
        }

    }

    /// <summary>
    /// Sets assessnum to 1 in PlayerPrefs, then rewrites assessbool.xml with a single Record
    /// holding the current assessbool.
    /// </summary>
    public void assessBoolSave()
    {

        assessnum = 1;

        PlayerPrefs.SetInt("assessnum",assessnum);
        XmlDocument doc = new XmlDocument();
//XmlDocument 에 있는 CreateElement를 이용한 Records라는 이름의 XmlElement 객체 생성
        XmlElement element_Records = doc.CreateElement("Records");
        doc.AppendChild(element_Records);

        XmlElement element = doc.CreateElement("Record");
        element.SetAttribute("assessbool",assessbool.ToString());
            
        element_Records.AppendChild(element);

        doc.Save(Application.persistentDataPath+"/assessbool.xml");


    }


    /// <summary>
    /// Works like assessBoolLoad for tutolbool.xml; Start calls it only when tutonum is 1.
    /// </summary>
    void tutoLoad()
    {

        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
           doc.Load(Application.persistentDataPath+"/tutolbool.xml");

        XmlElement element_Records = doc["Records"];

        foreach (XmlElement element in element_Records.ChildNodes)
        {
            tutolbool  = bool.Parse(element.GetAttribute("tutolbool"));
        }

    }

    /// <summary>
    /// Works like assessBoolSave: it sets tutonum in PlayerPrefs, then rewrites tutolbool.xml with
    /// one Record.
    /// </summary>
    void tutoSave()
    {

        tutonum = 1;

        PlayerPrefs.SetInt("tutonum",tutonum);
        XmlDocument doc = new XmlDocument();
//XmlDocument 에 있는 CreateElement를 이용한 Records라는 이름의 XmlElement 객체 생성
        XmlElement element_Records = doc.CreateElement("Records");
        doc.AppendChild(element_Records);

        XmlElement element = doc.CreateElement("Record");
        element.SetAttribute("tutolbool",tutolbool.ToString());
            
        element_Records.AppendChild(element);

        doc.Save(Application.persistentDataPath+"/tutolbool.xml");


    }




    /// <summary>
    /// Float fields are read with float.Parse, so fractional or exponent-form values load back; the
    /// int fields and the floored PlayTime and cooldown are read with int.Parse.
    /// </summary>
    void DataLoad()
    {

        // Every attribute read below must be present, because GetAttribute returns an empty string
        // for a missing one and Parse throws on it. The names must match those DataSave writes,
        // and values are parsed with the current culture, as DataSave formats them.
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
           doc.Load(Application.persistentDataPath+"/HeroData.xml");

        XmlElement element_Records = doc["Records"];

        // Each Record overwrites the fields, so the last one wins; DataSave writes only one.
        foreach (XmlElement element in element_Records.ChildNodes)
        {
//Level 데이터 로딩
            
            HeroArcherLevel  = float.Parse(element.GetAttribute("HeroArcherLevel"));
            HeroArcherCurrentHP = float.Parse(element.GetAttribute("HeroArcherCurrentHP"));
            HeroArcherCurrentMP = float.Parse(element.GetAttribute("HeroArcherCurrentMP"));
            HeroArcherFatalProbability = float.Parse(element.GetAttribute("HeroArcherFatalProbability"));
            HeroArcherAttackSpeed = float.Parse(element.GetAttribute("HeroArcherAttackSpeed"));

            monsterLevel = float.Parse(element.GetAttribute("MonsterLevel"));            
            monsterCount = int.Parse(element.GetAttribute("MonsterCount"));
            ClearNum = int.Parse(element.GetAttribute("ClearNum"));
            PlayTime = int.Parse(element.GetAttribute("PlayTime"));

            FindChildrenCnt = int.Parse(element.GetAttribute("FindChildrenCnt"));
            // The restored sceneNumber decides which scene Start loads and which map name and
            // title are shown.
            sceneNumber = int.Parse(element.GetAttribute("sceneNumber"));
            
            AddGold = int.Parse(element.GetAttribute("AddGold"));            
            AddMonpower = float.Parse(element.GetAttribute("AddMonpower"));
            AddMonsterHp = float.Parse(element.GetAttribute("AddMonsterHp"));
            AddMiniBossMonsterHp = float.Parse(element.GetAttribute("AddMiniBossMonsterHp"));
            AddBossMonsterHp = float.Parse(element.GetAttribute("AddBossMonsterHp"));
            AddAttackPower = float.Parse(element.GetAttribute("AddAttackPower"));
            AddHp = float.Parse(element.GetAttribute("AddHp"));
            treasureDayGetCoolTime = int.Parse(element.GetAttribute("treasureDayGetCoolTime"));

            achievementBool_1  = bool.Parse(element.GetAttribute("achievementBool_1"));
            achievementBool_2  = bool.Parse(element.GetAttribute("achievementBool_2"));
            achievementBool_3  = bool.Parse(element.GetAttribute("achievementBool_3"));
            achievementBool_4  = bool.Parse(element.GetAttribute("achievementBool_4"));
            achievementBool_5  = bool.Parse(element.GetAttribute("achievementBool_5"));
            achievementBool_6  = bool.Parse(element.GetAttribute("achievementBool_6"));
            achievementBool_7  = bool.Parse(element.GetAttribute("achievementBool_7"));
            achievementBool_8  = bool.Parse(element.GetAttribute("achievementBool_8"));
            achievementBool_9  = bool.Parse(element.GetAttribute("achievementBool_9"));
            achievementBool_10  = bool.Parse(element.GetAttribute("achievementBool_10"));
            achievementBool_11  = bool.Parse(element.GetAttribute("achievementBool_11"));
            achievementBool_12  = bool.Parse(element.GetAttribute("achievementBool_12"));
            achievementBool_13  = bool.Parse(element.GetAttribute("achievementBool_13"));
            achievementBool_14  = bool.Parse(element.GetAttribute("achievementBool_14"));


        }

    }



    /// <summary>
    /// Saves progress in two places. Options, currencies, counters, the supplies timer, the
    /// language and the save time go to PlayerPrefs, while hero and map progress go to
    /// HeroData.xml. Setting gameplaynumber to 1 makes the next Start take the resume branch.
    /// </summary>
    public void DataSave()
    {
        gameplaynumber = 1;

        PlayerPrefs.SetInt("EffectOnOff",EffectOnOff);
        PlayerPrefs.SetInt("SoundOnOff",SoundOnOff);

        PlayerPrefs.SetInt("PLAYNUMBER",gameplaynumber);
        // The doubles are cast to int here, so fractional amounts are dropped.
        PlayerPrefs.SetInt("HaveGold",(int)HaveGold);
        PlayerPrefs.SetInt("HaveGem",(int)HaveGem);
        PlayerPrefs.SetInt("HaveHalidom",(int)HaveHalidom);
        PlayerPrefs.SetInt("goldcount",(int)goldcount);
        PlayerPrefs.SetInt("childrencount",childrencount);
        PlayerPrefs.SetInt("leaderbordbosscount",leaderbordbosscount);
        PlayerPrefs.SetInt("leaderbordfindchildrencount",leaderbordfindchildrencount);
        PlayerPrefs.SetInt("SuppliesTime",(int)Mathf.Floor(Suppliesclass.SuppliesTime));
        PlayerPrefs.SetInt("languageNum",languageNum);

        // Current local time. The next Start subtracts it from the clock to credit the time spent
        // away.
        PlayerPrefs.SetString("SaveLastTime",DateTime.Now.ToString());
                
        XmlDocument doc = new XmlDocument();
//XmlDocument 에 있는 CreateElement를 이용한 Records라는 이름의 XmlElement 객체 생성
        XmlElement element_Records = doc.CreateElement("Records");
        doc.AppendChild(element_Records);

        XmlElement element = doc.CreateElement("Record");

        element.SetAttribute("HeroArcherLevel",HeroArcherLevel.ToString());
        element.SetAttribute("HeroArcherCurrentHP",HeroArcherCurrentHP.ToString());
        element.SetAttribute("HeroArcherCurrentMP",HeroArcherCurrentMP.ToString());
        element.SetAttribute("HeroArcherFatalProbability",HeroArcherFatalProbability.ToString());
        element.SetAttribute("HeroArcherAttackSpeed",HeroArcherAttackSpeed.ToString());

        element.SetAttribute("MonsterLevel",monsterLevel.ToString());
        element.SetAttribute("MonsterCount",monsterCount.ToString());
        element.SetAttribute("ClearNum",ClearNum.ToString());
        // PlayTime and the treasure cooldown are floored so DataLoad can read them back with
        // int.Parse.
        element.SetAttribute("PlayTime",Mathf.Floor(PlayTime).ToString());
        element.SetAttribute("FindChildrenCnt",FindChildrenCnt.ToString());
        
        element.SetAttribute("AddGold",AddGold.ToString());
        element.SetAttribute("sceneNumber",sceneNumber.ToString());
        element.SetAttribute("AddMonpower",AddMonpower.ToString());
        element.SetAttribute("AddMonsterHp",AddMonsterHp.ToString());
        element.SetAttribute("AddMiniBossMonsterHp",AddMiniBossMonsterHp.ToString());
        element.SetAttribute("AddBossMonsterHp",AddBossMonsterHp.ToString());
        element.SetAttribute("AddAttackPower",AddAttackPower.ToString());
        element.SetAttribute("AddHp",AddHp.ToString());

        element.SetAttribute("treasureDayGetCoolTime",Mathf.Floor(treasureDayGetCoolTime).ToString());

        element.SetAttribute("achievementBool_1",achievementBool_1.ToString());
        element.SetAttribute("achievementBool_2",achievementBool_2.ToString());
        element.SetAttribute("achievementBool_3",achievementBool_3.ToString());
        element.SetAttribute("achievementBool_4",achievementBool_4.ToString());
        element.SetAttribute("achievementBool_5",achievementBool_5.ToString());
        element.SetAttribute("achievementBool_6",achievementBool_6.ToString());
        element.SetAttribute("achievementBool_7",achievementBool_7.ToString());
        element.SetAttribute("achievementBool_8",achievementBool_8.ToString());
        element.SetAttribute("achievementBool_9",achievementBool_9.ToString());
        element.SetAttribute("achievementBool_10",achievementBool_10.ToString());
        element.SetAttribute("achievementBool_11",achievementBool_11.ToString());
        element.SetAttribute("achievementBool_12",achievementBool_12.ToString());
        element.SetAttribute("achievementBool_13",achievementBool_13.ToString());
        element.SetAttribute("achievementBool_14",achievementBool_14.ToString());
        
        element_Records.AppendChild(element);

        // Overwrites any previous file with this single Record.
        doc.Save(Application.persistentDataPath+"/HeroData.xml");



    }

}
