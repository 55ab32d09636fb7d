// Scene 0, the bootstrap scene, built in code: every object the scripts in src/ look up by name,
// tag, child index or inspector field (see ../shared/SCENE.md). Art is blank placeholders.
//
// Roots, all kept by GameManager.Start's DontDestroyOnLoad: GameManager (with the other managers
// and main_camera under it), MonsterManager, SkillInventory, TreasureManager, Effect, ItemDataBase
// and UI Root (UI camera, HUD, popups, the DetailInfo window, the bottom menu). The UI sits at
// x = 1000 with NGUI's 1/360 scale (local units are pixels), away from the world that
// main_camera sees, so a tap ray never meets a UI collider; its world y is 0, so the slot bands
// of Inventory and AchievementManager (-0.8..0.8) hold the slots laid out there. The bow
// (ArrowOn) is part of the Hero_Archer prefab (Prefabs.cs), since it must wake after the hero.
using UnityEngine;

public static class Bootstrap
{
	// LanguageManager.label[67]: filled where each label is made.
	static UILabel[] lang;

	// ---------------------------------------------------------------- helpers
	static GameObject Make(string name, Transform parent, float x = 0, float y = 0, bool active = true)
	{
		return Prefabs.Obj(name, parent, new Vector3(x, y, 0), active);
	}

	static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	internal static AudioClip Clip(string name) { AudioClip c = new AudioClip(); c.name = name; return c; }

	internal static AudioSource Audio(GameObject go, string clip = null)
	{
		AudioSource a = Add<AudioSource>(go);
		a.clip = Clip(clip ?? go.name);
		return a;
	}

	static UILabel Label(string name, Transform parent, string text = "", float x = 0, float y = 0, int langIndex = -1)
	{
		UILabel l = Add<UILabel>(Make(name, parent, x, y));
		l.text = text;
		if (langIndex >= 0) lang[langIndex] = l;
		return l;
	}

	static UISprite Sprite(string name, Transform parent, string sprite = null, float x = 0, float y = 0, bool active = true)
	{
		UISprite s = Add<UISprite>(Make(name, parent, x, y, active));
		s.spriteName = sprite ?? name;
		return s;
	}

	static UIProgressBar Bar(string name, Transform parent, float x = 0, float y = 0, float value = 1)
	{
		UIProgressBar b = Add<UIProgressBar>(Make(name, parent, x, y));
		b.value = value;
		return b;
	}

	static BoxCollider Box(GameObject go, float w = 100, float h = 60)
	{
		BoxCollider c = Add<BoxCollider>(go);
		c.size = new Vector3(w, h, 1);
		return c;
	}

	// A tappable object: sprite, collider, sound, and (when target is given) a UIButton calling
	// target.method as NGUI's onClick does. langIndex/text put a caption at child 0.
	static GameObject Button(string name, Transform parent, MonoBehaviour target, string method,
		float x = 0, float y = 0, string text = null, int langIndex = -1)
	{
		GameObject go = Make(name, parent, x, y);
		Add<UISprite>(go).spriteName = name;
		Box(go);
		Audio(go, "button");
		if (target != null) Add<UIButton>(go).onClick.Add(new EventDelegate(target, method));
		if (text != null || langIndex >= 0) Label("Label", go.transform, text ?? "", 0, 0, langIndex);
		return go;
	}

	// A popup: a root sprite (so TweenAlpha has a widget) holding its contents.
	static GameObject Popup(string name, Transform parent, bool active = false)
	{
		GameObject go = Make(name, parent, 0, 0, active);
		Add<UISprite>(go).spriteName = "PopUp_BG";
		return go;
	}

	// A banner (map name, clear, rescue, thief): MapName shows it for a while, then hides it.
	static GameObject Banner(string name, Transform parent, string text)
	{
		GameObject go = Make(name, parent, 0, 120, false);
		Add<UISprite>(go).spriteName = name;
		Add<MapName>(go);
		Label("Text", go.transform, text);
		return go;
	}

	static readonly string[] mapKo = { "초원", "숲", "늪지", "동굴", "사막", "오아시스", "협곡", "고성",
		"설원", "빙하", "화산", "용암지대", "폐허", "묘지", "마왕성", "용의 둥지" };
	static readonly string[] mapEn = { "Meadow", "Forest", "Swamp", "Cave", "Desert", "Oasis", "Canyon", "Old Castle",
		"Snowfield", "Glacier", "Volcano", "Lava Field", "Ruins", "Graveyard", "Demon Castle", "Dragon Nest" };

