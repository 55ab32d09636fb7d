/*
 * Applies a tap strike to the first living non-Normal monster and shows a language-dependent fever
 * banner. limitattack works only while the hero is alive. When MonsterOn reports monsters present,
 * it hits one monster with sound, a pooled hit effect and a fatal-chance roll. While skill slot
 * 7's duration flag is set, it also adds booster gold on every tap. It forwards the tap to the
 * treasure hunter when that mode is on. Start caches the managers and schedules herofind, so
 * HeroArcherclass stays null for the first three seconds.
 */
using UnityEngine;

public class LimitScript : MonoBehaviour {
	
	public float LimitMax;//리밋 맥스
	[System.NonSerialized] //리밋
	public float CurrentLimit;
	
	public MonsterAction[] monsterAction = new MonsterAction[4];
	public GameObject[] monster = new GameObject[4];
	/// <summary>
	/// Count of monster slots that limitattack scans. The arrays hold four entries, so a value
	/// above 4 runs past them.
	/// </summary>
	[System.NonSerialized] //몬스터 한마리만 잡겠금
	public int num = 4;
	
	public AudioClip GoldGetSound;
	public AudioClip attackSound;
	
	private SkillInventory skillinventory;
	private GameManager gameclass;
	private AchievementManager achievementclass;
	
	public Monster_BonusGame treasureHumter;
	private float limitConsumption;
	
	public GameObject fevermodeText_e;
	public GameObject fevermodeText;
	
	public float chargeamount;
	private HeroArcher HeroArcherclass;
	private MonsterOn monsteronclass;
	
	void Start () {
		
		CurrentLimit = 0f;
		
		achievementclass = GameObject.Find ("AchievementManager").GetComponent<AchievementManager> ();
		gameclass = GameObject.FindGameObjectWithTag ("GameManager").GetComponent<GameManager>();
		monsteronclass = GameObject.FindGameObjectWithTag ("MonsterManager").GetComponent<MonsterOn>();
		skillinventory=GameObject.FindGameObjectWithTag ("SkillInventory").GetComponent<SkillInventory>();
		fevermodeText.SetActive (false);
		fevermodeText_e.SetActive (false);
		// herofind runs three seconds after Start, and HeroArcherclass is null until then.
		Invoke("herofind",3f);
	}
	void OnEnable(){
		
	}
	void herofind(){
		HeroArcherclass = GameObject.Find ("Hero_Archer(Clone)").GetComponent<HeroArcher> ();
	}
	public void limitattack() {//몬스터 데미지 적용.
		if (gameclass.heroAlive) {
			if (monsteronclass.monsteron) {
				// The break after a hit means one tap damages at most one monster, the first match
				// in slot order.
				for (int i = 0; i < num; i++) { //몇마리나 한방에 잡겠금
					// Any type but Normal qualifies, so None, Boss and MiniBoss monsters are hit,
					// and only while life is true.
					if (monsterAction[i].montype != MonsterAction.monType.Normal && monsterAction[i].life) {
						if (gameclass.SoundOnOff == 0) {//사운드 켜져 있을때 
							audio.clip = attackSound;
							audio.Play ();
						}
							
						if (gameclass.EffectOnOff == 0) {//이펙트 켜져 있을때 
							// Takes the first inactive effect of the 20 pooled in GameManager. If
							// all are active, no effect is shown but damage still applies.
							for (int j = 0; j < 20; j++) { //히트 이펙트 그래픽
								if (!gameclass.HitEffect [j].active) {
									gameclass.HitEffect [j].SetActive (true);
									Vector3 HitEffectPosition = monster [i].transform.position;
									HitEffectPosition.y += monsterAction [i].hitEffectPosion;//중앙 조정..
									HitEffectPosition.z -= 3;
									HitEffectPosition.x += 2;
									gameclass.HitEffect [j].transform.position = HitEffectPosition;
									break;
								}
							}
						}
						float maxDamage=gameclass.MaxTapdamage;
						// The integer roll is 0 to 9999, and the test is inclusive, so a combined
						// probability of 500 passes on 501 of 10000 rolls. Fatal damage is a
						// percentage: MaxTapdamage 100 with HeroArcherFatalDamage 250 gives
						// Ceil(250) = 250.
						int randomProb = UnityEngine.Random.Range (0, 10000);
						if (randomProb <= gameclass.HeroArcherFatalProbability+skillinventory.skillSlot[5].fatalUppower) {
							maxDamage=Mathf.Ceil(maxDamage*(gameclass.HeroArcherFatalDamage*0.01f));

						}
						// Passing true skips the random spread in hit, so the monster takes
						// exactly maxDamage.
						monsterAction [i].hit (maxDamage, string.Empty, true);
						break;
					}
				}
			}
			// This block sits outside the monster check, so booster gold is paid on each tap while
			// the hero is alive, whether or not a monster was hit.
			if (gameclass.skillslotsscripts [7].SkillDurationTimebool) {
				if (gameclass.EffectOnOff == 0) {//이펙트 켜져 있을때 
					for (int j = 0; j < 10; j++) {
						if (!gameclass.golddropeffect [j].active) {
							gameclass.golddropeffect [j].SetActive (true);
							gameclass.golddropeffect [j].transform.position = new Vector3 (-12.7f, 6.0f, 27.5f);
							break;
						}
					}
				}
				if (gameclass.SoundOnOff == 0) {
					gameclass.audio.clip = GoldGetSound;
					gameclass.audio.Play ();
				}
				gameclass.HaveGold += skillinventory.skillSlot[7].goldBoosterUpPower;
				// goldcount grows only while below 1,500,000, so the last add can carry it past
				// that limit by one booster amount.
				if(gameclass.goldcount <150000*10)
					gameclass.goldcount += skillinventory.skillSlot[7].goldBoosterUpPower;
				achievementclass.achievementCount[10] += skillinventory.skillSlot[7].goldBoosterUpPower;
				gameclass.GoldGemInfoPrint ();
			}
			if (monsteronclass.treasurehunter) {
				treasureHumter.TreasureHunterAttack();
			}
		}
	}
	void fevermodetextalpha(){
		TweenAlpha.Begin (fevermodeText, 0.5f, 0f);
	}
	void fevermodetextalpha_e(){
		TweenAlpha.Begin (fevermodeText_e, 0.5f, 0f);
	}
	
	/// <summary>
	/// languageNum 0 selects fevermodeText, and any other value selects fevermodeText_e. Alpha
	/// jumps to 1 at once, and after one second the Invoke fades it to 0 over half a second.
	/// </summary>
	public void LimitStart(){
		if (gameclass.languageNum == 0) {
			fevermodeText.SetActive (true);
			TweenAlpha.Begin (fevermodeText, 0f, 1f);
			Invoke ("fevermodetextalpha", 1f);
		} else {
			fevermodeText_e.SetActive (true);
			TweenAlpha.Begin (fevermodeText_e, 0f, 1f);
			Invoke ("fevermodetextalpha_e", 1f);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
