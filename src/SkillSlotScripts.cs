using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System;

public class SkillSlotScripts : MonoBehaviour {
	
	public int skillNumber;													// 스킬 번호
	
	[System.NonSerialized] public UISprite skillIcon;						// 스킬 아이콘
	[System.NonSerialized] public UISprite skillslot;						// 스킬 슬롯
	[System.NonSerialized] public UILabel skillLevel;						// 스킬 레벨
	[System.NonSerialized] public UISprite BgskillLevel;					// 스킬 레벨 뒷배경
	public GameObject MonsterSet;											// 몬스터 세트 오브젝트
	public GameObject skilllevelup;											// 스킬 레벨 증가 버튼
	public double skillLevelUpPrice;										// 스킬 레벨 증가가격
	public double AddlevelUpPrice;											// 스킬 레벨 증가 추가가격
	private UILabel LabelLevelUpPrice;										// 스킬 레벨 증가가격 레이블
	public AudioClip levelupSound;											// 레벨 증가사운드
	public GameObject skillon;												// 스킬 사용가능 오브젝트
	private SkillInventory skillinventory;									// 스킬 인벤토리
    private SkillSlotScripts skillslotscripts;                              // 스킬슬롯 스크립트
	[System.NonSerialized] public float skillcooltime;						// 스킬 쿨타임
	[System.NonSerialized] public bool skillstart;							// 스킬 쿨타임 체크
	[System.NonSerialized] public UIProgressBar skillcooltimegame;			// 스킬 쿨타임 게이지
	[System.NonSerialized] public GameObject SkillCoolTimeGage;				// 쿨타임 게이지 오브젝트
	private GameManager gameclass;											// 게임매니저 스크립트
	private MonsterOn monsteroclass;										// 몬스터 온 스크립트
	private bool BtnPress;													// 버튼을 누르고 있는지 체크
	private float PressTime;												// 프레스 타임
	private GameObject Hero;												// 히어로 오브젝트
	private HeroArcher HeroArcherclass;										// 히어로 아쳐 스크립트
	public GameObject BtnLevelUp;											// 레벨 증가 버튼 오브젝트
	public bool SkillDurationTimebool;										// 스킬지속 시간 체크
	public float SkillDurationTime;											// 스킬지속 시간
	private int gameplaynumber;												// 게임 플레이 넘버
	private TreasureInventory treasureinventory;							// 보물인벤토리
	private BuffIconLifeScripts bufficonlifescripts;						// 버프 아이콘 라이프 스크립트
	public UILabel cooltimelabel;											// 쿨타임 레이블
	public GameObject cooltimelabelobj;										// 쿨타임 레이블 오브젝트
	private float Addlightningpower;										// 에드번개 파워
	private float AddHprecovpower;											// 에드 체력회복파워
	private float AddTapdamage;												// 에드 탭뎀지
	private float AddHppower;												// 에드 체력파워
	
	[System.NonSerialized] public bool hpRecvBool;							// 체력회복 버프
	
	public bool skillslotTooltipbool;										// 스킬슬롯 툴팁 체크
	
	/////////////////////////////////////////////////////////////
	
	private AchievementManager achievementclass;							// 업적 매니저
	private LanguageManager languageclass;									// 언어 매니저
	
	[System.NonSerialized] public float fatalUppower;						// 치명타 증가 파워
	[System.NonSerialized] public float attackPower;						// 공격력 증가 파워
	[System.NonSerialized] public float attackPowerUp;						// 공격력 파워
	[System.NonSerialized] public float fatalpower;							// 치명타 파워
	[System.NonSerialized] public float fataldurationtime;					// 치명타 증가 지속시간
	[System.NonSerialized] public float LightningUpPower;					// 번개 증가 파워
	private int Lightningmpconsum;											// 번개 마나소모
	[System.NonSerialized] public float LightningPower;						// 번개 파워
	
	private int cureMpConsum;												// 쿨 마나소모
	private int chageMpComsum;												// 차지 마나소모
	private int FocusMpComsum;												// 집중 마나소모
	private int healingMpComsum;											// 치유 마나소모
	private int LuckguyMpComsum;											// 운좋은놈 마나소모
	
	public float weaponpower;												// 무기강화 파워
	
	[System.NonSerialized] public float HpRecvPower;						// 체력회복 파워
	[System.NonSerialized] public float HpRecvdurationtime;					// 체력회복 지속시간
	[System.NonSerialized] public float Tapdamage;							// 탭 뎀지
	
	public float goldBoosterUpPower;										// 골드증가 파워
	public float goldBoosterPower;											// 골드증가 파워
	
	public int mpconsumlevel;												// 마나소모 레벨
	public float HpRevpower;												// 체력회복 파워
	[System.NonSerialized] public int addpower;								// 공격력 증가
	[System.NonSerialized] public float addTapPower;						// 탭뎀지 증가
	/////////////////////////////////////////////////////////////
	
	public List<Skill> skills = new List<Skill>();							// 스킬 정보
	public AudioClip[] SkillaudioClip = new AudioClip[8];					// 스킬 사운드
	
	/////////////////////////////////////////////////////////////
	
	void Start() {
		skillcooltime = 0;												// 스킬 쿨타임 초기화
		gameplaynumber = PlayerPrefs.GetInt("SkillDataSave");			// 스킬 데이터 초기화
		string lastTime = PlayerPrefs.GetString("SaveLastTime");		// 게임을 껐던 시간 초기화

		// 매니저 스크립트들 초기화
		languageclass = GameObject.Find("LanguageManager").GetComponent<LanguageManager>();
		achievementclass = GameObject.Find("AchievementManager").GetComponent<AchievementManager>();
		treasureinventory = GameObject.Find("TreasureManager").GetComponent<TreasureInventory>();
		LabelLevelUpPrice = skilllevelup.transform.GetChild(0).GetComponent<UILabel>();
		skillinventory = GameObject.FindGameObjectWithTag("SkillInventory").GetComponent<SkillInventory>();
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		monsteroclass = GameObject.Find("MonsterManager").GetComponent<MonsterOn>();
		
		// 버튼 컴포넌트 초기화
		skillslot = transform.GetComponent<UISprite>();
		skillIcon = transform.GetChild(0).GetComponent<UISprite>();
		skillLevel = transform.GetChild(1).GetComponent<UILabel>();
		BgskillLevel = transform.GetChild(2).GetComponent<UISprite>();
		skillcooltimegame = transform.GetChild(3).GetComponent<UIProgressBar>();
		SkillCoolTimeGage = transform.GetChild(3).gameObject;
			
		// Each slot holds exactly one Skill, chosen by skillNumber, and all later code reads it as
		// skills[0]. A skillNumber outside 0..7 leaves the list empty, and every skills[0] access
		// then throws.
		if(skillNumber == 0) {
			// 휴식
			skills.Add(new Skill(languageclass.Cure, 0, languageclass.Hprecoveryimmediately,
			"Icon_Skill_Cure", 20, 30, 20.0f, 1, 0.0f, Skill.SkillType.Once));							
		}
		else if(skillNumber == 1) {
			// 기합
			skills.Add(new Skill(languageclass.charge, 1, languageclass.Attackpowerincreasedfingerforawhile,
			"Icon_Skill_PowerUp", 30, 300, 28.0f, 1, 60.0f, Skill.SkillType.Durability));
								
		}
		else if(skillNumber == 2) {
			// 집중
			skills.Add(new Skill(languageclass.Mentalfocus, 2, languageclass.Criticalstrikechanceofrisingforawhile, 
			"Icon_Skill_SpeedUp", 40, 600, 6000.0f, 1, 38.0f, Skill.SkillType.Durability));
		}
		else if(skillNumber == 3) {
			// 번개
			skills.Add(new Skill(languageclass.thunderbolt, 3, languageclass.Thunderboltattack,
			"Icon_Skill_Lightning", 12, 0, 5.0f, 1, 0.0f, Skill.SkillType.Once));
		}
		else if(skillNumber == 4) {
			// 치유결계
			skills.Add(new Skill(languageclass.HealingFactor, 4, languageclass.HealingFactorDesc,
			"Icon_Skill_LifeRegeneration", 40, 180, 16.0f, 1, 31.0f, Skill.SkillType.Durability));
		}
		else if(skillNumber == 5) {
			// 강화손가락
			skills.Add(new Skill(languageclass.Strengtheningfingers, 5, languageclass.StrengtheningfingersDesc,
			"Icon_Skill_ManaRegeneration", 0, 0, 1.0f, 1, 0.0f, Skill.SkillType.Passive));
		}
		else if(skillNumber == 6) {
			// 무기강화
			skills.Add(new Skill(languageclass.EnchantWeapon, 6, languageclass.EnchantWeaponDesc,
			"Icon_Skill_WeaponUp", 0, 0, 1.0f, 1, 0.0f, Skill.SkillType.Passive));
		}
		else if(skillNumber == 7) {
			// 운좋은 놈
			skills.Add(new Skill(languageclass.LuckyGuy, 7, languageclass.LuckyDesc,
			"Icon_Skill_GoldBooster", 100, 1800, 1.0f, 1, 30.0f, Skill.SkillType.Durability));
		}
		// Saved state is restored only once DataSave has stored 1 under "SkillDataSave". On a
		// first run the key is absent, GetInt gives 0, and the slot starts from the Skill defined
		// above.
		if(gameplaynumber == 1) {
			DataLoad();														// 데이터 로드
			
			// The wall-clock time since the last save is taken off the saved cooldown, so a
			// cooldown keeps running while the game is closed. Example: 100 s saved and 30 s away
			// leaves 70 s. If the gap is at least as long as the saved cooldown, the branch below
			// is skipped, so skillcooltime keeps its loaded value and skillstart stays false.
			DateTime saveTime = DateTime.Parse(lastTime);					// 게임을 껐던 시간 가져옴
			TimeSpan difference = DateTime.Now - saveTime;					// 게임을 껐던 시간과 켜진 시간차이
			
			// 쿨타임이 있을 경우
			if(difference.TotalSeconds < skillcooltime) {
				float differencetime;										// 쿨타임 차이
				differencetime = (float)difference.TotalSeconds;			// 쿨타임 차이 구함
				skillcooltime = skillcooltime - differencetime;				// 쿨타임 설정
				skillstart = true;											// 쿨타임 시작
			}
		}
		
		// Both calls are delayed so the hero object exists by then. HeroGet at 2 s fills Hero and
		// HeroArcherclass; heroFind at 3 s only looks Hero up again.
		Invoke("heroFind", 3);												// 3초 후에 히어로 찾음
		Invoke("HeroGet", 2);												// 2초 후에 히어로 정보 가져옴
	}
	
