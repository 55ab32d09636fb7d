/*
 * Drives one monster from spawn to death: OnEnable rebuilds all its state each time the object is
 * activated, and a disable ends the cycle. On enable it caches the managers and reads set and slot
 * numbers from its own name. It faces the hero, rolls a gold reward, derives HP and power from
 * type and GameManager.monsterLevel, and binds an HP bar. It then grows the model in with
 * ScaleRestore and counts down an attack timer in Attack. Damage arrives through hit, either from
 * OnTriggerEnter on MainArrow contacts or from LimitScript. When HP reaches zero, monsterdie pays
 * out gold, achievements, items and gems, then aDead marks the slot dead in MonsterOn, retargets,
 * plays Dead and disables the object.
 */
using UnityEngine;
using System.Collections;

public class MonsterAction : MonoBehaviour {
	/// <summary>
	/// Captured from the transform at each enable.
	/// </summary>
	public Vector3 onpos;//마지막 예비 포인트 
	
	//**************************myaudio
	public AudioClip DeadSound;
	public AudioClip TakeDamageSound;
	public AudioClip GoldGetSound;
	//**************************myaudio
	
	public int Hitcount;

	/// <summary>
	/// Its renderer becomes render[0], whose material aDead sets back to bodyMaterials[0].
	/// </summary>
	public GameObject body;
	public GameObject Weapon;

	public GameObject AttackAni;
	public string monsterKind;
	public GameObject MonsterHpBar;
	/// <summary>
	/// Vertical offset, in UI-camera world units, that lifts a Normal monster's HP bar above its
	/// projected position.
	/// </summary>
	public float monstarhpbarposition;
	private UIProgressBar HpGage;
	private int setNumber;
	private int slotNumber;
	private GameObject Hero;
	private HeroArcher HeroArcherclass;
	private GameObject gamemanagerobj;
	private GameManager gameclass;
	private Inventory inventory;
	private AchievementManager achievementclass;
	public float Power;
	/// <summary>
	/// Added to the height of hit effects, both from arrows here and from LimitScript's strike.
	/// </summary>
	public float hitEffectPosion=0.5f;
	/// <summary>
	/// Effective attack power, derived in OnEnable from Power, AddMonpower, type and Hitcount.
	/// </summary>
	[System.NonSerialized] //파워
	public float Powertemp;
	public float RewardExp=1f;
	/// <summary>
	/// LimitScript only strikes monsters whose type is not Normal.
	/// </summary>
	public enum monType
	{
		None,
		Boss,Normal,MiniBoss
	}
	public int additemProb;
	public monType montype;
	public enum ActiveType
	{
		Attack,Defence,Heal
	}
	public ActiveType activeType;
	/// <summary>
	/// Rolled in OnEnable from monsterLevel and multiplied by type in monsterdie.
	/// </summary>
	private float RewardExptemp;
	private float RewardGoldtemp;
	private float RewardScoretemp;
	/// <summary>
	/// Y position that a Normal monster's HP bar is moved to on death.
	/// </summary>
	[System.NonSerialized]
	public float hpgageYpos=1000f;

	/// <summary>
	/// Full HP for this spawn. CurrentHP starts here, and the HP gauge shows their ratio.
	/// </summary>
	private float MaxHPtemp;
	private float CurrentHP;
	/// <summary>
	/// Cleared when HP reaches zero. LimitScript reads it to skip dead monsters.
	/// </summary>
	public bool life=true;
	public string MonaterName;
	public string MonaterNameEnglish;
	
	public float Size;
	/// <summary>
	/// Bounds for the random attack countdown chosen on each enable.
	/// </summary>
	public float AttackDelayMin=3f;
	public float AttackDelayMax=6f;
	/// <summary>
	/// Set as the speed of every animation state on each frame in Update.
	/// </summary>
	public float attackspeed=2f;
	public bool TargetBool;
	private GameObject monstermanager;
	private MonsterOn MonsterOnclass;
	private GameObject monset;
	public Material[] bodyMaterials = new Material[2];
	public Material[] weaponMaterials = new Material[2];
	[System.NonSerialized] //레이어 지정시에 쓰임.
	public Renderer[] render = new Renderer[2];
	
	
	private MonsterTargeting MonsterTargetingclass;
	private UIProgressBar AttackTimeGage;
	private Vector3 positionLook;
	
