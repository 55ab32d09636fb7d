/*
 * Drives the archer hero. A coroutine started in Start fires attacks on a timer scaled by attack
 * speed. Update keeps animations at double speed and falls back to the battle stance. rotationGet
 * turns the hero toward positionLook.
 */
using UnityEngine;
using System.Collections;

public class HeroArcher : MonoBehaviour {
	
	private GameManager gameManagerclass;
	private MonsterOn monsterOnclass;
	private SkillInventory skillinventory;

	private float ArcherAttackDelayTime = 2.40f;

	/// <summary>
	/// positionLook, AttackTimebool and attacktime are set from outside, and the timer only
	/// advances while AttackTimebool is true.
	/// </summary>
	[System.NonSerialized]
	public Vector3 positionLook;
	[System.NonSerialized]
	public bool AttackTimebool;
	[System.NonSerialized]
	public float attacktime;

	private GameObject Arrowon;

	public AudioClip HitSound;
	public AudioClip ShotSound;
	public AudioClip dieSound;
	public AudioClip reLiveSound;

	private PotionSlot speedpotion;

	// Use this for initialization
	void Start () {
		
		skillinventory = GameObject.FindGameObjectWithTag("SkillInventory").GetComponent<SkillInventory>();
		gameManagerclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		monsterOnclass = GameObject.FindGameObjectWithTag("MonsterManager").GetComponent<MonsterOn>();
		Arrowon = GameObject.Find("ArrowOn");
		speedpotion = GameObject.Find("Speed_Potion").GetComponent<PotionSlot>();
		StartCoroutine(Attack());

	}

	IEnumerator Attack()
	{
		
		while(true)
		{
			if(gameManagerclass.heroAlive)
			{
				if(AttackTimebool)
				{
					attacktime += Time.deltaTime;
				}
				// The speed stat plus the potion bonus, times 0.01 and capped at 2.33, is
				// subtracted from the 2.40 s base delay. For example, 100 + 20 gives 1.2, so the
				// hero attacks every 1.2 s. The cap keeps the interval at 0.07 s or more.
				float delaytime = ((gameManagerclass.HeroArcherAttackSpeed + speedpotion.attackspeed) * 0.01f);
				
				if(delaytime > 2.33f)
				{
					delaytime = 2.33f;
				}	
				if(attacktime > ArcherAttackDelayTime - delaytime)
				{
					if(AttackTimebool)
					{
						animation.PlayQueued("Attack", QueueMode.PlayNow);			
						// Above 2.2, which means combined speed over 220, the arrow is taken
						// straight from the pool instead of playing the ArrowOn animation.
						if(delaytime > 2.2f)
						{
							for(int i=0;i<5;i++)
							{
								if(!gameManagerclass.Arrow[i].active)
								{
									gameManagerclass.Arrow[i].SetActive(true);
									gameManagerclass.Arrowclass[i].Angles();
									break;
								}
							}
						}
						else 
						{
							Arrowon.animation.PlayQueued("ArrowOn", QueueMode.PlayNow);
						}
						attacktime = 0;
					}
				}
			}
			yield return null;
		}
	}

	

	public void rotationGet()
	{
		if(monsterOnclass.monsterSetLife)
		{
			Quaternion Rot = Quaternion.LookRotation((positionLook - transform.position).normalized) ;
			// Keeps only the yaw, so the hero never tilts up or down.
			Rot.eulerAngles = new Vector3(0, Rot.eulerAngles.y, 0);
			this.gameObject.transform.rotation = Rot;
		}
	}
	

	
	// Update is called once per frame
	void Update () 
	{
		if(gameManagerclass.heroAlive)
		{	
			foreach(AnimationState state in animation)
			{
				state.speed = 2.0f;
			}	
		
			if(!animation.IsPlaying("Attack"))
			{
				animation.CrossFade("pc_battlestay",1.0f);
			}
		
		}
	}

}