	public void HeroGet() {
		Hero = GameObject.Find("Hero_Archer(Clone)");						// 히어로 찾음
		HeroArcherclass = Hero.GetComponent<HeroArcher>();					// 히어로 아쳐 스크립트 찾음
	}
	
	public void stateset() {
		if(skillNumber == 0) { Curestate();}									// 쿨 스크립트 실행
		else if(skillNumber == 1) { PowerUpstate();}							// 기합 스크립트 실행
		else if(skillNumber == 2) { FatalUpstate();}							// 집중 스크립트 실행
		else if(skillNumber == 3) { Lightningstate();}							// 번개 스크립트 실행
		else if(skillNumber == 4) { HPUpstate();}								// 치유결계 스크립트 실행
		else if(skillNumber == 6) { WeaponChangeUpstate();}						// 무기강화 스크립트 실행
		else if(skillNumber == 7) { goldBoosterstate();}						// 운좋은 놈 스크립트 실행
	}
	
	/// <summary>
	/// Runs after the level has already been raised, so the next increment is priced from the new
	/// level. Example for skill 0 going to level 2: Ceil(10 + 10*2*0.5) = 20 is added to the price.
	/// The price therefore grows by a rising step each level rather than being recomputed from
	/// scratch.
	/// </summary>
	private void skillstateSet() {
		if(skillNumber == 0) {
			AddlevelUpPrice = Mathf.Ceil(10 + (10 * skills[0].skillLevel * 0.5f));				// 레벨 증가 가격 추가 (계산)
			skillLevelUpPrice += AddlevelUpPrice;												// 레벨 증가 가격 더함
			Curestate();																		// 쿨 스크립트 실행
		}
		else if(skillNumber == 1) {
			AddlevelUpPrice = Mathf.Ceil(30 + (30 * skills[0].skillLevel * 0.2f));				// 레벨 증가 가격 추가 (계산)
			skillLevelUpPrice += AddlevelUpPrice;												// 레벨 증가 가격 더함
			PowerUpstate();																		// 기합 스크립트 실행
		}
		else if(skillNumber == 2) {
			// Skill 2's step grows by a full 20 per level, e.g. level 3 adds 20 + 60 = 80.
			AddlevelUpPrice = Mathf.Ceil(20 + (20 * (skills[0].skillLevel * 1)));				// 레벨 증가 가격 추가 (계산)
			skillLevelUpPrice += AddlevelUpPrice;												// 레벨 증가 가격 더함
			FatalUpstate();																		// 집중 스크립트 실행	
		}
		else if(skillNumber == 3) {
			AddlevelUpPrice = Mathf.Ceil(10 + (10 * skills[0].skillLevel * 0.5f));				// 레벨 증가 가격 추가 (계산)
			skillLevelUpPrice += AddlevelUpPrice;												// 레벨 증가 가격 더함
			Lightningstate();																	// 번개 스크립트 실행
		}
		else if(skillNumber == 4) {
			AddlevelUpPrice = Mathf.Ceil(30 + (30 * skills[0].skillLevel * 0.22f));				// 레벨 증가 가격 추가 (계산)
			skillLevelUpPrice += AddlevelUpPrice;												// 레벨 증가 가격 더함
			HPUpstate();																		// 치유결계 스크립트 실행
		}
		else if(skillNumber == 5) {
			AddlevelUpPrice = Mathf.Ceil(30 + (30 * skills[0].skillLevel * 0.2f));				// 레벨 증가 가격 추가 (계산)
			skillLevelUpPrice += AddlevelUpPrice;												// 레벨 증가 가격 더함
			Tapdamagestate();																	// 강화손가락 스크립트 실행
		}
		else if(skillNumber == 6) {
			AddlevelUpPrice = Mathf.Ceil(4 + (4 * skills[0].skillLevel * 0.5f));				// 레벨 증가 가격 추가 (계산)
			skillLevelUpPrice += AddlevelUpPrice;												// 레벨 증가 가격 더함
			WeaponChangeUpstate();																// 무기강화 스크립트 실행
		}
		else if(skillNumber == 7) {
			// Skill 7's step is 500*(level+1), e.g. level 2 adds 1500.
			AddlevelUpPrice = Mathf.Ceil(500 + (500 * skills[0].skillLevel * 1));				// 레벨 증가 가격 추가 (계산)
			skillLevelUpPrice += AddlevelUpPrice;												// 레벨 증가 가격 더함
			goldBoosterstate();																	// 운좋은 놈 스크립트 실행
		}
	}
	
	// 히어로 찾음
	void heroFind() {
		Hero = GameObject.Find("Hero_Archer(Clone)");											// 히어로 찾음
	}
	
	// 스킬 레벨 1 증가
	public void skilllevel() {
		// Level-ups are refused while the hero is dead.
		if(gameclass.heroAlive) {																// 히어로 생존
			// Level is capped at 9999; at the cap only a message is shown.
			if(skills[0].skillLevel < 9999) {													// 스킬 레벨 9999 이하
				// The order matters here: the level goes up, then the current price is charged,
				// then skillstateSet raises the price for the next level. Swapping these would
				// charge the new price instead.
				skills[0].skillLevel += 1;														// 스킬 레벨 증가
				// This method does not compare gold with the price itself. The level-up button is
				// shown only when the price is affordable, because Update sets that every frame.
				gameclass.HaveGold -= skillLevelUpPrice;										// 골드 차감
				gameclass.GoldGemInfoPrint();													// 골드 보석 정보	
				skillstateSet();																// 스킬 스테이트 셋
				gameclass.HALevel();															// 히어로 레벨
				if(gameclass.SoundOnOff == 0) {													// 사운드 on
					audio.clip = levelupSound;													// 사운드 클립 가져옴
					audio.Play();																// 사운드 재생
				}
			}
			else {																				// 스킬 레벨 9999 이상
				gameclass.TextMentOpen(languageclass.Themaximumlevel);							// 최대 레벨 입니다.
			}
		}
	}
	