	// ---------------------------------------------------------------- the scene
	public static void Build()
	{
		lang = new UILabel[67];

		// ===== GameManager root (tag GameManager): the managers live under it, so they are kept
		// across map loads with it.
		GameObject gmObj = Make("GameManager", null);
		gmObj.tag = "GameManager";
		GameManager gm = Add<GameManager>(gmObj);
		Audio(gmObj, "GoldGet");
		Transform gmT = gmObj.transform;
		gm.gamemanager = gmObj;
		gm.HealSound = Clip("Heal");
		gm.LevelUpSound = Clip("LevelUp");
		for (int i = 0; i < 16; i++) { gm.mapname[i] = mapKo[i]; gm.mapnameEnglish[i] = mapEn[i]; }

		LanguageManager lm = Add<LanguageManager>(Make("LanguageManager", gmT));
		lm.label = lang;

		GameObject achObj = Make("AchievementManager", gmT);
		AchievementManager ach = Add<AchievementManager>(achObj);
		Audio(achObj, "AchievementReward");

		GameObject bgm = Make("BGMManager", gmT);
		Audio(bgm, "BGM").loop = true;
		gm.BGMManager = bgm;

		GPGSManager gpgs = Add<GPGSManager>(Make("GPGSManager", gmT));
		gpgs.gameclass = gm;
		gm.GPGsMag = gpgs;

		DayRewardManager dayReward = Add<DayRewardManager>(Make("DayRewardManager", gmT));
		GameVersionChecked version = Add<GameVersionChecked>(Make("GameVersionChecked", gmT));
		Add<FPSDisplay>(Make("FPSDisplay", gmT));

		GameObject limitObj = Make("Limit", gmT);
		LimitScript limit = Add<LimitScript>(limitObj);
		Audio(limitObj, "TapAttack");
		limit.GoldGetSound = Clip("GoldGet");
		limit.attackSound = Clip("TapAttack");

		// The world camera (Camera.main): CameraRay picks monsters by tap, CameraShake shakes it.
		GameObject camObj = Make("main_camera", gmT);
		camObj.tag = "MainCamera";
		camObj.transform.localPosition = new Vector3(0, 2, -20);
		Add<Camera>(camObj).orthographicSize = 6;
		Add<CameraRay>(camObj);
		Add<CameraShake>(camObj);

		// ===== other kept roots
		Make("ItemDataBase", null);
		gm.effect = Make("Effect", null);

		GameObject monObj = Make("MonsterManager", null);
		monObj.tag = "MonsterManager";
		MonsterOn mon = Add<MonsterOn>(monObj);
		Audio(monObj, "Critical");
		mon.criticalsound = Clip("Critical");
		mon.StageStartSound = Clip("StageStart");
		mon.BossBattleSound = Clip("BossBattle");
		mon.BonusGameSound = Clip("BonusGame");
		mon.BGMManager = bgm;
		mon.GPGsMag = gpgs;

		GameObject treasureManager = Make("TreasureManager", null);
		gm.TreasureManager = treasureManager;
		TreasureInventory treasureInv = BuildTreasureManager(treasureManager);
		dayReward.treasureInventory = treasureInv;

		// ===== UI root, with its camera and the panel the pooled labels and effects go into
		GameObject uiroot = Make("UI Root", null);
		uiroot.transform.localPosition = new Vector3(1000, 0, 0);
		uiroot.transform.localScale = new Vector3(1 / 360f, 1 / 360f, 1 / 360f);
		gm.uiroot = uiroot;
		Transform ui = uiroot.transform;
		GameObject uiCamObj = Make("Camera", ui, 0, 0);
		uiCamObj.transform.localPosition = new Vector3(0, 0, -700);
		Add<Camera>(uiCamObj).orthographicSize = 1;
		Add<UICamera>(uiCamObj);

		GameObject panel = Make("Panel", ui);
		gm.panel = panel;
		Transform hud = Make("HUD", ui).transform;

		// --- top menu: currencies, fly-icon parents and the tagged targets they fly to
		Transform top = Make("TopMenu", hud, 0, 320).transform;
		// The fly-icons' parents share the targets' frame: RewardIconMovement flies an icon to its
		// target's localPosition.
		gm.TopManuGoldIcon = Make("GoldIcons", top);
		gm.TopManuGemIcon = Make("GemIcons", top);
		gm.TopManuHalidomIcon = Make("HalidomIcons", top);
		string[] targets = { "Gold", "Gem", "Halidom" };
		float[] tx = { -400, -150, 100 };
		for (int i = 0; i < 3; i++)
		{
			GameObject t = Sprite(targets[i], top, "Icon_" + targets[i], tx[i], 0).gameObject;
			t.tag = targets[i];
			Audio(t, targets[i] + "Get");
		}
		gm.GoldLabel = Label("GoldLabel", top, "0", -330, 0);
		gm.GemLabel = Label("GemLabel", top, "0", -80, 0);
		gm.HalidomLabel = Label("HalidomLabel", top, "0", 170, 0);

		// --- hero status: level, HP, MP, exp, and the Heart/Mana targets
		Transform status = Make("HeroStatus", hud, -520, 250).transform;
		Label("LevelTitle", status, "Lv", 0, 0);
		gm.LabelHeroLevel = Label("LabelHeroLevel", status, "1", 30, 0);
		Bar("HP_Gage", status, 0, -30);
		gm.HPLabel = Label("HPLabel", status, "", 0, -30);
		Bar("MP_Gage", status, 0, -60);
		gm.MPLabel = Label("MPLabel", status, "", 0, -60);
		Bar("Exp_Gage", status, 0, -90, 0);
		foreach (string tg in new[] { "Heart", "Mana" })
		{
			GameObject t = Sprite(tg, status, "Icon_" + tg, -60, tg == "Heart" ? -30 : -60).gameObject;
			t.tag = tg;
			Audio(t, tg + "Get");
		}
		Transform stateT = Make("MainState", status, 0, -130).transform;
		string[] stateKo = { "공격력", "손가락 힘", "치명타" };
		for (int i = 0; i < 3; i++)
		{
			Label("StateName" + i, stateT, stateKo[i], 0, -25 * i, i);
			gm.mainUIStateLabel[i] = Label("StateValue" + i, stateT, "0", 120, -25 * i);
		}

		// --- map, wave, play time, messages, title balloons
		gm.Maplabel = Label("Maplabel", hud, "", 0, 270);
		mon.WaveLabel = Label("WaveLabel", hud, "", 0, 240);
		Bar("BG_MonsterCountGage", hud, 0, 220, 0);
		GameObject playTime = Make("PlayTime", hud, 450, 270);
		gm.playtimeLabel = Add<UILabel>(playTime);
		Add<PlayTimePrint>(playTime);
		foreach (string n in new[] { "MentText", "MentText2" })
		{
			GameObject m = Make(n, hud, 0, n == "MentText" ? 60 : 20, false);
			Add<UILabel>(m);
			Audio(m, "Ment");
			Add<InventoryFullLabel>(m);
			if (n == "MentText") gm.MentText = m; else gm.MentText2 = m;
		}
		foreach (string n in new[] { "HeroMentWindow", "BossMonsterMentWindow" })
		{
			GameObject m = Make(n, hud, n == "HeroMentWindow" ? -300 : 300, 100);
			Add<UILabel>(m);
			Add<InventoryFullLabel>(m);
		}
		GameObject fever = Make("FeverModeText", hud, 0, 150);
		Add<UILabel>(fever).text = "피버 모드!";
		GameObject feverE = Make("FeverModeText_e", hud, 0, 150);
		Add<UILabel>(feverE).text = "Fever Mode!";
		limit.fevermodeText = fever;
		limit.fevermodeText_e = feverE;

		// --- monster HP bars: child 1 name, child 2 attack-time gauge
		foreach (string n in new[] { "MonsterHPBar_0", "MonsterHPBar_1", "MonsterHPBar_2", "MonsterHPBar_3", "MonsterHPBar_Boss" })
		{
			UIProgressBar b = Bar(n, panel.transform, 0, 667);
			Sprite("Bg", b.transform, "HPBar_BG");
			Label("Name", b.transform);
			Bar("AttackGage", b.transform, 0, -12, 0);
		}

		// --- grids: buffs and item pickups
		gm.BuffGrid = Add<UIGrid>(Make("BuffGrid", hud, -520, 120));
		gm.ItemGetInfo = Make("ItemGetInfo", hud, 450, 100);
		Add<UIGrid>(gm.ItemGetInfo);

		// --- potions (the same three in GameManager, SaveScript, BtnGameExit and Inventory)
		PotionSlot[] potions = BuildPotions(hud, gm);

		// --- tap attack area (shown by MainUpdate during bosses and boosters)
		GameObject tapArea = Sprite("TapAttackArea", hud, "TapArea").gameObject;
		Box(tapArea, 1280, 720);
		Add<LimitAttack>(tapArea).limitclass = limit;
		gm.tapAttackArea = tapArea;

		// --- HUD buttons
		Button("BtnOption", hud, gm, "OptionPupOpOn", 580, 320, "Option");
		GameObject saveBtn = Button("BtnSave", hud, null, null, 580, 270, "Save");
		Add<SaveScript>(saveBtn).potionslot = potions;
		GameObject rebirthBtn = Button("Btn_Rebirth", hud, null, null, 580, 220, null, 13);
		BtnRebirth rb = Add<BtnRebirth>(rebirthBtn);
		rb.parent = rebirthBtn;
		gm.BtnRebirth = rebirthBtn;
		gm.assessbtn = Button("BtnAssessOpen", hud, gm, "assesspopupOn", 580, 170, null, 21);
		// Explore/Wait: MonsterOn.workChange flips workbool; the label shows the state.
		gm.treasureState = Label("treasureState", Button("BtnWork", hud, mon, "workChange", -560, 200).transform, "탐 험");

		// --- skill bar (SkillInventory root) and the next-skill hints
		BuildSkills(hud, gm, mon);

		// --- the title screen and its four messages (ment1 opening, 2 moving, 3 revive, 4 rebirth)
		GameObject title = Make("BGTitle", ui);
		Add<UISprite>(title).spriteName = "BG_Title";
		gm.BGTitle = title;
		gm.ment1 = Make("ment1", title.transform);
		Label("Opening", gm.ment1.transform, "", 0, 100, 42);
		Label("Tip1", gm.ment1.transform, "", 0, -150, 43);
		Label("Tip2", gm.ment1.transform, "", 0, -180, 44);
		Label("Tip3", gm.ment1.transform, "", 0, -210, 45);
		Label("ClickOntheScreen", gm.ment1.transform, "", 0, -300, 46);
		gm.ment2 = Make("ment2", title.transform);
		Label("Moving", gm.ment2.transform, "", 0, 0, 41);
		gm.ment3 = Make("ment3", title.transform);
		Label("WarriorBreath", gm.ment3.transform, "", 0, 0, 40);
		gm.ment4 = Make("ment4", title.transform);
		Label("PowerfulWarriors", gm.ment4.transform, "", 0, 0, 39);

		// --- banners
		for (int i = 0; i < 16; i++)
		{
			gm.SceneNameSprite[i] = Banner("SceneName_" + (i + 1), ui, mapKo[i]);
			gm.SceneNameSprite_e[i] = Banner("SceneName_e_" + (i + 1), ui, mapEn[i]);
		}
		gm.MapClearSprite = Banner("Clear", ui, "지역 클리어!");
		gm.MapClearSprite_e = Banner("Clear", ui, "Area Clear!");
		gm.findChildrenSprite = Banner("FindChildren", ui, "아이를 구출했습니다!");
		gm.findChildrenSprite_e = Banner("FindChildren_e", ui, "Rescued a child!");
		gm.BonusGameSprite = Banner("BonusGame", ui, "보물 사냥꾼 등장!");
		gm.BonusGameSprite_e = Banner("BonusGame_e", ui, "Treasure hunter!");

		// --- popups
		Transform pop = Make("PopUps", ui).transform;
		BuildPopups(pop, gm, potions, gpgs, version, title);
		BuildOption(pop, gm, lm, gpgs);

		// --- the DetailInfo window (tag DetailInfo): manual, items, treasures, achievements.
		// Active at load so every slot runs Start; GameManager hides it at 1 s.
		GameObject detail = Popup("DetailInfo", ui, true);
		detail.tag = "DetailInfo";
		Audio(detail, "PopUp");
		GameObject[] heroInfo = new GameObject[5];
		heroInfo[0] = BuildManual(detail.transform);
		Inventory inventory = BuildInventory(ui, detail.transform, gm, potions, out heroInfo[1]);
		heroInfo[2] = BuildTreasurePanel(detail.transform, gm, treasureInv, dayReward);
		heroInfo[3] = BuildAchievements(detail.transform, ach);
		Add<BtnClose>(Button("BtnDetailClose", detail.transform, null, null, 560, 300, "X")).parent = detail;

		// --- bottom menu
		gm.ButtomManu = BuildBottomMenu(ui, gm, inventory, detail, heroInfo);

		// SaveManager: the SaveScript that map scripts call by name.
		Add<SaveScript>(Make("SaveManager", gmT)).potionslot = potions;

		// The supplies and ad managers (new classes) and anything else they need.
		BuildNewClasses(gmT, pop, hud, gm);
	}

