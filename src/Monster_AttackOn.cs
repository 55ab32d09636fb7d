using UnityEngine;

/// <summary>
/// Sits on a monster; when its attack fires it damages the hero, shows the number and handles hero
/// death.
/// </summary>
public class Monster_AttackOn : MonoBehaviour {
	
	
	private  GameObject gamemanagerobj;
	private  GameManager gameclass;
	

	public GameObject MonObj;
	MonsterAction MonsterActionclass;

	GameObject Hero;//히로에그 주인공 obj 
	HeroArcher HeroArcherClass;



	private  MonsterOn MonsterOnclass;//몬스터 매니저
	

	private SkillInventory skillinventory;//프레임 스킬 컨트롤러 담음

	GameObject[] BuffIcon= new GameObject[4];//프레임 스킬 비활성시 같이 보내는 버프 아이콘 출력

	public GameObject hitsoundobj;

	LimitScript limitclass;
	SaveScript savescript;

	bool Critical;

	float attackspeed=2.0f;
	
	void OnEnable()
	{
		savescript = GameObject.Find ("SaveManager").GetComponent<SaveScript>();
		limitclass = GameObject.Find ("Limit").GetComponent<LimitScript>();

		skillinventory = GameObject.FindGameObjectWithTag("SkillInventory").GetComponent<SkillInventory>();

		MonsterOnclass = GameObject.FindGameObjectWithTag("MonsterManager").GetComponent<MonsterOn>();



		
		gamemanagerobj = GameObject.Find("GameManager");
		gameclass = gamemanagerobj.GetComponent<GameManager>();


		Critical = false;
		


		MonsterActionclass = MonObj.GetComponent<MonsterAction>();
	

		Hero = GameObject.Find("Hero_Archer(Clone)");
	
		HeroArcherClass = Hero.GetComponent<HeroArcher>();

		attackspeed = MonsterActionclass.attackspeed;

	}
	
