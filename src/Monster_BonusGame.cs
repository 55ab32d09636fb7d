/*
 * Drives the bonus-game treasure monster. On enable it reads its slot from its object name, binds
 * and places that slot's HP bar, grows in from zero scale and clears the slot's death flag. Each
 * TreasureHunterAttack call pays gold, plays feedback and removes one HP. At zero HP, the die
 * coroutine ends the bonus game after half the Dead animation and shows the bonus popup. If the
 * life gauge empties first, MonsterRun ends it at once without the popup. Both paths mark the slot
 * dead, call MonsterDieCheck and deactivate the object.
 */
using UnityEngine;
using System.Collections;

public class Monster_BonusGame : MonoBehaviour {

	public AudioClip DeadSound;
	public AudioClip TakeDamageSound;
	public AudioClip GoldGetSound;
	public float attackspeed;
	public float Size;
	public float monstarhpbarposition;

	private BtnBonusGame btnbonusgameclass;
	private MonsterOn monsteronclass;	
	private UIProgressBar hpgage;
	private UIProgressBar LifeTimeGage;
	/// <summary>
	/// World-space Y offset above the monster where a hit effect is placed.
	/// </summary>
	private float hitEffectPosion = 7f;
	private UILabel LabelMonsterName;

	private int setNumber;
	private int slotNumber;

	/// <summary>
	/// die and MonsterRun move the HP bar to this local Y when the monster leaves.
	/// </summary>
	float hpgageYpos = 1000;//디즈에이ㅣㅂ되는 y포지션

	char sp = '_';//몬스터 이름 나누기

	/// <summary>
	/// Copied into lifetime and CurrentHP on every enable, so a reused object starts fresh. With
	/// MaxHp 50, it takes 50 attacks to kill the monster.
	/// </summary>
	float Maxlifetime = 8f;
	float MaxHp = 50f;

	GameObject MonsterHpBar;
	float lifetime;
	float CurrentHP;

	[System.NonSerialized]
	public bool alive;

	GameManager gameclass;

	GameObject Hero;
	HeroArcher HeroArcherclass;
	AchievementManager achievementclass;
	LimitScript limitscript;

	void OnEnable(){
		alive = true;
		lifetime = Maxlifetime;
		CurrentHP = MaxHp;

		achievementclass = GameObject.Find("AchievementManager").GetComponent<AchievementManager>();
		monsteronclass = GameObject.Find("MonsterManager").GetComponent<MonsterOn>();
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		Hero = GameObject.Find("Hero_Archer(Clone)");
		HeroArcherclass = Hero.GetComponent<HeroArcher>();

		// The object name is split on '_'. Part 1 goes to setNumber and part 2 to slotNumber, so
		// "X_3_2" uses "MonsterHPBar_2". A non-numeric part throws FormatException, and a name
		// without part 2 keeps the previous slotNumber.
		string fullname = gameObject.name;//_단위로 구분
		string[] parts = fullname.Split(sp);//_단위로 구분 할수있는 도구
		for( int i=0;i<parts.Length;i++)
		{
			if(i == 1)
			{
				setNumber = int.Parse(parts[i]);
			}
			if(i == 2)
			{
				slotNumber = int.Parse(parts[i]);
			}
		}
		// The bar is found by slot, so each slot needs a scene object named MonsterHPBar_ followed
		// by that number.
		MonsterHpBar = GameObject.Find("MonsterHPBar_" + slotNumber);
		
		// The main camera maps the monster's world position to the screen, and the UI camera maps
		// that screen point back into UI world space. This puts the bar over the monster; z is
		// then zeroed and monstarhpbarposition raises it.
		Vector3 screenpos = Camera.main.WorldToScreenPoint(this.transform.position);
		Vector3 guipos = UICamera.mainCamera.ScreenToWorldPoint(screenpos);
		
		guipos.z = 0;
		guipos.y += monstarhpbarposition;
		MonsterHpBar.transform.position = guipos;
		
		hpgage = MonsterHpBar.GetComponent<UIProgressBar>();
		// The bar's child 1 must hold the name label and child 2 the life-time gauge.
		LifeTimeGage = MonsterHpBar.transform.GetChild(2).GetComponent<UIProgressBar>();
		LabelMonsterName = MonsterHpBar.transform.GetChild(1).GetComponent<UILabel>();
		// languageNum 0 selects the Korean name; any other value selects the English one.
		if(gameclass.languageNum == 0)
		{
			LabelMonsterName.text = "트레져헌터";
		}
		else
		{
			LabelMonsterName.text = "Treasure Hunter";
		}

		monsteronclass.MonsterDie[slotNumber] = false;//몬스터 리스폰
		// Starting at zero scale lets ScaleRestore grow the monster into view.
		this.gameObject.transform.localScale = new Vector3(0,0,0);
		StartCoroutine( ScaleRestore() );
		HpPrint();
	}
	//---------------------리미트와 연결하는 스크립트
	public void classSetting(){
		// Hands this component to the LimitScript on the object named Limit.
		limitscript = GameObject.Find("Limit").GetComponent<LimitScript>();
		limitscript.treasureHumter = this.gameObject.GetComponent<Monster_BonusGame>();		
	}