	// A tooltip (hidden until a long press): child 2 the icon sprite, child 'line' a plain sprite,
	// the rest labels.
	static GameObject Tooltip(string name, Transform parent, int count, int line)
	{
		GameObject tip = Make(name, parent, 0, 100, false);
		Add<UISprite>(tip).spriteName = "ToolTip_BG";
		for (int i = 0; i < count; i++)
		{
			if (i == 2) Sprite("Icon", tip.transform, "Icon", -100, 60);
			else if (i == line) Sprite("Line", tip.transform, "Line", 0, 0);
			else Label("Text" + i, tip.transform, "", 0, 80 - 20 * i);
		}
		return tip;
	}

	// ---------------------------------------------------------------- potions
	static PotionSlot[] BuildPotions(Transform hud, GameManager gm)
	{
		Transform bar = Make("PotionBar", hud, 300, -250).transform;
		gm.Posiontooltip = Tooltip("PotionToolTip", hud, 12, 8);
		string[] names = { "HP_Potion", "MP_Potion", "Speed_Potion" };
		PotionSlot[] slots = new PotionSlot[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject go = Make(names[i], bar, 100 * i, 0);
			Box(go, 90, 90);
			Audio(go, "Drink");
			PotionSlot p = Add<PotionSlot>(go);
			Sprite("Icon", go.transform, "Icon_Potion");
			Bar("CoolGage", go.transform, 0, 0, 0);
			p.cooltimelabel = Label("CoolTime", go.transform, "", 0, -50);
			p.cooltimelabelobj = p.cooltimelabel.gameObject;
			p.potionslotnumber = i + 1;
			p.index = i;
			p.tooltip = gm.Posiontooltip;
			p.parent = bar.gameObject;
			p.drinkingSound = Clip("Drink");
			slots[i] = gm.potionslot[i] = p;
		}
		return slots;
	}