	//몬스터 출력 시간이 붙어 있으므로 몬스터를 Active시키면 자동으로 시간 카운트를 시작함
	//monster의 attack time이 특정시간을 넘어갔을때 호출됨
	void AttackStart()
	{
		
		if(gameclass.heroAlive==true && MonsterActionclass.life)
		{
			Critical = false;

			gameclass.HeroArcher.animation.PlayQueued("TakeDamage",QueueMode.PlayNow);
			
			if(gameclass.SoundOnOff==0)
			{
				Hero.audio.clip = HeroArcherClass.HitSound;
				Hero.audio.Play();
				hitsoundobj.audio.Play();
			}
			
			
			// Damage ranges from power minus 20% to power plus 5%, both rounded out and then
			// floored: power 100 gives 80 to 105.
			float damagetakingtemp = Mathf.Floor(MonsterActionclass.Powertemp  + Random.Range(-Mathf.Floor(MonsterActionclass.Powertemp*0.2f),Mathf.Ceil(MonsterActionclass.Powertemp*0.05f)));
			
			
			//공격 딜레이 시간 재설정 --> MonsterAction과 연결
			MonsterActionclass.MonsterAttackDelayTime = Random.Range(MonsterActionclass.AttackDelayMin,MonsterActionclass.AttackDelayMax) ;
			MonsterActionclass.attacktime = MonsterActionclass.MonsterAttackDelayTime;
			
			
			
			
			//보스의 필살기 대미지에 10%확률로 2배 대미지를 입힘				
			
			if(MonsterActionclass.montype==MonsterAction.monType.Boss)
			{
				int ran = Random.Range(0,10000);
				// Bosses crit when the roll is below 1000 of 10000, i.e. 10%, doubling damage
				// after the spread.
				if(ran<1000)//10% 확률로 크리티컬
				{
					Critical = true;
					damagetakingtemp=damagetakingtemp*2;
					
				}
			}
			
			
			
			
			
			gameclass.HeroArcherCurrentHP = gameclass.HeroArcherCurrentHP -damagetakingtemp;
			
			if(gameclass.HeroArcherCurrentHP <=0 )
				
			{
				HeroArcherClass.AttackTimebool = false;
				
				gameclass.HeroArcherCurrentHP = 0;
				
				
				
				
				
				
				gameclass.heroAlive =false;
				
				
				limitclass.fevermodeText.SetActive (false);
				
				
				
				
				
				gameclass.HeroArcher.animation.PlayQueued("pc_dead",QueueMode.PlayNow);
				
				
				
				if(gameclass.SoundOnOff==0)
				{
					Hero.audio.clip = HeroArcherClass.dieSound;
					Hero.audio.Play();
				}
				
				
				
				
				//버프 콘솔 킴
				//스킬 슬롯 버프가 true인 것들을 콘솔에 넘겨줘서 띄우게 함
				for(int i=0;i<5;i++)
				{
					gameclass.HeroBuffIcon[i].transform.parent = gameclass.panel.transform;
					gameclass.HeroBuffIcon[i].transform.localPosition = Vector3.one;
					
					gameclass.HeroBuffIcon[i].GetComponent<BuffIconLifeScripts>().on=true;
					
					
					gameclass.BuffGrid.Reposition();
					

					
					
					gameclass.HeroBuffIcon[i].SetActive(false);		
					
					
				}
				
				// Delay lets the death animation play before the game-over popup opens.
				Invoke("herodieaction",1.5f);
				
				
				
				//HP,MP회복
				gameclass.HeroArcherCurrentHP =  gameclass.MaxHp;
				gameclass.HeroArcherCurrentMP =  gameclass.Maxmp;
				
			}
			
			
			
			
			
			//데미지 라벨 붙여줌
			
			
			
			
			
			gameclass.HeroDamageLabel[gameclass.HeroDamageLabelcnt].SetActive(true);
			
			Vector3 screenpos = Camera.main.WorldToScreenPoint(Hero.transform.position);
			
			// gameclass.HeroPlayer과 monster 의 라벨링을 둘다 해주려면 정확한 카메라를 확인후 주어진 position 자체가 스크린 포지션인지 월드 포지션인지 확인후 변환 작업을 거쳐야함
			
			Vector3 worldPosition = UICamera.mainCamera.ScreenToWorldPoint(screenpos);
			worldPosition.z=0;
			worldPosition.y+=0.2f;//타격위치 보정
			
			
			
			gameclass.HeroDamageLabel[gameclass.HeroDamageLabelcnt].transform.position = worldPosition;
			
			
			
			
			if(Critical)
			{
				gameclass.HeroDamageUiLabel[gameclass.HeroDamageLabelcnt].text ="Critical\n"+ damagetakingtemp.ToString();
			}
			else 
			{
				gameclass.HeroDamageUiLabel[gameclass.HeroDamageLabelcnt].text =damagetakingtemp.ToString();
			}
			gameclass.HeroDamageLabelcnt++;
			
			
			// Damage labels form a ring of five slots; the index wraps to 0 after slot 4.
			if(gameclass.HeroDamageLabelcnt ==5)
			{
				gameclass.HeroDamageLabelcnt = 0; 
			}
			
			
			gameclass.HpInfoPrint();
		}
	}
	void herodieaction()
	{
		gameclass.HeroArcherCurrentHP = gameclass.MaxHp;
		gameclass.HeroArcherCurrentMP = gameclass.Maxmp;
		// Death resets wave progress to 1, matching the reset after a boss.
		gameclass.monsterCount=1;
		
		
		
		

		
		
		//게임오버 팝업창 켜줌
		gameclass.gameoverpopup.SetActive(true);
		//중간저장
		savescript.SaveOn ();
	}


	void Update () 
	{
		//배속속도에 맞춰서 몬스터 공격 애니메이션 변화시킴
		foreach(AnimationState state in animation)
		{
		state.speed = attackspeed;
		}
	}
}