	/// <summary>
	/// Separator used to split the object name into set and slot numbers.
	/// </summary>
	private char sp='_';
	private UILabel LabelMonsterName;
	private LimitScript limitclass;
	private TreasureInventory treasureinventory;
	private SaveScript savescript;
	private GPGSManager GPGsMag;
	/// <summary>
	/// Gates the countdown in Attack. Setting it false makes that coroutine break out on its next
	/// frame while the hero is alive.
	/// </summary>
	private bool attack;
	/// <summary>
	/// Seconds left before attack animations start. It counts down from MonsterAttackDelayTime.
	/// </summary>
	[System.NonSerialized]
	public float attacktime;
	/// <summary>
	/// Full length of this spawn's countdown, used as the gauge denominator.
	/// </summary>
	[System.NonSerialized]
	public float MonsterAttackDelayTime;
	// Use this for initialization
	void Start () {
	}
	private SkillInventory skillinventory;
	void OnEnable () {
		// Every per-spawn value is reset here, because the same object is reused by turning it off
		// and on.
		zpos = 0f;
		onpos = transform.position;
		life = true;

		// Each lookup needs its named or tagged object to exist; otherwise GetComponent on a null
		// result throws.
		achievementclass = GameObject.Find ("AchievementManager").GetComponent<AchievementManager> ();
		limitclass = GameObject.Find ("Limit").GetComponent<LimitScript> ();
		skillinventory=GameObject.FindGameObjectWithTag ("SkillInventory").GetComponent<SkillInventory>();
		gamemanagerobj = GameObject.Find ("GameManager");
		
		treasureinventory = GameObject.Find ("TreasureManager").GetComponent<TreasureInventory> ();
		gameclass = gamemanagerobj.GetComponent<GameManager> ();
		inventory = GameObject.FindGameObjectWithTag ("Inventory").GetComponent<Inventory> ();
		savescript = GameObject.Find ("SaveManager").GetComponent<SaveScript> ();
		GPGsMag = GameObject.Find ("GPGSManager").GetComponent<GPGSManager> ();
		
		// The name is split on underscores; the second part becomes setNumber and the third
		// slotNumber, so a name like X_2_1 gives setNumber 2 and slotNumber 1. A part that is not a
		// number throws here.
		string[] parts = gameObject.name.Split (sp);
		
		for (int i = 0; i < parts.Length; i++) {
			if (i == 1) {
				setNumber = int.Parse (parts [i]);
			}
			if (i == 2) {
				slotNumber = int.Parse (parts [i]);
			}
		}
		// render[0] must be set before aDead swaps its material.
		render[0]=body.renderer;

		// The hero must exist under this exact name, or the following lines throw.
		Hero = GameObject.Find ("Hero_Archer(Clone)");
		positionLook=Hero.transform.position;
		// Only the yaw of the look rotation is kept, so the monster turns toward the hero but
		// stays upright.
		Quaternion rot = Quaternion.LookRotation ((positionLook - transform.position).normalized);
		rot.eulerAngles = new Vector3 (0, rot.eulerAngles.y, 0);
		transform.rotation = rot;
		HeroArcherclass = Hero.GetComponent<HeroArcher>();
		HeroArcherclass.AttackTimebool=true;//활 공격
		
		// Integer Random.Range(3, 6) gives 3 to 5. At level 10 the reward is 12 to 14; at level 40
		// it is Floor(26 + 8) = 34 plus 3 to 5, so 37 to 39.
		if (gameclass.monsterLevel < 33) {//몬스터 레밸이 33 전
			RewardGoldtemp = Mathf.Floor (UnityEngine.Random.Range (3, 6)) + (gameclass.monsterLevel - 1);
		} else {//몬스터 레밸이 34 이상
			RewardGoldtemp =Mathf. Floor (UnityEngine.Random.Range (3, 6)) + (Mathf.Floor ((26 + gameclass.monsterLevel * 0.2f)));
		}
		
		
		// Bosses start the fever banner and use the shared boss bar. HP is (level + 1) times
		// AddBossMonsterHp, replaced by fixed values for levels 1 to 4.
		if (montype == monType.Boss) {//보스일때 
			limitclass.LimitStart ();
			MonsterHpBar = GameObject.Find ("MonsterHPBar_Boss");
			MaxHPtemp = (gameclass.monsterLevel * gameclass.AddBossMonsterHp) + gameclass.AddBossMonsterHp;
			if (gameclass.monsterLevel == 1) {
				MaxHPtemp = 800;
			} else if (gameclass.monsterLevel == 2) {
				MaxHPtemp = 1200;
			} else if (gameclass.monsterLevel == 3) {
				MaxHPtemp = 1700;
			} else if (gameclass.monsterLevel == 4) {
				MaxHPtemp = 2300;
			}
			// Hitcount picks the power multiplier: with Power plus AddMonpower at 10, 3 gives 10,
			// 2 gives Ceil(17) = 17 and any other value gives 26.
			if (Hitcount == 3) {//오우거 혹은 가고일 보스
				Powertemp=Power + gameclass.AddMonpower;
			} else if (Hitcount == 2) {//고블린 보스
				Powertemp=Mathf.Ceil((Power + gameclass.AddMonpower) * 1.7f);
			} else {//붉은 용 보스
				Powertemp=Mathf.Ceil((Power + gameclass.AddMonpower) * 2.6f);
			}
			// Random.Range(0, 3) yields 0 to 2, so one of the three lines is always chosen.
			// languageNum 0 picks the first set.
			if (gameclass.languageNum == 0) {
				string ment=string.Empty;
				int randomint=Random.Range(0,3);
				if(randomint==0){
					ment="넌 지나갈 수 없어!";
				}else if(randomint==1){
					ment="하하하! 주인님을 위하여!";
				}else if(randomint==2){
					ment="네 미래는 아직\n쓰여지지 않았어.";
				}
				bossmonsterment(ment);
			} else {
				string ment=string.Empty;
				int randomint=Random.Range(0,3);
				if(randomint==0){
					ment="You shall not pass!";
				}else if(randomint==1){
					ment="Hahaha!\nFor the Master!";
				}else if(randomint==2){
					ment="Your future did\nnot yet written.";
				}
				bossmonsterment(ment);
			}
		}else if(montype == monType.MiniBoss){//미니 보스일때 
			// MiniBoss power is 0.6 of the matching boss value, rounded up: a base of 10 gives 6,
			// 11 or 16.
			gameclass.minibossBattle=true;
			limitclass.LimitStart ();
			MonsterHpBar = GameObject.Find ("MonsterHPBar_Boss");
			MaxHPtemp = (gameclass.monsterLevel * gameclass.AddMiniBossMonsterHp) + gameclass.AddMiniBossMonsterHp;
			if (gameclass.monsterLevel == 1) {
				MaxHPtemp = 400;
			} else if (gameclass.monsterLevel == 2) {
				MaxHPtemp = 800;
			} else if (gameclass.monsterLevel == 3) {
				MaxHPtemp = 1000;
			} else if (gameclass.monsterLevel == 4) {
				MaxHPtemp = 1150;
			}
			if (Hitcount == 3) {//오우거 혹은 가고일 보스
				Powertemp=Mathf.Ceil(((Power + gameclass.AddMonpower)*0.6f));
			} else if (Hitcount == 2) {//고블린 보스
				Powertemp=Mathf.Ceil(((Power + gameclass.AddMonpower) * 1.7f)*0.6f);
			} else {//붉은 용 보스
				Powertemp=Mathf.Ceil(((Power + gameclass.AddMonpower) * 2.6f)*0.6f);
			}
		} else {//일반몬스터일때
			
			// Normal monsters use the HP bar numbered by slotNumber from the object name, so that bar
			// must exist.
			MonsterHpBar = GameObject.Find ("MonsterHPBar_" + slotNumber);
			// Normal HP is (level + 1) times AddMonsterHp, so level 4 with 50 gives 250.
			MaxHPtemp = (gameclass.monsterLevel * gameclass.AddMonsterHp) + gameclass.AddMonsterHp;
			Powertemp = Power + gameclass.AddMonpower;
		}
		// The HP bar needs at least three children: index 2 holds the attack timer and index 1 the
		// name label.
		AttackTimeGage = MonsterHpBar.transform.GetChild (2).GetComponent<UIProgressBar> ();
		LabelMonsterName = MonsterHpBar.transform.GetChild (1).GetComponent<UILabel> ();
		if (gameclass.languageNum == 0) {
			LabelMonsterName.text = MonaterName;
		} else {
			LabelMonsterName.text = MonaterNameEnglish;
		}
		CurrentHP = MaxHPtemp;
		attacktime = 0f;
		// Scale starts at zero so ScaleRestore can grow the model in over the next frames.
		gameObject.transform.localScale = new Vector3(0,0,0);
		StartCoroutine (ScaleRestore ());
		TargetBool = false;
		attack = true;
		// Turned back on because death turns it off to stop further arrow hits.
		collider.enabled = true;
		// This clip is what OnTriggerEnter plays on contact.
		audio.clip=TakeDamageSound;
		if (montype != monType.Normal) {//보스 미니보스
			MonsterHpBar.transform.localPosition=new Vector3(-245,420,0);
			HpGage = MonsterHpBar.GetComponent<UIProgressBar> ();
		}else{
			// Projects the monster from the main camera to the screen, then into UI-camera world
			// space, so the bar follows it on screen.
			Vector3 screenpos =Camera.main.WorldToScreenPoint(transform.position);
			Vector3 WorldPosition = UICamera.mainCamera.ScreenToWorldPoint (screenpos);
			WorldPosition.z = 0;
			WorldPosition.y+=monstarhpbarposition;
			MonsterHpBar.transform.position = WorldPosition;
			HpGage = MonsterHpBar.GetComponent<UIProgressBar> ();
		}
		HPgagePrint ();
		// Float Random.Range picks a delay between the two bounds. attacktime starts full, so the
		// timer gauge begins at 1.
		MonsterAttackDelayTime = UnityEngine.Random.Range (AttackDelayMin, AttackDelayMax);
		attacktime = MonsterAttackDelayTime;
		StartCoroutine (Attack ());
		monstermanager = GameObject.Find ("MonsterManager");
		MonsterOnclass = monstermanager.GetComponent <MonsterOn> ();
		// Marks this slot alive in MonsterOn. aDead sets it true again.
		MonsterOnclass.MonsterDie [slotNumber] = false;
		// ScaleRestore only uses MonsterTargetingclass after several frames of growth, by which
		// time this call has set it.
		tOnEnable ();
	}
	/// <summary>
	/// Turning the balloon off first makes the next SetActive(true) a fresh activation, even while
	/// an earlier line is still shown.
	/// </summary>
	void bossmonsterment(string ment){
		if(gameclass.BossmonsterMentballon.activeSelf){
			gameclass.BossmonsterMentballon.SetActive(false);
		}
		gameclass.BossmonsterMentballonLabel.text=ment;
		gameclass.BossmonsterMentballon.SetActive (true);
	}
	void tOnEnable () {
		// The set object must be named MonSet_ plus setNumber plus (Clone), taken from this
		// monster's own name.
		monset = GameObject.Find ("MonSet_" + setNumber + "(Clone)");
		MonsterTargetingclass = monset.GetComponent <MonsterTargeting> ();
	}
	/// <summary>
	/// Runs once per frame. While the hero is dead it only yields, so the countdown pauses. Once
	/// attacktime is zero or less, the attack animations are requested on each later frame.
	/// </summary>
	IEnumerator Attack(){
		while (true) {
			if (gameclass.heroAlive) {
				if (attack) {
					attacktime -= Time.deltaTime;
					AttackTimePrint ();
				} else if (!attack) {
					break;
				}
				if (attacktime <= 0f) {
					
					animation.Play ("Attack01");
					// Needs a clip named monsterKind followed by _AttackOn on the AttackAni
					// object.
					AttackAni.animation.Play(monsterKind+"_AttackOn");
					if (animation.IsPlaying ("Idle")) {
						animation.CrossFade ("Attack01", 10f);
					}
				}
			}
			yield return null;
		}
	}
	/// <summary>
	/// With 2 of 4 seconds left the gauge shows 0.5. After the countdown passes zero the ratio goes
	/// negative.
	/// </summary>
	void AttackTimePrint(){
		float amount = attacktime / MonsterAttackDelayTime;
		AttackTimeGage.value = amount;
	}
	/// <summary>
	/// Order matters: the slot is marked dead and MonsterOn checks the wave before the HP bar is
	/// moved and targeting moves on. The object is disabled only after half the Dead clip.
	/// </summary>
	IEnumerator aDead(){//죽는연결 코루틴
		render[0].sharedMaterial = bodyMaterials [0];
		if (gameclass.SoundOnOff == 0) {//사운드 켜져 있을때 
			audio.clip = GoldGetSound;
			audio.Play ();
		}
		MonsterOnclass.MonsterDie [slotNumber] = true;
		MonsterOnclass.MonsterDieCheck ();
		//죽을땐 MonsterTargeting이렇게 함수를 호출해줘야된다.
		gameclass.minibossBattle=false;
		gameclass.bossbattle=false;
		// This flag is what ends the Attack loop, on its next frame while the hero is alive.
		attack = false;
		StopCoroutine ("Attack");
		
		animation.PlayQueued ("Dead", QueueMode.PlayNow);//하나만 재생하기 
		if (montype != monType.Normal) {//보스 미니보스
			MonsterHpBar.transform.localPosition=new Vector3(-195,755,0);
		}else{
			MonsterHpBar.transform.localPosition=new Vector3(0,hpgageYpos,0);
		}
		MonsterTargetingclass.MonSterTargeting ();
		// Disables the object halfway through the Dead clip, not at its end.
		yield return new WaitForSeconds (animation ["Dead"].length/2);//다이 애니메이션길이의 반만큼 기다리겠금
		Off ();
	}
	//애니메이션 하면 할수록 이상해짐.
	IEnumerator ScaleRestore(){//처음에 크기키워주기 
		while (true) {

			float Amount = Size * 0.3f;
			gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x+Amount,gameObject.transform.localScale.y+Amount,gameObject.transform.localScale.z+Amount);
			if (gameObject.transform.localScale.x > Size) {
				gameObject.transform.localScale = new Vector3(Size,Size,Size);
				if (slotNumber == 0) {
					MonsterTargetingclass.MonSterTargeting ();
					HeroArcherclass.AttackTimebool=true;//활 공격
				}
				break;
			}
			yield return null;
		}
	}
	void Off () {
		gameObject.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
		// Every frame sets the speed of every state to attackspeed and starts a ten-second
		// crossfade toward Idle, so Attack01 and takedamage ease back to Idle.
		foreach (AnimationState state in animation) {
			state.speed = attackspeed;
		}
		animation.CrossFade ("Idle", 10f);
	}
	void HPgagePrint(){
		// 300 of 1200 HP shows 0.25. Overkill damage can drive the ratio below zero.
		float amount = CurrentHP / MaxHPtemp;
		HpGage.value = amount;
	}
	private float zpos;
	private Vector3 UIdamegeLabel_WorldPos;
	/// <summary>
	/// Without lightning, damage is power plus a random spread from minus Floor(5%) to plus
	/// Ceil(20%), floored: power 100 gives 95 to 120. With lightning, power is used as is. Cri is
	/// put in front of the number on the damage label.
	/// </summary>
	public void hit(double power,string Cri,bool lightning) {
		double damage=0;

		if(!lightning){
			damage=Mathf.Floor((float)(power+UnityEngine.Random.Range(-Mathf.Floor(((float)power*0.05f)),Mathf.Ceil(((float)power*0.2f)))));
		}else{
			damage=power;
		}

		CurrentHP-=(float)damage;
		// Uses the first inactive label among the 20 pooled in GameManager. If all are busy, no
		// label appears but damage still counts.
		for(int i=0;i<20;i++){
			if(!gameclass.MonDamageLabel[i].activeSelf){
				gameclass.MonDamageLabel[i].SetActive(true);
				Vector3 screenpos =Camera.main.WorldToScreenPoint(transform.position);
				UIdamegeLabel_WorldPos = UICamera.mainCamera.ScreenToWorldPoint (screenpos);
				UIdamegeLabel_WorldPos.z = 0f;
				UIdamegeLabel_WorldPos.y+=0.2f;
				gameclass.MonDamageLabel[i].transform.position=UIdamegeLabel_WorldPos;
				gameclass.MonDamageUiLabel[i].text=Cri+damage.ToString();
				break;
			}
		}

		HPgagePrint ();
		// The hit reaction is skipped while Attack01 plays, so it does not cut an attack short.
		if (!animation.IsPlaying ("Attack01")) {//attack상태가 아니었을때 hit모션 재생
			animation.PlayQueued ("takedamage", QueueMode.PlayNow);//damage를 입을때 무조건 보여주기.
		}
		// Death path: achievement 0 goes up, the monster is marked dead, and the bow and collider
		// are turned off before rewards are paid.
		if (CurrentHP <= 0) {
			achievementOk(0);//몬스터 10마리 잡기
			life = false;
			HeroArcherclass.AttackTimebool=false;//활 공격 중지
			collider.enabled = false;//몬스터 와꾸 못맞추게 하기
			if (gameclass.SoundOnOff == 0) {//사운드 켜져 있을때 
				// Plays on the GameManager's audio, so the sound is not cut off when this object
				// is disabled.
				gamemanagerobj.audio.clip = DeadSound;
				gamemanagerobj.audio.Play ();
			}
			if (montype == monType.Boss) {//보스가 죽었을때 
				if(gameclass.languageNum==0){
					string ment=string.Empty;
					int randomint=Random.Range(0,3);
					if(randomint==0){
						ment="저항은 소용없다.";
					}else if(randomint==1){
						ment="세상은 우리 것이다.";
					}else if(randomint==2){
						ment="지옥에 더이상 공간이\n없을 때 시체들은\n땅 위를 걷는다.";
					}
					bossmonsterment(ment);
				}else{
					string ment=string.Empty;
					int randomint=Random.Range(0,3);
					if(randomint==0){
						ment="Resistance is futile";
					}else if(randomint==1){
						ment="The world will we.";
					}else if(randomint==2){
						ment="When there is no\nmore room in hell\nof walking corpses\non the ground.";
					}
					bossmonsterment(ment);
				}
			}
			monsterdie();
			
		}	
	}
	void achievementOk(int num){
		achievementclass.achievementCount[num]++;
	}
	/// <summary>
	/// Gold is multiplied by type: a roll of 12 pays 120 for a Boss, 36 for a MiniBoss and 12
	/// otherwise. goldcount grows only while below 1,500,000. Achievement 10 goes up once per gold
	/// unit through the loop.
	/// </summary>
	void monsterdie() {
		
		float goldDrop;
		if(montype == monType.Boss){
			goldDrop=RewardGoldtemp*10;
		}else if(montype == monType.MiniBoss){
			goldDrop=RewardGoldtemp*3;
		}else{
			goldDrop=RewardGoldtemp;
		}
		gameclass.HaveGold += goldDrop;
		if (gameclass.goldcount < 1500000) {//150000x10
			gameclass.goldcount += goldDrop;
		}


		for(int i=0;i<goldDrop;i++){
			achievementclass.achievementCount[10]++;
		}


		// The gold effect appears at the monster's position, from the first free one of the ten
		// pooled.
		if (gameclass.EffectOnOff == 0) {//이펙트 켜져 있을때 
			for (int j = 0; j < 10; j++) {
				if (!gameclass.golddropeffect [j].activeSelf) {
					gameclass.golddropeffect [j].SetActive (true);
					gameclass.golddropeffect [j].transform.position = transform.position;
					break;
				}
			}
		}
		gameclass.GoldGemInfoPrint ();
		
		// For listed pairs of ClearNum and sceneNumber, a Boss kill grants a fixed item. Any other
		// pair falls back to the random drop in itemget.
		if (montype == monType.Boss) {//보스일때 아주 낮은 확률로 보스 처돌했을 때 장비 획득
			if (gameclass.ClearNum == 0 && gameclass.sceneNumber == 5) {
				inventory.itemGet (1);
			}else if(gameclass.ClearNum == 0 && gameclass.sceneNumber == 16){
				inventory.itemGet (3);
			}else if (gameclass.ClearNum == 1 && gameclass.sceneNumber == 8) {//common item grab
				inventory.itemGet (2);
			}else if (gameclass.ClearNum == 2 && gameclass.sceneNumber == 16) {//common item grab
				inventory.itemGet (4);
			}else if (gameclass.ClearNum == 5 && gameclass.sceneNumber == 16) {//무기1 11번 검
				inventory.itemGet (10);
			}else if (gameclass.ClearNum == 7 && gameclass.sceneNumber == 16) { //무기5 12번 로드
				inventory.itemGet (12);
			}else if (gameclass.ClearNum == 9 && gameclass.sceneNumber == 16) { //무기10 13ㄴ 카타나
				inventory.itemGet (13);
			}else if (gameclass.ClearNum == 14 && gameclass.sceneNumber == 16) {//무기30 21번 창
				inventory.itemGet (21);
			}else if (gameclass.ClearNum == 17 && gameclass.sceneNumber == 16) {//무기50 23번 보우건
				inventory.itemGet (23);
			}else if (gameclass.ClearNum == 20 && gameclass.sceneNumber == 16) {//무기70 장비 
				inventory.itemGet (24);
			}else if (gameclass.ClearNum == 25 && gameclass.sceneNumber == 16) {//무기90 34번 국화검
				inventory.itemGet (34);
			}else if (gameclass.ClearNum == 30 && gameclass.sceneNumber == 16) {//무기110 36번 아쿠아스트로
				inventory.itemGet (36);
			}else if (gameclass.ClearNum == 35 && gameclass.sceneNumber == 16) {//무기120 37번 레이어 캐논
				inventory.itemGet (37);
			}else if (gameclass.ClearNum == 45 && gameclass.sceneNumber == 16) {//무기130 45번 룬 블레이드
				inventory.itemGet (45);
			}else if (gameclass.ClearNum == 50 && gameclass.sceneNumber == 16) {//방어구150 47번 철판
				inventory.itemGet (47);
			}else if (gameclass.ClearNum == 60 && gameclass.sceneNumber == 16) {//방어구180 48번 강철 갑옷
				inventory.itemGet (48);
			}else if (gameclass.ClearNum == 70 && gameclass.sceneNumber == 16) {//방어구210 57번 명장의 갑옷(각반)
				inventory.itemGet (57);
			}else {//유니크 장비 나타나는 조건
				itemget ();
			}
		} else {
			itemget ();
		}
		// The gem roll is inclusive against GemDropprov. One roll in ten gives the larger amount:
		// at ClearNum 10 that is Floor(8) = 8 gems, otherwise Floor(4) = 4.
		int gemProb=UnityEngine.Random.Range(0,10000);
		if (gemProb<=gameclass.GemDropprov) { //보석 획득 

			int gemKindProv = UnityEngine.Random.Range (0, 100); //젬일때는 기본드랍입니다.
			if (gemKindProv < 10) {
				gameclass.RewardIconOnStart(Mathf.Floor(gameclass.ClearNum*0.6f+2f),30,gameclass.AddGemReward);

			} else { 
				gameclass.RewardIconOnStart(Mathf.Floor(gameclass.ClearNum*0.3f+1f),30,gameclass.AddGemReward);

			}
		}

		// Started last, so every reward is paid before the death sequence runs.
		StartCoroutine(aDead());//몬스터의 죽는 애니메이션

	}
	/// <summary>
	/// The drop test is strict, unlike the inclusive gem test. Integer Random.Range excludes its
	/// maximum, so ClearNum 3 to 7 gives items 0 to 5 and ClearNum 8 to 18 gives 6 to 15. ClearNum
	/// 2 or lower gives nothing even when the roll passes.
	/// </summary>
	void itemget(){
		int randomProb = UnityEngine.Random.Range (0, 10000);
		if (randomProb < gameclass.itemDropprov) {

			if (gameclass.ClearNum > 2 && gameclass.ClearNum < 8) {
				inventory.itemGet(UnityEngine.Random.Range(0,6));
			} else if (gameclass.ClearNum >= 8 && gameclass.ClearNum < 19) {
				inventory.itemGet(UnityEngine.Random.Range(6,16));
			} else if (gameclass.ClearNum >= 19 && gameclass.ClearNum < 36) {
				inventory.itemGet(UnityEngine.Random.Range(16,28));
			} else if (gameclass.ClearNum >= 36 && gameclass.ClearNum < 56) {
				inventory.itemGet(UnityEngine.Random.Range(28,40));
			} else if (gameclass.ClearNum >= 56 && gameclass.ClearNum < 81) {
				inventory.itemGet(UnityEngine.Random.Range(40,52));
			} else if (gameclass.ClearNum >= 81) {
				inventory.itemGet(UnityEngine.Random.Range(52,60));
			}
		}	
	}
	/// <summary>
	/// Any trigger contact plays this monster's audio while the hero is alive, but only MainArrow
	/// contacts deal damage.
	/// </summary>
	void OnTriggerEnter(Collider coll) {
		if (gameclass.heroAlive) {
			if (gameclass.SoundOnOff == 0) {//사운드 켜져 있을때 
				audio.Play ();
			}
			if (coll.gameObject.CompareTag ("MainArrow")) {
			
			
				if (gameclass.EffectOnOff == 0) {//이펙트 켜져 있을때 
					for (int i = 0; i < 20; i++) { //기본공격 히트 이펙트 그래픽
						if (!gameclass.HitEffect [i].active) {
							gameclass.HitEffect [i].SetActive (true);
							Vector3 pos = coll.transform.position;
							pos.y += hitEffectPosion;
							pos.z -= 1;
							gameclass.HitEffect [i].transform.position = pos;
							break;
						}
					}
				}
				
				double maxDamage = gameclass.MaxAttackpower;
				int randomProb = UnityEngine.Random.Range (0, 10000);
			
				// A fatal roll shakes the screen and scales damage by HeroArcherFatalDamage as a
				// percentage: 40 at 300 gives 120. hit then applies its spread, so the result is
				// 114 to 144.
				if (randomProb <= gameclass.Maxfatalpro+skillinventory.skillSlot[5].fatalUppower) {
					gameclass.shake =0.15f;
					maxDamage =Mathf.Ceil((float) maxDamage*(gameclass.HeroArcherFatalDamage*0.01f));
					if (gameclass.SoundOnOff == 0) {//사운드 켜져 있을때 
						MonsterOnclass.audio.clip = MonsterOnclass.criticalsound;
						MonsterOnclass.audio.Play ();
					}
					hit (maxDamage,"Critical\n",false);
					
				} else {
					hit (maxDamage,string.Empty,false);
				}
			}
		}
	}
}