	// ---------------------------------------------------------------- skills
	// SkillInventory's children are in unlock order (levels 1, 3, 5, 15, 25, 40, 60, 100): child i
	// holds skill childSkill[i], so skillSlot[5] is Focus (its fatalUppower) and skillSlot[7] Lucky Guy.
	static readonly int[] childSkill = { 6, 3, 0, 1, 5, 2, 4, 7 };
	// GameManager reads skillslotsscripts[k] as skill gmSkill[k] (weaponpower at 0, Lightningstate at
	// 1, fatalUppower at 3, HP regeneration at 4, Tapdamage at 5, attackPower at 6, booster at 7, and
	// the rebirth prices); skillslots[k] is the same slot, unlocked at the levels skillslotOnOff uses.
	static readonly int[] gmSkill = { 6, 3, 0, 2, 4, 5, 1, 7 };
	static readonly string[] skillName = { "Cure", "Charge", "Focus", "Thunderbolt", "HealingFactor", "Finger", "Weapon", "LuckyGuy" };
	// Starting level-up price and price step per skill (the values HeroRebrith resets them to).
	static readonly double[] skillPrice = { 40, 100, 400, 30, 800, 200, 6, 2000 };
	static readonly double[] skillStep = { 10, 30, 30, 10, 30, 30, 4, 500 };

