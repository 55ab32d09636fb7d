/*
 * Spawns and cycles the enemy groups of a stage. MonMake creates eleven inactive groups and three
 * rescue characters from Resources, and MonSetOn chooses which group to activate from the game
 * manager's monsterCount and the bonus flag. When the group's monsters die, MonsterDieCheck starts
 * MonsterCleaning, which counts the wave and activates the next group. During a boss battle it
 * starts SceneChange instead, which may rescue a child, grows monster stats, loads the next scene,
 * rebuilds the groups and restarts the cycle. HeroGet must run before MonMake, and MonMake before
 * MonSetOn, because they read the hero reference and the group array.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MonsterOn : MonoBehaviour {
	/// <summary>
	/// Index in norMonsterSet of the group MonsterRockOn last activated; every cleanup path
	/// deactivates this group.
	/// </summary>
	[System.NonSerialized]
	public int activemonsterSet;
	//모델을 읽어올때 필요한 변수
	string MonsterSetNumber;
	
	GameObject Hero;//히로에그 주인공 obj	
	HeroArcher HeroArcherclass;//히어로 아이처 스크립트
	/// <summary>
	/// Indices 0–3 are ordinary waves, 4–8 appear when monsterCount is a multiple of 3, 9 is the
	/// boss and 10 is the bonus game, as chosen in MonSetOn.
	/// </summary>
	[System.NonSerialized]
	public GameObject[] norMonsterSet = new GameObject[11];
	

	/// <summary>
	/// Dead flags for the active group. Only the first cnt entries are reset in MonsterRockOn and
	/// read in MonsterDieCheck.
	/// </summary>
	[System.NonSerialized]
	public bool[] MonsterDie = new bool[4];


	public MonsterAction[] MonsterActionClass= new MonsterAction[4];
	public SkillSlotScripts[] skillslot = new SkillSlotScripts[5];//몬스터 매니저가  스킬슬롯들에게 몬스터들의 정보를 넘겨줌
	[System.NonSerialized]
	public GameObject[] monsterHpBar = new GameObject[4];

	[System.NonSerialized]
	GameObject bossmonsterHpBar;


	GameObject[] children = new GameObject[3];

	GameManager gameclass;

	/// <summary>
	/// A monsterCount at or above this value starts the boss group. The label and gauge measure
	/// against bosscnt-1, so with 21 the label reads n/20.
	/// </summary>
	[System.NonSerialized]
	public float bosscnt = 21.0f;
	/// <summary>
	/// When false, MonsterCleaning leaves monsterCount unchanged, so waves repeat without reaching
	/// the boss; workChange toggles it.
	/// </summary>
	[System.NonSerialized]
	public bool workbool = true;


	public UILabel WaveLabel;
	
	public AudioClip criticalsound;//크리티컬 표시될때 나는 소리



	/// <summary>
	/// MonsterTargeting sets this to true when it picks a target; clearing or losing a group sets
	/// it back to false.
	/// </summary>
	public bool monsterSetLife;//몬스터셋이 살아있는지를 체크하는 변수

	UIProgressBar moncntgage;


	//미니게임 입장
	[System.NonSerialized]
	public bool BonusGame;

	public GameObject BGMManager;
	public AudioClip StageStartSound;
	public AudioClip BossBattleSound;
	public AudioClip BonusGameSound;

	SaveScript savescript;

	LimitScript limitclass;
	SkillInventory skillinventory;

	/// <summary>
	/// Grows every frame in BounsGameStart; nothing here resets it.
	/// </summary>
	[System.NonSerialized]
	public float BonusTime;//보너스 게임 제한 시간



	public float BonusGameCoolTime=300f;

	[System.NonSerialized]
	public bool monsteron;

	public Monster_BonusGame monsterbonusgame;

	public GPGSManager GPGsMag;

	AchievementManager achievementclass;

	/// <summary>
	/// Number of monsters in the active group, copied from MonsterTargeting.Num. SceneChange
	/// briefly reuses it as the count passed to halidomiconOnStart and then zeroes it.
	/// </summary>
	[System.NonSerialized]
	public int cnt;
	[System.NonSerialized]
	public bool treasurehunter;

	 int AllClearRewardcnt;

	/// <summary>
	/// working reads gameclass, moncntgage and the label, so it must follow these lookups.
	/// </summary>
	void Start () 
	{
		achievementclass = GameObject.Find("AchievementManager").GetComponent<AchievementManager> ();
		limitclass = GameObject.Find ("Limit").GetComponent<LimitScript>();
		savescript = GameObject.Find ("SaveManager").GetComponent<SaveScript>();
		moncntgage=GameObject.Find("BG_MonsterCountGage").GetComponent<UIProgressBar>();
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		skillinventory = GameObject.Find ("SkillInventory").GetComponent<SkillInventory>();
		for(int i=0;i<4;i++)
		{
			monsterHpBar[i] = GameObject.Find("MonsterHPBar_"+i.ToString());
		}
		bossmonsterHpBar = GameObject.Find("MonsterHPBar_Boss");
		working ();


		StartCoroutine (BounsGameStart());
	}




		/// <summary>
		/// Must run before MonMake, MonsterCleaning or SceneChange, which all dereference
		/// HeroArcherclass.
		/// </summary>
		public void HeroGet()
	{
		Hero = GameObject.Find("Hero_Archer(Clone)");
		HeroArcherclass = Hero.GetComponent<HeroArcher>();
	}





	//Stage이동시 몬스터  원래의 상태로 돌림
	public void  MonMake()
	{
		// The path uses the current scene, so scene 3 loads Monster/Scene3/MonSet_0 through
		// MonSet_10. The groups start inactive so that MonsterTargeting.OnEnable runs only when
		// MonsterRockOn picks one.
		for(int i=0;i<11;i++)
		{
			norMonsterSet[i] = Instantiate(Resources.Load("Monster/Scene"+gameclass.sceneNumber.ToString()+"/MonSet_"+i)) as GameObject;
			norMonsterSet[i].SetActive(false);
		}
	
		limitclass.fevermodeText.SetActive (false);
		limitclass.fevermodeText_e.SetActive (false);
		gameclass.BossmonsterMentballon.SetActive(false);
		gameclass.minibossBattle=false;
		gameclass.bossbattle=false;
	
		// Returns the four regular bars and the boss bar to fixed local positions for the new
		// stage.
		for(int i=0;i<4;i++)
		{
			monsterHpBar[i].transform.localPosition = new Vector3(0,667f,0);

		}
		bossmonsterHpBar.transform.localPosition = new Vector3(-195,755,0);
		
		HeroArcherclass.AttackTimebool = false;

		
		//어린이들 불려옴		
		for(int i=0;i<3;i++)
		{
			children[i]=Instantiate(Resources.Load("Children/Children_"+i)) as GameObject;		
			children[i].SetActive(false);
		}

	}
	//해당 몬스터 on
	//해당 몬스터 위치의 set을 불러옴
	void MonsterRockOn(int num)
	{
		// Activating the group runs its MonsterTargeting.OnEnable, which registers the monsters
		// with the camera ray and LimitScript.
		norMonsterSet[num].SetActive(true);
		// Only the first three of the five skill slots get the group.
		for(int i=0;i<3;i++)
		skillslot[i].MonsterSet = norMonsterSet[num];//스킬 슬록들에게 몬스터 셋 정보를 보낸다

		activemonsterSet = num;


		// The loop below assumes the group has at least cnt children and that cnt is no more than
		// 4, the size of MonsterDie.
		cnt = norMonsterSet[num].GetComponent<MonsterTargeting>().Num;
		
		for(int i=0;i<cnt;i++)
		{
			MonsterDie[i]=false;
			MonsterActionClass[i] = norMonsterSet[num].transform.GetChild(i).GetComponent<MonsterAction>();

		}

		// Instantiate appends (Clone), so this matches the bonus group at index 10.
		if( norMonsterSet[num].name=="MonSet_10(Clone)")
		{
			norMonsterSet[num].transform.GetChild(0).GetComponent<Monster_BonusGame>().classSetting();
			treasurehunter=true;
		}


		working ();
	}




	//구해주기 멘트 나오는 함수
	void SuccessfulrescueMent(string ment)
{
	// Turning the balloon off first makes the next SetActive(true) a fresh activation even when it
	// is already shown.
	if (gameclass.HeroMentballon.activeSelf) 
	{
			gameclass.HeroMentballon.SetActive (false);
	}
		gameclass.heromentballonLabel.text = ment;
		gameclass.HeroMentballon.SetActive(true);
}


	/// <summary>
	/// Checks in priority order: bonus, boss, every third wave, ordinary. For example, a
	/// monsterCount of 6 takes Random.Range(4,9), which gives 4–8 because the integer maximum is
	/// exclusive. BonusGame is not cleared here.
	/// </summary>
	public void MonSetOn()
	{
		monsteron = true;

		if (BonusGame) {
				if(gameclass.languageNum==0)
				{
					gameclass.BonusGameSprite.SetActive(true);
				}
				else 
				{
					gameclass.BonusGameSprite_e.SetActive(true);
				}
				MonsterRockOn (10);
						
				}

		else if (gameclass.monsterCount >= bosscnt) {
			gameclass.bossbattle = true;
			MonsterRockOn (9);
				// The count restarts at 1 as soon as the boss group is chosen, so the label shows
				// 1/20 during the next stage.
				gameclass.monsterCount = 1;
				
		} else if (gameclass.monsterCount % 3 == 0) {
			int random = Random.Range (4,9); 
			MonsterRockOn (random);
			
				
		} else   {
			int random = Random.Range (0,4);
			MonsterRockOn (random);
		}
		
	}
	//몬스터 체크 
	public void MonsterDieCheck()
	{
		monsteron = false;
		if(gameclass.bossbattle == false)
		{		
			if(gameclass.heroAlive == true)
			{
				if(cnt==4){
					if(MonsterDie[0] && MonsterDie[1]&& MonsterDie[2]&& MonsterDie[3])
					{			

						StartCoroutine(MonsterCleaning());
						limitclass.fevermodeText.SetActive(false);
						limitclass.fevermodeText_e.SetActive(false);
					}
				}
				else if(cnt==3){
					if(MonsterDie[0] && MonsterDie[1]&& MonsterDie[2])
					{			
						
							StartCoroutine(MonsterCleaning());
						limitclass.fevermodeText.SetActive(false);
						limitclass.fevermodeText_e.SetActive(false);
						
						
					}
				}
				else if(cnt==2){
				if(MonsterDie[0] && MonsterDie[1])
				{			
					
						StartCoroutine(MonsterCleaning());
						limitclass.fevermodeText.SetActive(false);
						limitclass.fevermodeText_e.SetActive(false);
					
					
				}
				}
				else if(cnt==1){
					if( MonsterDie[0] )
					{			
						
						StartCoroutine(MonsterCleaning());
						limitclass.fevermodeText.SetActive(false);
						limitclass.fevermodeText_e.SetActive(false);
					}
				}

			}
			
			
		}
		else //보스 몬스터를 잡을 때 이긴 경우 (보스를 몇개를 잡든 남는 몬스터가 없으면 성공)
		{
			if(gameclass.heroAlive == true)
			{
				if(cnt==4){
					if(MonsterDie[0] && MonsterDie[1]&& MonsterDie[2]&& MonsterDie[3])
					{			
							
						StartCoroutine(SceneChange(findchildren()));
						gameclass.bossClear=true;
						limitclass.fevermodeText.SetActive(false);
						limitclass.fevermodeText_e.SetActive(false);
						
					}
				}
				else if(cnt==3){
					if(MonsterDie[0] && MonsterDie[1]&& MonsterDie[2])
					{			
							
						StartCoroutine(SceneChange(findchildren()));
						gameclass.bossClear=true;
						limitclass.fevermodeText.SetActive(false);
						limitclass.fevermodeText_e.SetActive(false);
						
					}
				}
				else if(cnt==2){
					if(MonsterDie[0] && MonsterDie[1])
					{			
							
						StartCoroutine(SceneChange(findchildren()));
						gameclass.bossClear=true;
						limitclass.fevermodeText.SetActive(false);
						limitclass.fevermodeText_e.SetActive(false);
						
					}
				}
				else if(cnt==1){
					if( MonsterDie[0] )
					{			
						
						StartCoroutine(SceneChange(findchildren()));
						gameclass.bossClear=true;
						limitclass.fevermodeText.SetActive(false);
						limitclass.fevermodeText_e.SetActive(false);
					}
				}
			}
		}
	}


	bool findchildren()
	{

		// A value from 0–9999 below 3000 gives a 30% chance.
		int ran = Random.Range (0, 10000);
		if(ran<3000)//30% 확률로 구출에 성공
		{
			return true;
		}
		else
		{
			return false;
		}
	}


	/// <summary>
	/// The bonus path waits 2 seconds and leaves monsterCount unchanged. The normal path counts
	/// first and waits 1 second. Both save only after the next group is on.
	/// </summary>
	IEnumerator MonsterCleaning()
	{

		HeroArcherclass.AttackTimebool = false;
		if (BonusGame) {
			yield return new WaitForSeconds (2f);

		
			//해당 boss monset 레이지를 false로 변경해줌
			norMonsterSet [activemonsterSet].SetActive (false);

			monsterSetLife = false;
			MonSetOn ();

			//맵의 배경과 몬스터들이 없어짐
		} else {

			if(workbool)
			{
			gameclass.monsterCount++;
			}
			yield return new WaitForSeconds (1f);

		
			//해당 boss monset 레이지를 false로 변경해줌
			norMonsterSet [activemonsterSet].SetActive (false);

			monsterSetLife = false;
			MonSetOn ();
		}
		//몬스터 전원 사망시 게임저장
		savescript.SaveOn ();
	}
	
		/// <summary>
		/// Blocks background movement through scenechangebool, handles the rescue, applies stage
		/// difficulty, loads the next scene, rebuilds the groups and ends by calling MonSetOn.
		/// </summary>
		IEnumerator SceneChange(bool FindChildren)
	{
		//리더보드에 먼저 등록
		GPGsMag.Leaderboard_1();
			
		//씬이 바뀔때까지 진행을 멈춤
		gameclass.scenechangebool=true;
		HeroArcherclass.AttackTimebool = false;

		if(FindChildren)//아이들 찾았으면 이 코루틴 실행
		{
			achievementclass.achievementCount[1]++;
			//어린이들 찾았다는 효과
			yield return new WaitForSeconds (2f);
			if(gameclass.languageNum==0)
			{
				gameclass.findChildrenSprite.SetActive (true);
			}
			else 
			{
				gameclass.findChildrenSprite_e.SetActive(true);
			}


			// Picks one of the three rescue characters, indices 0–2.
			int ran = Random.Range(0,3);
			children[ran].SetActive(true);
			
			if(gameclass.languageNum==0)
			{
				string ment=string.Empty;
				int ran2 = Random.Range(0,3);
				if(ran2==0)
				{
					ment = "괜찮니? 이제 걱정마!";								
				}
				else if(ran2==1)
				{
					ment = "어서 왕궁으로 돌아가도록해!";									
				}
				else if(ran2==2) 
				{
					ment = "어서 나머지 아이들을 찾아야해!";									
				}
				SuccessfulrescueMent(ment);
			}
			else 
			{
				
				string ment=string.Empty;
				int ran2 = Random.Range(0,3);
				if(ran2==0)//괜찮니? 이제 걱정마!
				{
					ment = "Are you okay?\nNow, do not worry!";
				}
				else if(ran2==1)//어서 왕궁으로 돌아가도록해!
				{
					ment = "Do it to return to the palace!";
				}
				else if(ran2==2)//어서 나머지 아이들을 찾아야해!
				{
					ment = "Come to find the rest\nof the children!";
				}
				SuccessfulrescueMent(ment);
			}

			gameclass.FindChildrenCnt++;
			gameclass.childrencount++;
			
			GPGsMag.Leaderboard_2();
			
			if(gameclass.achievementBool_12==false)
			{
				GPGsMag.Achievement_12();
				gameclass.achievementBool_12 = true;
			}

			// The equality means this fires only on the rescue that brings childrencount to
			// exactly 100.
			if(gameclass.achievementBool_13==false && gameclass.childrencount==100 )
			{
				GPGsMag.Achievement_13();
				gameclass.achievementBool_13 = true;
			}



			yield return new WaitForSeconds (1f);
			
			// The reward amount grows with each full loop, for example 5 on the first loop and 7
			// after two.
			gameclass.RewardIconOnStart(5+gameclass.ClearNum,300,gameclass.AchievementReward);
			yield return new WaitForSeconds (1f);
		}
		

		
		// Scenes 8 and 16 lower the bonuses before the growth below is added. For example, at
		// scene 8 with ClearNum 0, AddMonpower goes -3 then +1, a net change of -2.
		if(gameclass.sceneNumber==16)
		{
			gameclass.AddMonpower-=3;
			gameclass.AddMonsterHp-=3;
			gameclass.AddMiniBossMonsterHp-=60;
			gameclass.AddBossMonsterHp-=120;


			if(gameclass.achievementBool_14==false )
			{
				GPGsMag.Achievement_14();
				gameclass.achievementBool_14 = true;
			}


			// ClearNum counts completed passes through all sixteen scenes and selects the growth
			// tier below.
			gameclass.ClearNum++;
		}
		else if(gameclass.sceneNumber==8)
		{
			gameclass.AddMonpower-=3;
			gameclass.AddMonsterHp-=3;
			gameclass.AddMiniBossMonsterHp-=60;
			gameclass.AddBossMonsterHp-=120;
		}
		
		
		//맵 변경 공지
		
		if(gameclass.languageNum==0)
		{
		
		gameclass.MapClearSprite.SetActive(true);
		}
		else
		{
			gameclass.MapClearSprite_e.SetActive(true);
		}



		//보스 배틀 끝나고 일정 몬스터 레벨 이상이면 비밀맵 오픈
		if(gameclass.monsterLevel>5)
		{
			// Only scenes 8 and 16 satisfy this, and only once monsterLevel is above 5.
			if(gameclass.sceneNumber%8==0)
			{
				cnt=1;
				
				
			
				//비밀맵 오픈하는 주문서 획득
			gameclass.halidomiconOnStart(cnt);
				
			}
		}
	
		yield return new WaitForSeconds(1.0f);
		
		//다음 stage로 이동
		gameclass.sceneNumber++;
		
		
		
		
		// After scene 16 the stage wraps back to 1.
		if(gameclass.sceneNumber==17)
		{
			gameclass.sceneNumber=1;
		}
		
		
		
		gameclass.monsterLevel++;
		

		//part에 따라서 몬스터 능력치 증가량 설정
		if(gameclass.ClearNum<6)
		{
			gameclass.AddMiniBossMonsterHp+=30;
			gameclass.AddBossMonsterHp+=60;
			gameclass.AddMonpower+=1;
			gameclass.AddMonsterHp+=1;			
		}
		else if(gameclass.ClearNum>=6 && gameclass.ClearNum<14)
		{
			gameclass.AddMiniBossMonsterHp+=35;
			gameclass.AddBossMonsterHp+=65;
			gameclass.AddMonpower+=2;
			gameclass.AddMonsterHp+=2;			
		}
		else if(gameclass.ClearNum>=14 && gameclass.ClearNum<25)
		{
			gameclass.AddMiniBossMonsterHp+=45;
			gameclass.AddBossMonsterHp+=75;
			gameclass.AddMonpower+=3;
			gameclass.AddMonsterHp+=3;			
		}
		else if(gameclass.ClearNum>=25 && gameclass.ClearNum<39)
		{
			gameclass.AddMiniBossMonsterHp+=60;
			gameclass.AddBossMonsterHp+=90;
			gameclass.AddMonpower+=4;
			gameclass.AddMonsterHp+=4;	
		}
		else if(gameclass.ClearNum>=39 && gameclass.ClearNum<56)
		{
			gameclass.AddMiniBossMonsterHp+=75;
			gameclass.AddBossMonsterHp+=105;
			gameclass.AddMonpower+=5;
			gameclass.AddMonsterHp+=5;	
		}
		else if(gameclass.ClearNum>=56 && gameclass.ClearNum<64)
		{
			gameclass.AddMiniBossMonsterHp+=90;
			gameclass.AddBossMonsterHp+=120;
			gameclass.AddMonpower+=6;
			gameclass.AddMonsterHp+=6;	
		}
		else if(gameclass.ClearNum>=64)
		{
			gameclass.AddMiniBossMonsterHp+=150;
			gameclass.AddBossMonsterHp+=300;
			gameclass.AddMonpower+=10;
			gameclass.AddMonsterHp+=10;	
		}
		
		
		//배경 레이어 요소 가림
		gameclass.BGTitle.SetActive(true);
		// Sets the alpha to 0 at once, then fades it to 1 over 0.5 seconds to cover the scene
		// load.
		TweenAlpha.Begin(gameclass.BGTitle,0f,0f);
		TweenAlpha.Begin(gameclass.BGTitle,0.5f,1f);
		
		yield return new WaitForSeconds(0.5f);
		
		//해당 boss monset 레이지를 false로 변경해줌 
		norMonsterSet[activemonsterSet].SetActive(false);
		
		
		//씬 이동
		Application.LoadLevel(gameclass.sceneNumber);



	


		// The hero is refilled to full HP and MP for the new stage.
		gameclass.HeroArcherCurrentHP = gameclass.MaxHp;
		gameclass.HeroArcherCurrentMP = gameclass.Maxmp;
		
		gameclass.HpInfoPrint();
		gameclass.MpInfoPrint();
		gameclass.MapNamePrint();
		
		yield return new WaitForSeconds(1f);
		// Builds a fresh set of groups for the new sceneNumber.
		MonMake();
		
		monsterSetLife = false;
		
		TweenAlpha.Begin(gameclass.BGTitle,0.5f,0f);
		
		gameclass.bossbattle=false;
		working ();		
		
		//스테이지 이동성공시 현재 진행정도 저장
		savescript.SaveOn();

		
		yield return new WaitForSeconds(0.5f);
		gameclass.BGTitle.SetActive(false);
		
		
		
		yield return new WaitForSeconds(0.5f);

		if(gameclass.languageNum==0)
		{
		// Scenes are numbered from 1, so scene n uses sprite n-1.
		gameclass.SceneNameSprite[gameclass.sceneNumber-1].SetActive(true);
		}
		else
		{
			gameclass.SceneNameSprite_e[gameclass.sceneNumber-1].SetActive(true);
		}
		//클리어 보상
		gameclass.AddGold++;
		
		yield return new WaitForSeconds(1f);
		
		
		if(gameclass.languageNum==0)
		{
			string ment=string.Empty;
			int ran = Random.Range(0,3);
			if(ran==0)
			{
				ment = "주저하지 말고 전진하는거야!";								
			}
			else if(ran==1)
			{
				ment = "아이들을 무슨 이유로...";								
			}
			else if(ran==2) 
			{
				ment = "세상은 정말 넓은 것 같아!";								
			}
			SuccessfulrescueMent(ment);
		}
		else 
		{
			string ment=string.Empty;
			int ran = Random.Range(0,3);
			if(ran==0)
			{
				ment = "I do not hesitate to forward!";								
			}
			else if(ran==1)
			{
				ment = "Children what reason ...";								
			}
			else if(ran==2) 
			{
				ment = "I think the world is really wide!";								
			}
			SuccessfulrescueMent(ment);
		}
		
		gameclass.bossClear = false;
		
		// Cleared before MonSetOn sets it again for the new group.
		cnt=0;
		
		// Shown once on the first loop at scene 13, then saved through assessBoolSave.
		if(gameclass.ClearNum==0 && gameclass.sceneNumber==13 && !gameclass.assessbool)
		{
			gameclass.assessObj.SetActive(true);
			gameclass.assessBoolSave();
		}
		
		//monsetOn 시켜줌!!!
		MonSetOn ();
		
		//배경 움직임 재개
		gameclass.scenechangebool=false;
		
	}
	


	/// <summary>
	/// The explore/wait button (wired in the scene): flips workbool and shows Adventure or Wait on
	/// the state label.
	/// </summary>
	public void workChange()
	{
		workbool = !workbool;
		GameObject.Find("LanguageManager").GetComponent<LanguageManager>().workprint();
	}

		/// <summary>
		/// For example, monsterCount 10 with bosscnt 21 sets the gauge to 10/20 = 0.5 and the label
		/// to 10/20.
		/// </summary>
		public void working()
		{
		
		if(gameclass.bossbattle)
		{
		WaveLabel.text="BOSS";
		}
		else
		{
			moncntgage.value=gameclass.monsterCount/(bosscnt-1);
			WaveLabel.text=gameclass.monsterCount.ToString()+"/"+(bosscnt-1).ToString();
		}
		}



//히로에가 죽었을때
	public void heordie()
	{
		// Marks every monster of the group dead and moves the HP bars back: bars of non-normal
		// types go to the boss position and normal ones to their own hpgageYpos.
		for(int i=0; i<cnt;i++)
		{
			MonsterDie[i] = true;//몬스터는 필살기 당하면 컨티뉴가 없다. 그걸 표현 해줌
			if(MonsterActionClass[i].montype!=MonsterAction.monType.Normal)
			{
				MonsterActionClass[i].MonsterHpBar.transform.localPosition = new Vector3(-195,755,0);
			}
			else 
			{
				MonsterActionClass[i].MonsterHpBar.transform.localPosition = new Vector3(0,MonsterActionClass[i].hpgageYpos,0);
			}

		}

		//해당 boss monset 레이지를 false로 변경해줌
		norMonsterSet[activemonsterSet].SetActive(false);
		monsterSetLife = false;

		//히로에가 죽을 시 스킬 지속 시간 진행을 중단시킴
		for(int i=0;i<3;i++)
		{
			// Zeroing the duration in the first three slots stops active skills from running on.
			skillslot[i].SkillDurationTime = 0;
		}

		//게임오버 체크
		gameclass.gameover();
	
	}

	/// <summary>
	/// Runs for the life of the object. Once the accumulated time passes BonusGameCoolTime (300
	/// seconds by default), BonusGame stays true until other code clears it.
	/// </summary>
	IEnumerator BounsGameStart()
	{
		while(true)
		{
			BonusTime+=Time.deltaTime;
			if(BonusTime>BonusGameCoolTime)
			{
				BonusGame=true;
			}
			yield return null;
		}
	}
}