	// 버튼 눌렀을 때
	void OnPress(bool isDown) {
		// Resetting on both press and release restarts the hold timer, so the tooltip needs one
		// continuous hold.
		PressTime = 0.0f;																		// 프레스 타임 0으로 초기화
		BtnPress = isDown;																		// 버튼을 누르고 있는 상태
		// This is set true on release as well; Update clears it on the next frame while the button
		// is not held.
		skillslotTooltipbool = true;															// 스킬슬롯 툴팁을 열고 있는 상열
	}
	
	void Update() {
		// skillon is the "ready" marker. It is shown only when the current mana covers the cost
		// and no cooldown is running. Passive skills 5 and 6 have no case here, so their marker is
		// never changed.
		if(skillon) {																			// 스킬 on이 있는경우
			if(skillNumber == 0) {																// 스킬 번호가 0인 경우
				if(cureMpConsum <= gameclass.HeroArcherCurrentMP && !skillstart) {				// 쿨 마나소비량이 히어로 현재 마나량보다 이하이고 쿨타임이 끝났을 경우
					skillon.SetActive(true);													// 오브젝트 on
				}
				else {																			// 그렇지 않을 경우
					skillon.SetActive(false);													// on 꺼짐
				}
			}
			else if(skillNumber == 1) {															// 스킬 번호가 1인 경우
				if(chageMpComsum <= gameclass.HeroArcherCurrentMP && !skillstart) {				// 변경 마나소비량이 히어로 현재 마나량보다 이하이고 쿨타임이 끝났을 경우	
					skillon.SetActive(true);													// 오브젝트 on
				}
				else {																			// 그렇지 않을 경우
					skillon.SetActive(false);													// on 꺼짐
				}
			}
			else if(skillNumber == 2) {															// 스킬 번호가 2인 경우
				if(FocusMpComsum <= gameclass.HeroArcherCurrentMP && !skillstart) {				// 집중 마나소비량이 히어로 현재 마나량보다 이하이고 쿨타임이 끝났을 경우
					skillon.SetActive(true);													// 오브젝트 on
				}
				else {																			// 그렇지 않을 경우
					skillon.SetActive(false);													// on 꺼짐
				}
			}
			else if(skillNumber == 3) {															// 스킬 번호가 3인 경우
				if(Lightningmpconsum <= gameclass.HeroArcherCurrentMP && !skillstart) {			// 번개 마나소비량이 히어로 현재 마나량보다 이하이고 쿨타임이 끝났을 경우
					skillon.SetActive(true);													// 오브젝트 on
				}
				else {																			// 그렇지 않을 경우
					skillon.SetActive(false);													// on 꺼짐
				}
			}
			else if(skillNumber == 4) {															// 스킬 번호가 4인 경우
				if(healingMpComsum <= gameclass.HeroArcherCurrentMP && !skillstart) {			// 치유 마나소비량이 히어로 현재 마나량보다 이하이고 쿨타임이 끝났을 경우
					skillon.SetActive(true);													// 오브젝트 on
				}
				else {																			// 그렇지 않을 경우
					skillon.SetActive(false);													// on 꺼짐
				}
			}
			else if(skillNumber == 7) {															// 스킬 번호가 7인 경우
				if(LuckguyMpComsum <= gameclass.HeroArcherCurrentMP && !skillstart) {			// 운좋은 놈 마나소비량이 히어로 현재 마나량보다 이하이고 쿨타임이 끝났을 경우
					skillon.SetActive(true);													// 오브젝트 on
				}
				else {																			// 그렇지 않을 경우
					skillon.SetActive(false);													// on 꺼짐
				}
			}
		}
		
		LabelLevelUpPrice.text = skillLevelUpPrice.ToString();										// 스킬 레벨 증가가격 레이블 표시
		skillLevel.text = skills[0].skillLevel.ToString();											// 스킬 레벨 값
		
		// Showing the button only when gold covers the price is what keeps HaveGold from being
		// charged beyond what the player owns in skilllevel.
		if(skillLevelUpPrice <= gameclass.HaveGold) {												// 스킬 레벨 증가 가격이 가지고 있는 골드보다 이하일 경우
			BtnLevelUp.SetActive(true);																// 스킬 레벨업 버튼 on
		}
		else {																						// 그렇지 않을 경우
			BtnLevelUp.SetActive(false);															// 스킬 레벨 업버튼 off
		}
		
		if(skillstart) {																			// 스킬 쿨타임이 돌고 있을 때
            if (cooltimelabelobj)
            {
                cooltimelabelobj.SetActive(true);														// 쿨타임 레이블 오브젝트 on
            }
			SkillCoolTimeGage.SetActive(true);														// 쿨타임 게이지 온
			skillcooltime -= Time.deltaTime;														// 쿨타임 차감
			
			// The ratio runs from 1 at the start of the cooldown down to 0, so the progress bar
			// empties as the cooldown runs out. A skillCoolTime of 0 would divide by zero.
			float cooltimegage = skillcooltime / skills[0].skillCoolTime;							// 쿨타임 게이지
			
			// Remaining seconds are split into mm:ss. Example: 125 s gives min = 2.08 -> "02" and
			// sec = 5 -> "05", so the label shows "02:05". Values of an hour or more wrap, because
			// minutes are taken modulo 60.
			float min = (skillcooltime / 60.0f) % 60;												// 쿨타임 분
			float sec = skillcooltime % 60;															// 쿨타임 초
			cooltimelabel.text = String.Format("{0:D2}:{1:D2}",(int)min, (int)sec);				// 00:00 형식
			skillcooltimegame.value = cooltimegage;														// 쿨타임 게이지를 포스로 표시
			// The value is clamped back to exactly 0, so a saved cooldown never goes negative and
			// the slot is ready again.
			if(skillcooltime <= 0.0f) {																// 쿨타임이 0초 이하일 경우
				SkillCoolTimeGage.SetActive(false);													// 쿨타임 게이지 종료
				skillstart = false;																	// 스킬 쿨타임 종료
				skillcooltime = 0.0f;																// 스킬 쿨타임 0초
			}
		}
		else {																						// 그렇지 않을 경우
            if (cooltimelabelobj)
            {
                cooltimelabelobj.SetActive(false);														// 쿨타임 레이블 오브젝트 off
            }
		}
		
		// The buff duration runs separately from the cooldown. When it ends, only the bonus of
		// this slot's own skill is cleared, and the game manager then recomputes the derived
		// stats.
		if(SkillDurationTimebool) {																	// 스킬 지속시간이 있을 경우
			SkillDurationTime -= Time.deltaTime;													// 스킬 지속시간 차감
			if(SkillDurationTime <= 0.0f) {															// 스킬 지속시간이 0초 이하일 경우
				// The flag is cleared first so that this block runs once per activation.
				SkillDurationTimebool = false;
				if(skillNumber == 1) {																// 스킬번호 1일 경우
					attackPower = 0;																// 공격력 증가 0으로 표시
					addTapPower = 0;																// 탭뎀지 증가 0으로 표시
					gameclass.powerupeffect.SetActive(false);										// 공격력 이펙트 off
				}
				else if(skillNumber == 2) {															// 스킬번호 2일 경우
					fatalUppower = 0;																// 치명타 증가력 0으로 표시
					gameclass.speedupeffect.SetActive(false);										// 집중 이펙트 off
				}
				else if(skillNumber == 4) {															// 스킬번호 4일 경우
					hpRecvBool = false;																// 체력회복 버프 off
				}
				else if(skillNumber == 7) {															// 스킬번호 7일 경우
					goldBoosterPower = 0;															// 골드증가 파워 0으로 표시
					gameclass.goldupeffect.SetActive(false);										// 운좋은 놈 이펙트 off
				}
				// Called after the bonus fields are zeroed, so the recomputed state no longer
				// includes the expired buff.
				gameclass.AddState();																// 애드 스테이트
				gameclass.StateRenewal();															// 스테이트 갱신
			}
		}
		
		if(BtnPress) {																				// 버튼을 눌렀을 때
			PressTime += Time.deltaTime;															// 프레스 타임
			// A hold longer than 0.4 s counts as a tooltip request rather than a tap. The tooltip
			// is re-sent every frame while the button stays held.
			if(PressTime > 0.4f) {																	// 프레스 타임이 0.4초 이상일 경우
				float addSkillduration = 0.0f;														// 추가 스킬 시간
				float addLightning = 0.0f;															// 추가 번개 파워
				if(skillNumber == 0) {																// 스킬번호가 0일 경우
					// The 16 treasure slots are scanned in order, and only the first slot with a
					// positive value counts. Values from several treasures are never added
					// together.
					for(int i = 0; i < 16; i++) {													// 16번 실행
						if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureCurePower > 0) {	// 보물이 보유하고 있는 쿨 파워가 0보다 이상일 경우
							addSkillduration = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureCurePower;	// 추가 스킬 지속시간에 보물이 가지고 있는 쿨 파워를 대입
							break;
						}
					}
				    // 스킬 툴팁 ON
					skillinventory.skilltooltipOn(skills[0], languageclass.Cure, languageclass.Hprecoveryimmediately,
					"Icon_Skill_Cure", languageclass.HPRegeneration, HpRevpower + Mathf.Ceil(HpRevpower * (addSkillduration * 0.01f)),
					skills[0].skillCoolTime, skills[0].skillDurationTime, cureMpConsum, 0);
				}
				else if(skillNumber == 1) {															// 스킬번호가 1일 경우
					for(int i = 0; i < 16; i++) {													// 16번 실행
						if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureAttackUpDurUp > 0) {	// 보물이 보유하고 있는 공격 파워 업 시간 업 파워가 0보다 이상일 경우
							addSkillduration = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureAttackUpDurUp;	// 추가 스킬 지속시간에 보물이 가지고 있는 공격 파워 업 시간 업 파워를 대입
							break;
						}
					}
					// Recomputed before display so the tooltip reflects the current
					// MaxAttackpower, not the value from the last level-up.
					PowerUpstate();																	// 기합 스크립트 실행
				    // 스킬 툴팁 ON
					skillinventory.skilltooltipOn(skills[0], languageclass.charge, languageclass.Attackpowerincreasedfingerforawhile,
					"Icon_Skill_PowerUp", languageclass.Offensepower, skills[0].skillPower + (skills[0].skillLevel * 2),
					skills[0].skillCoolTime, skills[0].skillDurationTime + (addSkillduration), chageMpComsum, 
					Mathf.Ceil(attackPowerUp * 0.05f));
				}
				else if(skillNumber == 2) {															// 스킬번호가 2일 경우
					for(int i = 0; i < 16; i++) {													// 16번 실행
						if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureFatalUpDurUp > 0) {	// 보물이 보유하고 있는 치명타 증가 시간 업 파워가 0보다 이상일 경우
							addSkillduration = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureFatalUpDurUp;	// 추가 스킬 지속시간에 보물이 가지고 있는 치명타 증가 시간 업 파워를 대입
							break;
						}
					}
				    // 스킬 툴팁 ON
					skillinventory.skilltooltipOn(skills[0], languageclass.Mentalfocus, languageclass.Criticalstrikechanceofrisingforawhile,
					"Icon_Skill_SpeedUp", languageclass.Critical, fatalpower,
					skills[0].skillCoolTime, fataldurationtime + (addSkillduration), FocusMpComsum, 0);
				}
				else if(skillNumber == 3) {															// 스킬번호가 3일 경우
					for(int i = 0; i < 16; i++) {													// 16번 실행
						if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureLightningPowerUp > 0) {	// 보물이 보유하고 있는 번개 파워 증가가 0보다 이상일 경우
							addLightning = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureLightningPowerUp;	// 추가 번개 파워에 보물이 가지고 있는 번개 파워 증가를 대입
							break;
						}
					}
				    // 스킬 툴팁 ON
					skillinventory.skilltooltipOn(skills[0], languageclass.thunderbolt, languageclass.Thunderboltattack,
					"Icon_Skill_Lightning", languageclass.Lightningdamage, LightningUpPower + Mathf.Ceil(LightningUpPower * (addLightning * 0.01f)),
					skills[0].skillCoolTime, skills[0].skillDurationTime, Lightningmpconsum, 0);
				}
				else if(skillNumber == 4) {															// 스킬번호가 4일 경우
					// Recomputed so the tooltip picks up a treasure HP bonus gained since the last
					// level-up.
					HPUpstate();																	// 치유결계 스크립트 실행
				    // 스킬 툴팁 ON
					skillinventory.skilltooltipOn(skills[0], languageclass.HealingFactor, languageclass.HealingFactorDesc,
					"Icon_Skill_LifeRegeneration", languageclass.HPRegeneration, HpRecvPower,
					skills[0].skillCoolTime, skills[0].skillDurationTime + 1, healingMpComsum, 0);
				}
				else if(skillNumber == 5) {															// 스킬번호가 5일 경우
				    // 스킬 툴팁 ON
					skillinventory.skilltooltipOn(skills[0], languageclass.Strengtheningfingers, languageclass.StrengtheningfingersDesc,
					"Icon_Skill_ManaRegeneration", languageclass.FingerForce, Tapdamage,
					skills[0].skillCoolTime, skills[0].skillDurationTime, skills[0].skillMpConsumption, 0);
				}
				else if(skillNumber == 6) {															// 스킬번호가 6일 경우
				    // 스킬 툴팁 ON
					skillinventory.skilltooltipOn(skills[0], languageclass.EnchantWeapon, languageclass.EnchantWeaponDesc,
					"Icon_Skill_WeaponUp", languageclass.Offensepower, weaponpower,
					skills[0].skillCoolTime, skills[0].skillDurationTime, skills[0].skillMpConsumption, 0);
				}
				else if(skillNumber == 7) {															// 스킬번호가 7일 경우
					for(int i = 0; i < 16; i++) {													// 16번 실행
						if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureGoldBoosterDurUp > 0) {	// 보물이 보유하고 있는 골드 증가 시간 업 파워가 0보다 이상일 경우
							addSkillduration = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureGoldBoosterDurUp;	// 추가 스킬 지속시간에 보물이 가지고 있는 골드 증가 시간 업 파워를 대입
							break;
						}
					}
				    // 스킬 툴팁 ON
					skillinventory.skilltooltipOn(skills[0], languageclass.LuckyGuy, languageclass.LuckyDesc,
					"Icon_Skill_GoldBooster", languageclass.Goldpertab, goldBoosterUpPower,
					skills[0].skillCoolTime, skills[0].skillDurationTime + (addSkillduration), LuckguyMpComsum, 0);
				}
			}
		}
		// 그렇지 않을 경우
		else {
			skillslotTooltipbool = false;
		}
	}
	
	// 스킬번호 0 스테이트
	public void Curestate() {
		// Each skill's mana cost is its base cost plus a fraction of its level, rounded down.
		// Example: level 10 adds Floor(3) = 3 here.
		cureMpConsum = skills[0].skillMpConsumption + (int)Mathf.Floor(skills[0].skillLevel * 0.3f);			// 마나소비 (계산)
		// This quadratic curve applies from level 10 upward, where levels 1–9 are overridden
		// below. Example: level 10 gives Floor(40*40*0.017) + 40 = Floor(27.2) + 40 = 67. At level
		// 9 the curve would give 62, while the table gives 63.
		HpRevpower = Mathf.Floor(skills[0].skillLevel * 4 * skills[0].skillLevel * 4 * 0.017f) + 40;
		if(skills[0].skillLevel == 1) {
			HpRevpower = 40;																				// 힐 파워
		}
		else if(skills[0].skillLevel == 2) {
			HpRevpower = 43;																				// 힐 파워
		}
		else if(skills[0].skillLevel == 3) {
			HpRevpower = 46;																				// 힐 파워
		}
		else if(skills[0].skillLevel == 4) {
			HpRevpower = 49;																				// 힐 파워
		}
		else if(skills[0].skillLevel == 5) {
			HpRevpower = 52;																				// 힐 파워
		}
		else if(skills[0].skillLevel == 6) {
			HpRevpower = 55;																				// 힐 파워
		}
		else if(skills[0].skillLevel == 7) {
			HpRevpower = 58;																				// 힐 파워
		}
		else if(skills[0].skillLevel == 8) {
			HpRevpower = 61;																				// 힐 파워
		}
		else if(skills[0].skillLevel == 9) {
			HpRevpower = 63;																				// 힐 파워
		}
	}
	
	// 스킬번호 1 스테이트
	public void PowerUpstate() {
		// Charge costs base mana plus Floor(0.35 per level), e.g. +3 at level 10.
		chageMpComsum = skills[0].skillMpConsumption + (int)Mathf.Floor(skills[0].skillLevel * 0.35f);		// 마나소비 (계산)
		// The attack bonus is a percentage of MaxAttackpower: (skillPower + 2*level)%. Example:
		// 30% of 1000 is 300. It depends on MaxAttackpower at the moment of the call, so it is
		// recomputed on every activation.
		attackPowerUp = Mathf.Floor(gameclass.MaxAttackpower * ((skills[0].skillPower + (skills[0].skillLevel * 2)) * 0.01f));
	}
	
	// 스킬번호 2 스테이트
	void FatalUpstate() {
		FocusMpComsum = skills[0].skillMpConsumption + (int)Mathf.Floor(skills[0].skillLevel * 0.4f);			// 마나소비 (계산)
		// The crit power stays fixed at the skill base; levels only lengthen the duration, by 2 s
		// each.
		fatalpower = skills[0].skillPower;
		fataldurationtime = skills[0].skillDurationTime + (skills[0].skillLevel * 2);
	}
	
	// 스킬번호 3 스테이트
	public void Lightningstate() {
		Lightningmpconsum = skills[0].skillMpConsumption + (int)Mathf.Floor(skills[0].skillLevel * 0.2f);		// 마나소비 (계산)
		// Damage is Floor(36*level²*0.034) + 10, plus level*2% of MaxAttackpower. Example: level 1
		// with 1000 attack gives 1 + 10 + 20 = 31.
		LightningUpPower = Mathf.Floor(skills[0].skillLevel * 6 * skills[0].skillLevel * 6 * 0.034f) + 10
		+ Mathf.Floor(gameclass.MaxAttackpower * (skills[0].skillLevel * 0.02f));
	}
	
	// 스킬번호 4 스테이트
	public void HPUpstate() {
		healingMpComsum = skills[0].skillMpConsumption + (int)Mathf.Floor(skills[0].skillLevel * 0.4f);			// 마나소비 (계산)
		float addlifeRecovery = 0;
		
		// Only the first treasure with a positive TreasureAddHp counts. It is added flatly, not as
		// a percentage.
		for(int i = 0; i < 16; i++) {																			// 보물이 체력 증가 효과를 가지고 있는 경우
			if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureAddHp > 0) {						// 보물이 체력 증가 파워를 가지고 있을 경우
				addlifeRecovery = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureAddHp;			// 추가 라이프 회복에 보물 체력 증가 파워 대입
				break;
			}
		}
		// Example: skillPower 16 at level 3 with no treasure gives 16 + 6 = 22. On use, twice this
		// value is healed at once.
		HpRecvPower = skills[0].skillPower + (skills[0].skillLevel * 2) + addlifeRecovery;						// 체력회복 파워 (계산) 
		HpRecvdurationtime = skills[0].skillDurationTime;														// 체력회복 지속시간 표시
	}
	
	// 스킬번호 5 스테이트
	public void Tapdamagestate() {
		// Example: level 4 gives Floor(16*0.25) + 1 = 5. Level 1 gives 1.
		Tapdamage = Mathf.Floor(skills[0].skillLevel * skills[0].skillLevel * 0.25f) + 1;						// 탭 증가
	}
	
	// 스킬번호 6 스테이트
	public void WeaponChangeUpstate() {
		// Unlike the other skills, the treasure value is stored in the shared
		// gameclass.AddAttackPower, so it counts once however often this runs.
		float addWeapon = 0;
		
		for(int i = 0; i < 16; i++) {																			// 보물이 어택 파워 효과를 가지고 있는 경우
			if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureAddAttackpower > 0) {				// 보물이 어택 파워를 가지고 있을 경우
				addWeapon = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureAddAttackpower;		// 추가 무기에 보물 어택 파워 대입
				break;
			}
		}
		gameclass.AddAttackPower = addWeapon;																	// 추가 공격력 뎀지에 보물 추가 공격력 대입
		// Example: level 3 with AddAttackPower 0 gives Round(9*0.18) + 1 = Round(1.62) + 1 = 3.
		weaponpower = Mathf.Round(skills[0].skillLevel * skills[0].skillLevel * 0.18f) + 1 + gameclass.AddAttackPower;	// 강화 파워 (계산)
	}
	
	// 스킬번호 7 스테이트
	void goldBoosterstate() {
		// The mana cost grows by 14 per level. Example: level 5 costs base + 70.
		LuckguyMpComsum = skills[0].skillMpConsumption + (int)Mathf.Floor(skills[0].skillLevel * 14);			
		// The displayed gold bonus grows by 3 per level. On use, however, goldBoosterPower is set
		// to the base skillPower only.
		goldBoosterUpPower = skills[0].skillPower + (skills[0].skillLevel * 3);
	}
	
	void OnClick() {
		// Taps do nothing while the hero is dead.
		if(gameclass.heroAlive) {																// 히어로가 살아있을 경우
			if(skillNumber == 0) {																// 스킬번호 0의 경우
				// Skill 0 has no duration, so only the cooldown and mana gates apply.
				if(!skillstart) {																// 쿨타임이 끝났을 경우
					if(cureMpConsum <= gameclass.HeroArcherCurrentMP) {							// 쿨 마나소비량이 히어로 현재 마나 이하일 경우
						achievementclass.achievementCount[3] += 1;								// 성공적으로 쿨 사용 1 증가
						skillcooltime = skills[0].skillCoolTime;								// 스킬 쿨타임
						skillstart = true;														// 스킬 쿨타임 시작
						float addSkill = 0;
						
						for(int i = 0; i < 16; i++) {
							if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureCurePower > 0) {
								addSkill = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureCurePower;				// 보물이 보유하고 있는 쿨 파워가 0보다 이상일 경우
								break;
							}
						}
						
						// The treasure value raises the heal by a percentage, rounded up. Example:
						// 40 HP with a 25 treasure gives 40 + 10 = 50. The result is then clamped
						// to MaxHp.
						gameclass.HeroArcherCurrentHP += HpRevpower + Mathf.Ceil(HpRevpower * (addSkill * 0.01f));				// 히어로아쳐 HP에 회복력 및 쿨 파워 대입
						if(gameclass.HeroArcherCurrentHP >= gameclass.MaxHp) {					// 히어로아쳐 HP가 현재 맥스 HP보다 이상일 경우
							gameclass.HeroArcherCurrentHP = gameclass.MaxHp;					// 히어로아쳐 HP를 현재 맥스 HP값으로 대열
						}
						
						// healeffect는 2개까지 가능함
						// healeffect가 2개 발동된 상태에서 치유 스킬 사용 했을 경우 3번째의 치유 스킬은 그냥 패스함
						for(int i = 0; i < 2; i++) {											// 2번 실행
							if(!gameclass.Healeffect[i].activeSelf) {							// healeffect가 켜지지 않은 경우
								if(gameclass.EffectOnOff == 0) {								// 이펙트 on
									gameclass.Healeffect[i].SetActive(true);					// healeffect 사용
								}
								if(gameclass.SoundOnOff == 0) {									// 사운드 on
									gameclass.Healeffect[i].audio.clip = SkillaudioClip[0];		// 사운드 가져옴
									gameclass.Healeffect[i].audio.Play();						// 사운드 재생
								}
								break;
							}
						}
						
						if(gameclass.EffectOnOff == 0) {										// 이펙트 on
							HPMPHealling(gameclass.HeroheallingLabel, gameclass.LabelHeroheallingLabel,
							HpRevpower + Mathf.Ceil(HpRevpower * (addSkill * 0.01f)));			// 힐 이펙트 나옴
						}
						
						// Mana is deducted only on this success path. The failure branches below
						// only show a message.
						gameclass.HeroArcherCurrentMP -= cureMpConsum;							// 쿨타임 했을 경우 히어로의 마나는 마나소비량만큼 차감
						gameclass.MpInfoPrint();												// 마나 정보
						gameclass.HpInfoPrint();												// HP 정보
					}
					else {																		// 그렇지 않을 경우
						gameclass.TextMentOpen(languageclass.Mpisnotenough);					// 마나가 부족합니다. 스킬 사용을 할 수 없어서 출력			
					}
				}
				else {																			// 쿨타임이 아직 안 끝났을 경우
					gameclass.TextMentOpen(languageclass.Currentlycooldown);					// 쿨타임 출력
				}
				
			}
			else if(skillNumber == 1) {															// 스킬번호 1의 경우
				// Buff skills check in this order: already active, then cooldown, then mana. The
				// first failed gate decides which message is shown.
				if(!SkillDurationTimebool) {													// 지속시간이 없을 경우
					if(!skillstart) {															// 쿨타임이 끝났을 경우
						if(chageMpComsum <= gameclass.HeroArcherCurrentMP) {					// 변경을 했을 때 히어로가 가지고 있던 마나가 이하일 경우
							achievementclass.achievementCount[5] += 1;							// 성공적으로 변경 사용 1 증가
							skillcooltime = skills[0].skillCoolTime;							// 쿨타임 대입
							
							float addSkillduration = 0.0f;										// 추가 스킬 시간
							
							for(int i = 0; i < 16; i++) {										// 16번 실행
								if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureAttackUpDurUp > 0) {	// 보물이 보유하고 있는 공격 파워 업 시간 업 파워가 0보다 이상일 경우
									addSkillduration = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureAttackUpDurUp;	// 추가 스킬 시간에 보물 공격 파워 업 시간 업 파워를 대입
									break;
								}
							}
							
							PowerUpstate();														// 스킬번호 1 스테이트
							// The tap bonus is 5% of the attack bonus, rounded up. Example: 300
							// gives 15. Both are cleared when the duration ends in Update.
							addTapPower = Mathf.Ceil(attackPowerUp * 0.05f);					// 탭뎀지 증가를 공격력 뎀지의 5%로 (계산)
							attackPower = attackPowerUp;										// 공격력 업
							skillstart = true;													// 스킬 쿨타임 시작
							SkillDurationTime = skills[0].skillDurationTime + addSkillduration;	// 스킬 지속시간에 스킬 지속시간 + 추가 스킬 시간 대입
							SkillDurationTimebool = true;										// 스킬 지속시간 on
							if(gameclass.SoundOnOff == 0) {										// 사운드 on
								audio.clip = SkillaudioClip[1];									// 사운드 가져옴
								audio.Play();													// 사운드 재생
							}
							// The buff icon gets the same duration as the buff, so they expire
							// together.
							bufficonOn(skills[0].skillIcon, skills[0].skillDurationTime + addSkillduration);					// 버프 on
							if(gameclass.EffectOnOff == 0) {									// 이펙트 on
								gameclass.powerupeffectStart.SetActive(true);					// 파워업 이펙트 on
								gameclass.powerupeffect.SetActive(true);						// 파워업 이펙트 on
							}
							gameclass.HeroArcherCurrentMP -= chageMpComsum;						// 변경을 했을 때 현재 마나에서 변경 마나소비량만큼 없앰
							gameclass.MpInfoPrint();											// 마나 정보
							gameclass.AddState();												// 애드 스테이트
							gameclass.StateRenewal();											// 스테이트 갱신
						}
						else {																	// 그렇지 않을 경우
							gameclass.TextMentOpen(languageclass.Mpisnotenough);				// 마나가 부족합니다. 스킬 사용을 할 수 없어서 출력			
						}
					}
					else {																		// 쿨타임이 아직 안 끝났을 경우
						gameclass.TextMentOpen(languageclass.Currentlycooldown);				// 쿨타임 출력			
					}
				}
				else {																			// 스킬 지속시간이 있을 경우
					gameclass.TextMentOpen(languageclass.Itisnowused);							// 이미 사용중입니다. 출력	
				}
			}
			else if(skillNumber == 2) {															// 스킬번호 2의 경우
				if(!SkillDurationTimebool) {													// 스킬 지속시간이 없을 경우
					if(!skillstart) {															// 쿨타임이 끝났을 경우
						if(FocusMpComsum <= gameclass.HeroArcherCurrentMP) {					// 집중을 했을 때 현재 마나가 집중 마나소비량 이하일 경우
							achievementclass.achievementCount[4] += 1;							// 성공적으로 집중 사용 1 증가
							skillcooltime = skills[0].skillCoolTime;							// 쿨타임 대입
							
							float addSkillduration = 0.0f;										// 추가 스킬 시간
							
							for(int i = 0; i < 16; i++) {										// 16번 실행
								if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureFatalUpDurUp > 0) {	// 보물이 보유하고 있는 치명타 증가 시간 업 파워가 0보다 이상일 경우
									addSkillduration = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureFatalUpDurUp;	// 추가 스킬 시간에 보물 치명타 증가 시간 업 파워를 대입
									break;
								}
							}
							
							// fataldurationtime already includes the 2 s per level from
							// FatalUpstate.
							SkillDurationTime = fataldurationtime + addSkillduration;			// 스킬 지속시간에 치명타 지속시간 + 추가 스킬 시간 대입
							fatalUppower = fatalpower;											// 치명타업 파워에 치명타 파워 대입
							skillstart = true;													// 스킬 쿨타임 시작
							SkillDurationTimebool = true;										// 스킬 지속시간 on
							if(gameclass.SoundOnOff == 0) {										// 사운드 on
								audio.clip = SkillaudioClip[1];									// 사운드 가져옴
								audio.Play();													// 사운드 재생
							}
							bufficonOn(skills[0].skillIcon, fataldurationtime + addSkillduration);				// 버프 on
							if(gameclass.EffectOnOff == 0) {									// 이펙트 on
								gameclass.speedupeffectStart.SetActive(true);					// 스피드업 이펙트 on
								gameclass.speedupeffect.SetActive(true);						// 스피드업 이펙트 on
							}
							gameclass.HeroArcherCurrentMP -= FocusMpComsum;						// 집중을 했을 때 현재 마나에서 집중 마나소비량만큼 없앰
							gameclass.MpInfoPrint();											// 마나 정보
							gameclass.StateRenewal();											// 스테이트 갱신
						}
						else {																	// 그렇지 않을 경우
							gameclass.TextMentOpen(languageclass.Mpisnotenough);				// 마나가 부족합니다. 스킬 사용을 할 수 없어서 출력		
						}
					}
					else {																		// 쿨타임이 아직 안 끝났을 경우
						gameclass.TextMentOpen(languageclass.Currentlycooldown);				// 쿨타임 출력		
					}
				}
				else {																			// 스킬 지속시간이 있을 경우
					gameclass.TextMentOpen(languageclass.Itisnowused);							// 이미 사용중입니다. 출력
				}
			}
			else if(skillNumber == 3) {															// 스킬번호 3의 경우
				// Lightning uses no cooldown and no duration; it is gated only by the hero having
				// a target and by mana.
				if(HeroArcherclass.AttackTimebool) {											// 몬스터가 있을 경우
					if(Lightningmpconsum <= gameclass.HeroArcherCurrentMP) {					// 번개를 했을 때 현재 마나가 번개 마나소비량 이하일 경우
						achievementclass.achievementCount[2] += 1;								// 성공적으로 번개 사용 1 증가
						
						// Only the first live monster is struck, because the break after the hit
						// ends the loop. If none is alive, no mana is taken.
						for(int i = 0; i < monsteroclass.cnt; i++) {							// cnt의 수만큼 실행
							if(monsteroclass.MonsterActionClass[i].life) {						// 몬스터가 살아있는 경우
								// Up to 10 lightning effects can play at once. If all are busy,
								// the strike still lands without a visual.
								for(int j = 0; j < 10; j++) {									// 10번 실행
									if(!gameclass.lightningeffect[j].activeSelf) {				// 번개 이펙트가 켜지지 않은 경우
										if(gameclass.EffectOnOff == 0) {						// 이펙트 on
											gameclass.lightningeffect[j].SetActive(true);		// 번개 이펙트 on
										}
										if(gameclass.SoundOnOff == 0) {							// 사운드 on
											gameclass.lightningeffect[j].audio.Play();			// 번개 이펙트 재생
										}
										gameclass.lightningeffect[j].transform.position = new Vector3(monsteroclass.MonsterActionClass[i].onpos.x,
										0.3f, monsteroclass.MonsterActionClass[i].onpos.z); 		// 몬스터가 있는 위치
											
										break;
									}
								}
								float addLightning = 0;
								
								for(int j = 0; j < 16; j++) {										// 보물이 번개 추가 효과를 가지고 있는 경우
									if(treasureinventory.treasureSlotScripts[j].Treasures[0].TreasureLightningPowerUp > 0) {	// 보물이 번개 파워업을 가지고 있을 경우
										addLightning = treasureinventory.treasureSlotScripts[j].Treasures[0].TreasureLightningPowerUp;	// 추가 번개에 보물 번개 파워업 대입
										// The treasure value is turned into bonus damage as a
										// percentage of LightningUpPower, rounded up.
										addLightning = Mathf.Ceil(LightningUpPower * (addLightning * 0.01f));
										break;
									}
								}
								
								monsteroclass.MonsterActionClass[i].hit(LightningUpPower + addLightning, string.Empty, true);	// 히트
								// Mana is deducted once per tap, after the hit and only when a
								// monster was struck.
								gameclass.HeroArcherCurrentMP -= Lightningmpconsum;				// 번개를 했을 때 현재 마나에서 번개 마나소비량만큼 없앰
								gameclass.MpInfoPrint();										// 마나 정보
								break;
							}
						}
					}
					else {																		// 그렇지 않을 경우
						gameclass.TextMentOpen(languageclass.Mpisnotenough);					// 마나가 부족합니다. 스킬 사용을 할 수 없어서 출력		
					}
				}
				else {																			// 몬스터가 없을 경우
					gameclass.TextMentOpen(languageclass.Thereisnotarget);						// 대상이 없습니다. 출력
				}
			}
			else if(skillNumber == 4) {															// 스킬번호 4의 경우
				if(!SkillDurationTimebool) {													// 지속시간이 없을 경우
					if(!skillstart) {															// 쿨타임이 끝났을 경우
						if(healingMpComsum <= gameclass.HeroArcherCurrentMP) {					// 치유를 했을 때 치유 마나소비량이 현재마나 이하일 경우
							achievementclass.achievementCount[7] += 1;							// 성공적으로 치유 사용 1 증가
							HPUpstate();														// 스킬번호 4 스테이트
							// Part of the heal is paid out at once as twice HpRecvPower; the
							// ongoing effect is signalled through hpRecvBool for the rest of the
							// duration.
							gameclass.HeroArcherCurrentHP += HpRecvPower * 2;					// 히어로의 현재 라이프를 체력 회복 파워 * 2로 함(치유가 즉시 회복됨)
							if(gameclass.HeroArcherCurrentHP >= gameclass.MaxHp) {				// 히어로의 현재 HP가 맥스 HP 이상일 경우
								gameclass.HeroArcherCurrentHP = gameclass.MaxHp;				// 히어로의 현재 라이프를 맥스 HP로 대입
							}
							if(gameclass.SoundOnOff == 0) {										// 사운드 on
								audio.clip = SkillaudioClip[0];									// 사운드 가져옴
								audio.Play();													// 사운드 재생
							}
							for(int i = 0; i < 2; i++) {										// 2번 실행
								if(!gameclass.Healeffect[i].activeSelf) {						// healeffect가 꺼진 경우
									if(gameclass.EffectOnOff == 0) {							// 이펙트 on
										gameclass.Healeffect[i].SetActive(true);				// healeffect 사용
									}
									if(gameclass.SoundOnOff == 0) {								// 사운드 on
										gameclass.Healeffect[i].audio.clip = SkillaudioClip[0];	// 사운드 가져옴
										gameclass.Healeffect[i].audio.Play();					// 사운드 재생
									}
									break;
								}
							}
							
							if(gameclass.EffectOnOff == 0) {									// 이펙트 on
								HPMPHealling(gameclass.HeroheallingLabel, gameclass.LabelHeroheallingLabel, HpRecvPower * 2);	// 힐 이펙트 나옴
							}
							gameclass.HeroArcherCurrentMP -= healingMpComsum;					// 치유를 했을 때 현재 마나에서 치유 마나소비량만큼 없앰
							gameclass.MpInfoPrint();											// 마나 정보
							gameclass.HpInfoPrint();											// HP 정보
							skillcooltime = skills[0].skillCoolTime;							// 스킬 쿨타임 대입
							// HpRecvdurationtime carries no treasure bonus, unlike the other
							// buffs.
							SkillDurationTime = HpRecvdurationtime;								// 스킬 지속시간 대입
							hpRecvBool = true;													// 체력회복 버프 on
							skillstart = true;													// 스킬 쿨타임 시작
							SkillDurationTimebool = true;										// 스킬 지속시간 on
							if(gameclass.SoundOnOff == 0) {										// 사운드 on
								audio.clip = SkillaudioClip[1];									// 사운드 가져옴
								audio.Play();													// 사운드 재생
							}
							bufficonOn(skills[0].skillIcon, HpRecvdurationtime);				// 버프 on
							if(gameclass.EffectOnOff == 0) {									// 이펙트 on
								gameclass.defenseupeffectStart.SetActive(true);					// 방어업 이펙트 재생
							}
							gameclass.StateRenewal();											// 스테이트 갱신
						}
						else {																	// 그렇지 않을 경우
							gameclass.TextMentOpen(languageclass.Mpisnotenough);				// 마나가 부족합니다. 스킬 사용을 할 수 없어서 출력			
						}
					}
					else {																		// 쿨타임이 아직 안 끝났을 경우
						gameclass.TextMentOpen(languageclass.Currentlycooldown);				// 쿨타임 출력			
					}
				}
				else {																			// 스킬 지속시간이 있을 경우
					gameclass.TextMentOpen(languageclass.Itisnowused);							// 이미 사용중입니다. 출력
				}
			}
			else if(skillNumber == 7) {															// 스킬번호 7의 경우
				if(!SkillDurationTimebool) {													// 지속시간이 없을 경우
					if(!skillstart) {															// 쿨타임이 끝났을 경우
						if(LuckguyMpComsum <= gameclass.HeroArcherCurrentMP) {					// 운좋은 놈을 했을 때 현재 마나가 운좋은 놈 마나소비량보다 이하일 경우
							achievementclass.achievementCount[6] += 1;							// 성공적으로 운좋은 놈 사용 1 증가
							skillcooltime = skills[0].skillCoolTime;							// 운좋은 놈 쿨타임에 스킬 쿨타임 대입
							// goldBoosterPower stays set only for the duration; Update clears it
							// when the duration ends.
							goldBoosterPower = skills[0].skillPower;							// 운좋은 놈 파워에 스킬 파워 대입
							
							float addSkillduration = 0.0f;										// 추가 스킬 시간
							
							for(int i = 0; i < 16; i++) {										// 16번 실행
								if(treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureGoldBoosterDurUp > 0) {	// 보물이 보유하고 있는 골드 증가 시간 업 파워가 0보다 이상일 경우
									addSkillduration = treasureinventory.treasureSlotScripts[i].Treasures[0].TreasureGoldBoosterDurUp;	// 추가 스킬 시간에 보물 골드 증가 시간 업 파워를 대입
									break;
								}
							}
							
							SkillDurationTime = skills[0].skillDurationTime + addSkillduration;	// 스킬 지속시간에 스킬 지속시간 + 추가 스킬 시간 대입
							skillstart = true;													// 스킬 쿨타임 시작
							SkillDurationTimebool = true;										// 스킬 지속시간 on
							if(gameclass.SoundOnOff == 0) {										// 사운드 on
								audio.clip = SkillaudioClip[1];									// 사운드 가져옴
								audio.Play();													// 사운드 재생
							}
							bufficonOn(skills[0].skillIcon, skills[0].skillDurationTime + addSkillduration);	// 버프 on
							if(gameclass.EffectOnOff == 0) {									// 이펙트 on
								gameclass.goldupeffectStart.SetActive(true);					// 골드업 이펙트 on
								gameclass.goldupeffect.SetActive(true);							// 골드업 이펙트 on
							}
							gameclass.HeroArcherCurrentMP -= LuckguyMpComsum;					// 운좋은 놈을 했을 때 현재 마나에서 운좋은 놈 마나소비량만큼 없앰
							gameclass.MpInfoPrint();											// 마나 정보
						}
						else {																	// 그렇지 않을 경우
							gameclass.TextMentOpen(languageclass.Mpisnotenough);				// 마나가 부족합니다. 스킬 사용을 할 수 없어서 출력			
						}
					}
					else {																		// 쿨타임이 아직 안 끝났을 경우
						gameclass.TextMentOpen(languageclass.Currentlycooldown);				// 쿨타임 출력			
					}
				}
				else {																			// 스킬 지속시간이 있을 경우
					gameclass.TextMentOpen(languageclass.Itisnowused);							// 이미 사용중입니다. 출력
				}
			}
		}
	}
	
	// 히어로 라벨 포지션
	Vector3 heroLabelPosition() {
		// The world position is converted to screen space, then into the NGUI camera's world
		// space, so the label sits over the hero. Hero must already be set by the delayed lookup.
		Vector3 screenpos= Camera.main.WorldToScreenPoint(Hero.transform.position);				// 화면에 보이는 히어로 위치를 가져옴
		Vector3 newposition = UICamera.mainCamera.ScreenToWorldPoint(screenpos);				// UI에 보이는 히어로 위치를 가져옴
		// z is flattened onto the UI plane, and y is raised slightly so the number appears above
		// the hero.
		newposition.z = 0.0f;																	// z값 초기화
		newposition.y += 0.2f;																	// y값 증가
		return newposition;
	}
	
	// 체력, 마나 회복
	void HPMPHealling(GameObject go, UILabel label, float value) {
		go.SetActive(true);																		// 오브젝트 on
		go.transform.position = heroLabelPosition();											// 히어로 라벨 포지션
		// Shows the amount with a leading "+". A fractional value prints with its decimals.
		label.text = "+" + value.ToString();													// 체력회복 값을 string으로 레이블 출력
	}
	
	// 버프 아이콘 호출
	// 버프 아이콘이 5개 가지고 있기 때문에 5개의 오브젝트를 번갈아가며 사용함
	void bufficonOn(string iconName, float DurationTime) {
		// There are only 5 buff icon objects. The first inactive one is used; if all 5 are active,
		// no icon is shown for this buff.
		for(int i = 0; i < 5; i++) {															// 5번 실행
			if(!gameclass.HeroBuffIcon[i].active) {												// 버프 아이콘이 켜지지 않은 경우
				gameclass.HeroBuffIcon[i].SetActive(true); 										// 아이콘 이미지 표시
				gameclass.HeroBuffIcon[i].GetComponent<BuffIconLifeScripts>().life = DurationTime;	// 라이프시간을 스킬지속시간 + 추가스킬시간으로 함
				gameclass.HeroBuffIcon[i].GetComponent<BuffIconLifeScripts>().on = true;			// 버프 아이콘 on
				bufficonlifescripts = gameclass.HeroBuffIcon[i].GetComponent<BuffIconLifeScripts>();// 버프 아이콘 라이프 스크립트 정보 가져옴
				// Reparenting can change the icon's scale, so the scale is reset and the grid
				// re-laid out to place it among the other icons.
				gameclass.HeroBuffIcon[i].transform.parent = gameclass.BuffGrid.transform;			// 버프 아이콘의 부모를 그리드 오브젝트로 함
				gameclass.HeroBuffIcon[i].transform.localScale = Vector3.one;						// 버프 아이콘의 스케일
				gameclass.spriteHeroBuffIcon[i].spriteName = iconName;								// 아이콘 이름 표시 (버프 아이콘)
				gameclass.BuffGrid.Reposition();													// 그리드 오브젝트 재배치
				break;
			}
		}
	}
	
	// 스킬 데이터 불러옴
	void DataLoad() {
		XmlDocument data = new XmlDocument();													// xml 문서
		// Each slot has its own file, named by skillNumber. A missing or malformed file throws
		// here and stops the rest of Start.
		data.Load(Application.persistentDataPath + "/Skill" + skillNumber.ToString() + "Data.xml");	// xml 파일 로드
		XmlElement skillelement = data["Records"];												// records 엘리먼트 (첫번째 문서)
		
		// Every Record is read in turn, so the last one wins. DataSave writes exactly one.
		foreach(XmlElement skillrecord in skillelement.ChildNodes) {							// 자식 노드로 가짐
			// Attribute names carry the slot number and must match the names written in DataSave.
			skills[0].skillLevel = int.Parse(skillrecord.GetAttribute("skillLevel" + skillNumber.ToString()));								// 스킬 레벨 초기화
			skillLevelUpPrice = double.Parse(skillrecord.GetAttribute("skillLevelUpPrice" + skillNumber.ToString()));						// 스킬 레벨 증가가격 초기화

            fatalpower = float.Parse(skillrecord.GetAttribute("fatalpower" + skillNumber.ToString()));										// 치명타 파워 초기화
            HpRevpower = float.Parse(skillrecord.GetAttribute("HpRevpower" + skillNumber.ToString()));										// 치유 파워 초기화
            attackPowerUp = float.Parse(skillrecord.GetAttribute("attackPowerUp" + skillNumber.ToString()));								// 어택 파워 초기화
            LightningUpPower = float.Parse(skillrecord.GetAttribute("LightningUpPower" + skillNumber.ToString()));						// 라이트닝 파워 초기화
            weaponpower = float.Parse(skillrecord.GetAttribute("weaponpower" + skillNumber.ToString()));									// 무기강화 파워 초기화
            HpRecvPower = float.Parse(skillrecord.GetAttribute("HpRecvPower" + skillNumber.ToString()));									// 체력회복 파워 초기화
            Tapdamage = float.Parse(skillrecord.GetAttribute("Tapdamage" + skillNumber.ToString()));										// 탭뎀 초기화
            goldBoosterUpPower = float.Parse(skillrecord.GetAttribute("goldBoosterUpPower" + skillNumber.ToString()));					// 골드증가 파워 초기화

			// The cooldown is stored as whole seconds, because DataSave rounds it.
			skillcooltime = int.Parse(skillrecord.GetAttribute("skillcooltime" + skillNumber.ToString()));								// 스킬 쿨타임 초기화
			AddlevelUpPrice = double.Parse(skillrecord.GetAttribute("AddlevelUpPrice" + skillNumber.ToString()));						// 추가 스킬 레벨 업 가격 초기화
		}
	}
	
	// 스킬 데이터를 저장함
	public void DataSave() {
		// The flag is written before the file. If the save fails after this point, the next launch
		// will still try to load the file.
		gameplaynumber = 1;																			// 게임 플레이 넘버 1로 만듦
		// The save time is written in the current culture's format; Start reads it back with
		// DateTime.Parse to work out the offline time.
		PlayerPrefs.SetString("SaveLastTime", DateTime.Now.ToString());								// 마지막 시간 저장
		PlayerPrefs.SetInt("SkillDataSave", gameplaynumber);										// 스킬 데이터 저장
		XmlDocument data = new XmlDocument();														// xml 문서
		XmlElement records = data.CreateElement("Records");											// records 엘리먼트 (첫번째 문서)
		data.AppendChild(records);																	// records 엘리먼트 맨 마지막에 붙임
		XmlElement record = data.CreateElement("Record");											// record 엘리먼트 (두번째 문서)
		
		record.SetAttribute("skillLevel" + skillNumber.ToString(), skills[0].skillLevel.ToString());	// 스킬 레벨 저장						
		record.SetAttribute("skillLevelUpPrice" + skillNumber.ToString(), skillLevelUpPrice.ToString());	// 스킬 레벨 가격 저장
		
		record.SetAttribute("fatalpower" + skillNumber.ToString(), fatalpower.ToString());			// 치명타 파워 저장
		record.SetAttribute("HpRevpower" + skillNumber.ToString(), HpRevpower.ToString());			// 치유 파워 저장
		record.SetAttribute("attackPowerUp" + skillNumber.ToString(), attackPowerUp.ToString());	// 어택 파워 저장
		record.SetAttribute("LightningUpPower" + skillNumber.ToString(), LightningUpPower.ToString());	// 라이트닝 파워 저장
		record.SetAttribute("weaponpower" + skillNumber.ToString(), weaponpower.ToString());		// 무기강화 파워 저장
		record.SetAttribute("HpRecvPower" + skillNumber.ToString(), HpRecvPower.ToString());		// 체력회복 파워 저장
		record.SetAttribute("Tapdamage" + skillNumber.ToString(), Tapdamage.ToString());			// 탭뎀 저장
		record.SetAttribute("goldBoosterUpPower" + skillNumber.ToString(), goldBoosterUpPower.ToString());	// 골드증가 파워 저장
		// Rounded so that the whole-number parse in DataLoad can read it back.
		record.SetAttribute("skillcooltime" + skillNumber.ToString(), Mathf.Round(skillcooltime).ToString());	// 스킬 쿨타임 저장
		
		record.SetAttribute("AddlevelUpPrice" + skillNumber.ToString(), AddlevelUpPrice.ToString());// 추가 스킬레벨 업 가격 저장
		
		records.AppendChild(record);																// record 엘리먼트 맨 마지막에 붙임
		// The file is rewritten from scratch, keeping a single Record.
		data.Save(Application.persistentDataPath + "/Skill" + skillNumber.ToString() + "Data.xml");	// xml 파일 쓰기
	}
}