	static void BuildSkills(Transform hud, GameManager gm, MonsterOn mon)
	{
		GameObject root = Make("SkillInventory", null);
		root.tag = "SkillInventory";
		root.transform.localPosition = new Vector3(1000, -0.6f, 0);
		root.transform.localScale = new Vector3(1 / 360f, 1 / 360f, 1 / 360f);
		gm.skillinventory = root;
		SkillInventory inv = Add<SkillInventory>(root);
		inv.skillinventory = root;
		SkillSlotScripts[] byNumber = new SkillSlotScripts[8];
		for (int c = 0; c < 8; c++)
		{
			int n = childSkill[c];
			GameObject s = Make("Skill_" + skillName[n], root.transform, -420 + 120 * c, 0);
			Add<UISprite>(s).spriteName = "SkillSlot";
			Box(s, 100, 100);
			Audio(s, "Skill");
			SkillSlotScripts sc = Add<SkillSlotScripts>(s);
			Sprite("Icon", s.transform, "Icon_Skill_" + skillName[n]);
			Label("Level", s.transform, "1", 30, -35);
			Sprite("LevelBg", s.transform, "SkillLevel_BG", 30, -35);
			Bar("CoolGage", s.transform, 0, 0, 0);
			GameObject up = Make("BtnSkillUp_" + skillName[n], s.transform, 0, 70);
			Add<UISprite>(up).spriteName = "Btn_SkillUp";
			Box(up, 100, 40);
			Label("Price", up.transform, "", 0, 0);
			BtnSkillLevelUp bl = Add<BtnSkillLevelUp>(up);
			bl.skillslotclass = sc;
			bl.gameclass = gm;
			bl.parent = s;
			sc.skillNumber = n;
			sc.skilllevelup = sc.BtnLevelUp = up;
			if (n != 5 && n != 6) sc.skillon = Sprite("SkillOn", s.transform, "SkillOn").gameObject;
			sc.cooltimelabel = Label("CoolTime", s.transform, "", 0, 0);
			sc.cooltimelabelobj = sc.cooltimelabel.gameObject;
			sc.skillLevelUpPrice = skillPrice[n];
			sc.AddlevelUpPrice = skillStep[n];
			sc.levelupSound = Clip("SkillLevelUp");
			for (int k = 0; k < sc.SkillaudioClip.Length; k++) sc.SkillaudioClip[k] = Clip("Skill" + k);
			byNumber[n] = sc;
		}
		inv.skillToolTip = Tooltip("SkillToolTip", hud, 15, 9);
		for (int k = 0; k < 8; k++)
		{
			gm.skillslotsscripts[k] = byNumber[gmSkill[k]];
			gm.skillslots[k] = byNumber[gmSkill[k]].gameObject;
		}
		// The skills whose durations stop when the hero dies: charge, focus, healing factor (and more).
		int[] monSkills = { 1, 2, 4, 7, 3 };
		for (int k = 0; k < 5; k++) mon.skillslot[k] = byNumber[monSkills[k]];

		// Next-skill hints: label 32+j (thunderbolt, cure, charge, finger, focus, healing, lucky)
		// is nextSkillinfo[hint[j]], the one skillslotOnOff shows below that skill's level.
		int[] hint = { 0, 1, 5, 4, 2, 3, 6 };
		Transform next = Make("NextSkillInfo", hud, 0, -160).transform;
		for (int j = 0; j < 7; j++)
			gm.nextSkillinfo[hint[j]] = Label("NextSkill" + j, next, "", 0, 0, 32 + j).gameObject;
	}