	void HpPrint(){
		// With CurrentHP 30 of 50, the bar shows 0.6.
		float hp = (CurrentHP / MaxHp);
		hpgage.value = hp;
	}

	IEnumerator ScaleRestore()
	{
		// Adds a tenth of Size to every axis each frame and clamps to Size once x passes it.
		// Growth from zero therefore takes about ten frames.
		while(true) 
		{ 
			float Amount = Size * 0.1f;
			this.gameObject.transform.localScale = new Vector3 (this.gameObject.transform.localScale.x + Amount,this.gameObject.transform.localScale.y + Amount,this.gameObject.transform.localScale.z + Amount);
			if(this.gameObject.transform.localScale.x > Size )
			{
				this.gameObject.transform.localScale = new Vector3 (Size, Size, Size);
				break;
			}
			yield return null; 
		}
	}

	IEnumerator die(){//공격을 받아 몬스터가 죽을때
		monsteronclass.treasurehunter = false;
		alive = false;
		gameclass.BonusGamePopup.SetActive(true);
		monsteronclass.BonusGame = false;
		monsteronclass.BonusTime = 0;
		if(gameclass.SoundOnOff == 0)
		{
			audio.clip = DeadSound;
			audio.Play();
		}
		animation.PlayQueued("Dead", QueueMode.PlayNow);
		MonsterHpBar.transform.localPosition = new Vector3(0, hpgageYpos, 0);
		// Waits only half the Dead clip, so the slot is freed and the object disabled before the
		// animation ends.
		yield return new WaitForSeconds( animation["Dead"].length/2);
		monsteronclass.MonsterDie[slotNumber] = true;
		monsteronclass.MonsterDieCheck();

		gameclass.BonusGameSprite.SetActive(false);
		gameclass.BonusGameSprite_e.SetActive(false);

		this.gameObject.SetActive(false);
	}

	void MonsterRun(){//몬스터가 도망갈때
		monsteronclass.treasurehunter = false;
		alive = false;
		monsteronclass.BonusGame = false;
		monsteronclass.BonusTime = 0;
		MonsterHpBar.transform.localPosition = new Vector3(0, hpgageYpos, 0);
		monsteronclass.MonsterDie[slotNumber] = true;
		monsteronclass.MonsterDieCheck();

		gameclass.BonusGameSprite.SetActive(false);
		gameclass.BonusGameSprite_e.SetActive(false);

		this.gameObject.SetActive(false);

	}

	void GoldLabelOn(){
		// Uses the first inactive one of the ten pooled gold effects. With effects off, it still
		// stops there and shows nothing. If all ten are active, nothing happens.
		for(int i = 0; i < 10; i++){
			if(!gameclass.golddropeffect[i].activeSelf)
			{
				if(gameclass.EffectOnOff == 0)
				{
					gameclass.golddropeffect[i].SetActive(true);
					gameclass.golddropeffect[i].transform.position = new Vector3(transform.position.x, transform.position.y + 3f, transform.position.z);
				}
				break;
			}
		}
	}

	public void TreasureHunterAttack() {

		// Same pool rule as GoldLabelOn: the first inactive of ten hit effects is used, and only
		// when effects are on.
		for(int i=0;i<10;i++){
			if(!gameclass.HitEffect[i].active)
			{
				if(gameclass.EffectOnOff == 0)
				{
					gameclass.HitEffect[i].SetActive(true);
					Vector3 vec = this.gameObject.transform.position;
					vec.y += hitEffectPosion;
					gameclass.HitEffect[i].transform.position = vec;
				}
				break;
			}
		}

		animation.PlayQueued("takedamage", QueueMode.PlayNow);
		if(gameclass.SoundOnOff == 0)
		{
			audio.clip = TakeDamageSound;
			audio.Play();
			gameclass.audio.clip = GoldGetSound;
			gameclass.audio.Play();
		}
		// Gold per hit is ceil((1 + AddGold) * 0.03); with AddGold 100, that is ceil(3.03) = 4.
		// goldcount grows by AddGold only while it is under 1,500,000.
		gameclass.HaveGold += Mathf.Ceil((1 + gameclass.AddGold) * 0.03f);
		if(gameclass.goldcount < 1500000){
			gameclass.goldcount += gameclass.AddGold;
		}
		GoldLabelOn();
		gameclass.GoldGemInfoPrint();
		// One hit removes one HP. HpPrint still runs after die is started, so the bar drops to 0.
		CurrentHP--;
		if( CurrentHP <= 0){
			StartCoroutine(die());
		}
		HpPrint();
	}

	void Update () {

		// Every frame, each animation state's speed is set to attackspeed and Idle is cross-faded
		// in over 10 seconds.
		foreach (AnimationState state in this.animation) {
			state.speed = attackspeed;//얼마나 빠르게 할거냐
		}
		animation.CrossFade("Idle", 10f);

		// The gauge drains from 1 to 0 over Maxlifetime (8 s). At 0 the monster flees, unless it
		// is already dying.
		lifetime -= Time.deltaTime;
		LifeTimeGage.value = lifetime/Maxlifetime;

		if(lifetime <= 0 && alive)
		{
			MonsterRun();
		}
	}
}