	// ---------------------------------------------------------------- popups
	static void BuildPopups(Transform pop, GameManager gm, PotionSlot[] potions, GPGSManager gpgs,
		GameVersionChecked version, GameObject title)
	{
		// Exit popup: the back key opens it; BtnExit saves and quits.
		GameObject exit = Popup("GameExitPopUp", pop, true);
		gm.GameExitPopUp = exit;
		Label("Ment", exit.transform, "", 0, 60, 3);
		BtnGameExit ge = Add<BtnGameExit>(Button("BtnExit", exit.transform, null, null, -100, -80, null, 4));
		ge.parent = exit;
		ge.gpgsmanager = gpgs;
		ge.potionslot = potions;
		Add<BtnClose>(Button("BtnExitCancel", exit.transform, null, null, 100, -80, "X")).parent = exit;

		gm.HeroDiePopUp = Popup("HeroDiePopUp", pop, true);

		// Game over: HeroDieManager revives after 5 s, BtnRestart (GameRestart) at once.
		GameObject over = Popup("GameOverPopUp", pop);
		gm.gameoverpopup = over;
		Label("Title", over.transform, "", 0, 100, 6);
		Label("Ment", over.transform, "", 0, 40, 5);
		Label("Recovery", over.transform, "", 0, -20, 7);
		Add<HeroDieManager>(over).gage = Bar("Gage", over.transform, 0, -60, 0);
		// The restart button also closes the popup (BtnClose), so HeroDieManager does not revive twice.
		GameObject restart = Button("BtnRestart", over.transform, null, null, 0, -120, null, 8);
		Add<GameRestart>(restart);
		Add<BtnClose>(restart).parent = over;

		// Rebirth: Btn_Rebirth (HUD) opens it, BtnRebirthOk confirms, BtnRebirthCancel closes.
		GameObject reb = Popup("Rebirth_PopUp", pop, true);
		gm.RebirthPopUp = reb;
		Transform r = reb.transform;
		Label("Title", r, "", 0, 150, 47);
		Label("Ment", r, "", 0, 110, 14);
		Label("LevelTitle", r, "", -100, 60, 15);
		gm.RewardRebirthLevel = Label("RewardRebirthLevel", r, "0", 100, 60);
		Label("ExploreTitle", r, "", -100, 30, 16);
		gm.RewardRebirthExplore = Label("RewardRebirthExplore", r, "0", 100, 30);
		Label("RescueTitle", r, "", -100, 0, 17);
		gm.RewardRebirthFindChildren = Label("RewardRebirthFindChildren", r, "0", 100, 0);
		Label("SumTitle", r, "", -100, -30, 18);
		gm.RewardRebirth = Label("RewardRebirth", r, "0", 100, -30);
		Add<BtnRebirth>(Button("BtnRebirthOk", r, null, null, -100, -100, null, 19)).parent = reb;
		GameObject cancel = Button("BtnRebirthCancel", r, null, null, 100, -100, null, 20);
		Add<BtnRebirth>(cancel).parent = cancel;

		// Rating: BtnAssessOpen (HUD) -> assesspopupOn; BtnAssess -> assess; BtnAssessCancel -> assesspopupOff.
		GameObject assess = Popup("AssessPopUp", pop, true);
		gm.assessObj = assess;
		Label("Ment", assess.transform, "", 0, 60, 22);
		Label("Reward", assess.transform, "", 0, 20, 23);
		Button("BtnAssess", assess.transform, gm, "assess", -100, -80, null, 24);
		Button("BtnAssessCancel", assess.transform, gm, "assesspopupOff", 100, -80, null, 25);

		GameObject bug = Popup("BugRewardPopUp", pop, true);
		gm.BugRawardPupUp = bug;
		gm.BugRawardLabel = Label("BugRewardLabel", bug.transform, "", 0, 40);
		Button("BtnBugReward", bug.transform, gm, "BugRaward", 0, -80, "OK");

		// New version found: the store button.
		GameObject ver = Popup("VersionCheckedPopup", pop);
		Label("Title", ver.transform, "", 0, 80, 30);
		Label("Ment", ver.transform, "", 0, 30, 31);
		Button("BtnStoreUpdate", ver.transform, version, "StoreOn", 0, -80, "Store");
		version.VersionCheckedPopup = ver;
		version.BGtitle = title;

		// Offline bonus gold: tapping it (BounsGold.OnClick) pays the gold icons.
		GameObject bonus = Popup("BonusGold", pop, true);
		Box(bonus, 400, 300);
		BounsGold bg = Add<BounsGold>(bonus);
		bg.korean = Label("Korean", bonus.transform, "오프라인 보상 골드를 받으세요!").gameObject;
		bg.english = Label("English", bonus.transform, "Take the gold earned while away!").gameObject;
		gm.bonusgoldobj = bonus;
		gm.bounsgoldclass = bg;
	}

	// ---------------------------------------------------------------- option popup
	// Active at load so OptionManager.Start runs; GameManager hides it at 2 s.
	static void BuildOption(Transform pop, GameManager gm, LanguageManager lm, GPGSManager gpgs)
	{
		GameObject opt = Popup("OptionPopUp", pop, true);
		Audio(opt, "Option");
		OptionManager om = Add<OptionManager>(opt);
		om.soundObj = opt;
		om.Onsound = Clip("PopUpOn");
		om.Offsound = Clip("PopUpOff");
		gm.OptionPopUp = opt;
		gm.optionclass = om;
		Transform o = opt.transform;
		om.SoundOnCheckIcon = Sprite("Check", Button("BtnSoundOn", o, gm, "soundOn", -100, 100, "Sound On").transform, "Check").gameObject;
		om.SoundOffCheckIcon = Sprite("Check", Button("BtnSoundOff", o, gm, "soundOff", 100, 100, "Sound Off").transform, "Check").gameObject;
		om.EffectOnCheckIcon = Sprite("Check", Button("BtnEffectOn", o, gm, "EffectOn", -100, 40, "Effect On").transform, "Check").gameObject;
		om.EffectOffCheckIcon = Sprite("Check", Button("BtnEffectOff", o, gm, "EffectOff", 100, 40, "Effect Off").transform, "Check").gameObject;
		lm.koreancheckIcon = Sprite("Check", Button("BtnLanguageKorean", o, lm, "LanguageChange_Korean", -100, -20, "한국어").transform, "Check").gameObject;
		lm.englishcheckIcon = Sprite("Check", Button("BtnLanguageEnglish", o, lm, "LanguageChange_English", 100, -20, "English").transform, "Check").gameObject;
		Button("BtnLeaderboard", o, gpgs, "showleaderboard", -100, -80, null, 65);
		Button("BtnAchievements", o, gpgs, "showachievement", 100, -80, null, 66);
		Button("BtnOptionClose", o, om, "PopUPOff", 200, 160, "X");
	}

	// ---------------------------------------------------------------- DetailInfo panels
	static GameObject BuildManual(Transform detail)
	{
		GameObject manual = Make("ManualPanel", detail);
		Label("Blank", manual.transform, "", 0, 250, 48);
		for (int i = 49; i <= 63; i++) Label("Manual" + (i - 49), manual.transform, "", 0, 220 - 30 * (i - 49), i);
		return manual;
	}

	// The Inventory (tag Inventory) stays active (monsters look it up); its 60 slots are the
	// children of ItemSlots in the Item panel, inside the band Inventory.min..max.
	static Inventory BuildInventory(Transform ui, Transform detail, GameManager gm, PotionSlot[] potions, out GameObject itemPanel)
	{
		// The pickup popup comes first so that its Start (which keeps its scale) runs before
		// Inventory.Start hides it.
		GameObject popup = Make("ItemGetPopUp", ui, 0, 150);
		Label("ItemName", popup.transform);
		Sprite("ItemIcon", popup.transform, "Icon_Item", -150, 0);
		Audio(popup, "ItemGet");
		Add<ItemGetPopUpOn>(popup);

		GameObject invObj = Make("Inventory", ui);
		invObj.tag = "Inventory";
		Inventory inv = Add<Inventory>(invObj);
		inv.itemGetSound = Clip("ItemGet");
		inv.itemgetpopUp = popup;
		inv.potionslot = potions;

		itemPanel = Make("ItemPanel", detail);
		GameObject grid = Make("ItemSlots", itemPanel.transform);
		inv.slots = grid;
		for (int i = 0; i < 60; i++)
		{
			// Named by its index: the name is the slot's save key.
			GameObject s = Make(i.ToString(), grid.transform, -500 + 200 * (i % 6), 250 - 55 * (i / 6));
			Audio(s, "ItemUp");
			SlotScripts ss = Add<SlotScripts>(s);
			ss.Getsound = Clip("ItemUp");
			Sprite("Icon", s.transform, "Icon_Item");
			Sprite("Frame", s.transform, "ItemSlot_BG");
			Label("Name", s.transform, "", 40, 15);
			for (int k = 0; k < 4; k++)
			{
				GameObject row = Make("State" + k, s.transform, 40, -5 - 12 * k);
				Label("Value", row.transform, "", 60, 0);
				Label("Add", row.transform, "", 100, 0);
				ss.state[k] = row;
				ss.statename[k] = Label("Name", row.transform, "", 0, 0);
			}
			GameObject up = Button("BtnItemUp" + i, s.transform, ss, "ItemPhaseUp", 150, 0);
			Sprite("Gem", up.transform, "Icon_Gem", -30, 0);
			ss.upgrade = Label("Upgrade", up.transform, "강화", 0, 10);
			ss.PhasepriceLabel = Label("Price", up.transform, "", 0, -10);
			inv.slotScrips[i] = ss;
		}
		return inv;
	}

	static GameObject BuildAchievements(Transform detail, AchievementManager ach)
	{
		GameObject panel = Make("AchievementPanel", detail);
		GameObject grid = Make("AchievementSlots", panel.transform);
		ach.AchievementPanel = grid;
		ach.slotPositionMin = -0.8f;
		ach.slotPositionMax = 0.8f;
		ach.Completevalue = Label("Completevalue", panel.transform, "", 0, 280);
		for (int i = 0; i < 12; i++)
		{
			// Named "0".."11": AchievementSlot parses its index from the name.
			GameObject s = Make(i.ToString(), grid.transform, 0, 250 - 45 * i);
			AchievementSlot a = Add<AchievementSlot>(s);
			Sprite("Icon", s.transform, "Icon", -300, 0);
			Label("Name", s.transform, "", -200, 0);
			Label("Rate", s.transform, "", 0, 0);
			Label("Reward", s.transform, "", 150, 0);
			Bar("Gage", s.transform, 0, -15, 0);
			Button("BtnAchievementReward" + i, s.transform, a, "RewardGet", 250, 0, "Get");
		}
		return panel;
	}

	// ---------------------------------------------------------------- bottom menu
	static GameObject BuildBottomMenu(Transform ui, GameManager gm, Inventory inv, GameObject detail, GameObject[] heroInfo)
	{
		GameObject menu = Make("ButtomMenu", ui, 0, -330);
		Audio(menu, "Back");
		string[] types = { "Manual", "Item", "Treasure", "Store", "Skill" };
		UISprite[] colors = new UISprite[5];
		ButtomBtn[] btns = new ButtomBtn[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject b = Make("Btn" + types[i], menu.transform, -400 + 200 * i, 0);
			colors[i] = Add<UISprite>(b);
			colors[i].spriteName = "Btn_" + types[i];
			Box(b, 180, 70);
			Audio(b, "PopUp");
			ButtomBtn bb = btns[i] = Add<ButtomBtn>(b);
			bb.btnType = types[i];
			bb.HeroInfo = heroInfo;
			bb.DetatilInfo = detail;
			bb.parent = menu;
			bb.btncolor = colors;
			bb.popupSound = Clip("PopUp");
			bb.BackSound = Clip("Back");
			gm.menuIcon_K[i] = Sprite("Icon_K", b.transform, "Menu_" + types[i] + "_K").gameObject;
			gm.menuIcon_E[i] = Sprite("Icon_E", b.transform, "Menu_" + types[i] + "_E", 0, 0, false).gameObject;
		}
		gm.NewManualMark = Sprite("NewMark", btns[0].transform, "NewMark", 60, 30).gameObject;
		inv.aNewMark = Sprite("NewMark", btns[1].transform, "NewMark", 60, 30).gameObject;
		inv.NewFont = Label("NewFont", btns[1].transform, "NEW", -60, 30).gameObject;
		gm.StoreMenuMark = Sprite("NewMark", btns[3].transform, "NewMark", 60, 30, false).gameObject;
		// The achievement panel's own close button.
		Button("BtnAchievementClose", heroInfo[3].transform, btns[3], "achievementOff", 560, 300, "X");
		return menu;
	}

	// ---------------------------------------------------------------- treasures
	// TreasureManager (kept root): TreasureInventory, its roulette sound; the roulette icon and the
	// get-flash are in the Treasure panel.
	static TreasureInventory BuildTreasureManager(GameObject manager)
	{
		Audio(manager, "TreasureGet");
		return Add<TreasureInventory>(manager);
	}

	// The Treasure panel: 16 slots (slot n holds treasure n: 0 icon, 1 name, 2 description, 3 state,
	// 4 the upgrade button with its price at child 0), the draw button, the daily draw and its timer.
	static GameObject BuildTreasurePanel(Transform detail, GameManager gm, TreasureInventory inv, DayRewardManager day)
	{
		GameObject panel = Make("TreasurePanel", detail);
		Transform p = panel.transform;
		GameObject grid = Make("TreasureSlots", p);
		for (int i = 0; i < 16; i++)
		{
			GameObject s = Make("TreasureSlot_" + i, grid.transform, -450 + 300 * (i % 4), 200 - 80 * (i / 4));
			Audio(s, "TreasureUp");
			TreasureSlotScripts ts = Add<TreasureSlotScripts>(s);
			ts.treasureNumber = i;
			Sprite("Icon", s.transform, "Icon_Treasure_" + i, -100, 0);
			Label("Name", s.transform, "", 0, 20);
			Label("Desc", s.transform, "", 0, 0);
			Label("State", s.transform, "", 0, -20);
			Label("Price", Button("BtnTreasureUp_" + i, s.transform, ts, "TreasureLevelUp", 100, 0).transform, "");
			inv.treasureSlotScripts[i] = gm.treasureslotscripts[i] = ts;
		}
		inv.rouletteIcon = Sprite("Roulette", p, "Icon_Treasure", 0, -150);
		GameObject flash = Sprite("GetFlash", p, "Flash", 0, -150, false).gameObject;
		Add<TreasureGetFlashMovement>(flash);
		inv.getFlash = flash;
		Add<TreasureGetFlashRotation>(Sprite("Glow", p, "Glow", 0, -150).gameObject);

		BtnTreasureGet get = Add<BtnTreasureGet>(Button("BtnTreasureGet", p, null, null, -200, -250, "10"));
		get.btntype = "get";
		get.treasureInventory = inv;
		get.gameclass = gm;
		// The daily draw: shown by GameManager once its 24 h cool time is over.
		gm.treasureDayGetBtn = Make("TreasureDayGet", p, 200, -250);
		BtnTreasureGet dayGet = Add<BtnTreasureGet>(Button("BtnTreasureDayGet", gm.treasureDayGetBtn.transform, null, null, 0, 0, null, 64));
		dayGet.btntype = "daygetbtn";
		dayGet.treasureInventory = inv;
		dayGet.gameclass = gm;
		Button("BtnDayRewardVideo", gm.treasureDayGetBtn.transform, day, "VideoPlay", 0, -60, "Video");
		gm.treasureDayGetTime = Label("TreasureDayGetTime", p, "", 200, -200);
		return panel;
	}

	// ---------------------------------------------------------------- supplies, thief popup
	static void BuildNewClasses(Transform gmT, Transform pop, Transform hud, GameManager gm)
	{
		// Supplies: the HUD button (timer and state) and the popup it opens on arrival.
		SuppliesManager sup = Add<SuppliesManager>(Make("SuppliesManager", gmT));
		gm.Suppliesclass = sup;
		GameObject supBtn = Button("BtnSupplies", hud, sup, "SuppliesOn", -560, 120);
		sup.SuppliesTimeLabel = Label("SuppliesTime", supBtn.transform, "", 0, -20);
		sup.SuppliesStateLabel = Label("SuppliesState", supBtn.transform, "", 0, 10);
		GameObject supPop = Popup("SuppliesPopUp", pop);
		sup.SuppliesPopUp = supPop;
		Label("Title", supPop.transform, "", 0, 80, 26);
		Label("Ment", supPop.transform, "", 0, 30, 27);
		Button("BtnSuppliesGet", supPop.transform, sup, "SuppliesGet", -100, -80, null, 28);
		Add<BtnClose>(Button("BtnSuppliesCancel", supPop.transform, null, null, 100, -80, null, 29)).parent = supPop;

		// The thief popup (BonusReward: child 4 the reward, child 6 the icon): recover through
		// UnityAdsManager (an ad, else at once) or pass (close).
		UnityAdsManager ads = Add<UnityAdsManager>(Make("UnityAdsManager", gmT));
		GameObject bonus = Popup("BonusGamePopup", pop);
		gm.BonusGamePopup = bonus;
		Transform b = bonus.transform;
		Sprite("Bg", b, "BonusGame_BG");
		Label("Title", b, "", 0, 100, 9);
		Label("Ment", b, "", 0, 60, 10);
		Button("BtnRecover", b, ads, "VideoPlay", -100, -80, null, 11);
		Label("Reward", b, "", 30, 10);
		Add<BtnClose>(Button("BtnPass", b, null, null, 100, -80, null, 12)).parent = bonus;
		Sprite("Icon", b, "Icon_Gold", -30, 10);
		Add<BonusReward>(bonus).unityadsmanagerclass = ads;
	}
}
