/*
 * Sits on the root of a monster group. Each time MonsterOn activates the group, it turns on the
 * group's monsters and registers them with the camera ray, LimitScript and the game manager. In
 * the bonus group it only activates them and hands their Monster_BonusGame to MonsterOn.
 * MonSterTargeting makes the first living monster the hero's and arrows' target and highlights it.
 */
using UnityEngine;

public class MonsterTargeting : MonoBehaviour {

	private GameObject hero;
	private  HeroArcher archerclass;
	
	private  GameObject gamemanagerobj;
	private  GameManager gameclass;
	
	private  GameObject mCamera;//레이케스트에서 몬스터가 타겟팅 되는지 보려고 등록
	private  CameraRay RayCastClass;
	

	
	private MonsterOn MonsterClass;//타겟팅해서 몬스터 onn에 bool값 전달
	
	public string MonsterSetNumber; 
	/// <summary>
	/// Number of monsters in the group; MonsterOn copies it into cnt, so it must not exceed 4.
	/// </summary>
	public int Num;

	public GameObject[] MonsterNumber = new GameObject[4];//NomalMoster0,1,2,3 받아오기

	private MonsterAction[] MonsterActionClass= new MonsterAction[4];
	
	LimitScript limitclass;

	/// <summary>
	/// Runs every time MonsterRockOn reactivates the group, so all references are looked up again
	/// each time.
	/// </summary>
	void OnEnable()
	{


		limitclass = GameObject.Find ("Limit").GetComponent<LimitScript>();
		MonsterClass = GameObject.Find ("MonsterManager").GetComponent<MonsterOn>();

		hero = GameObject.Find("Hero_Archer(Clone)");
	
		archerclass = hero.GetComponent<HeroArcher>();

		gamemanagerobj = GameObject.Find("GameManager");
		gameclass = gamemanagerobj.GetComponent<GameManager>();
		gameclass.monSterTargeting = gameObject.GetComponent<MonsterTargeting>();
		
		mCamera = GameObject.Find("main_camera");
		RayCastClass = mCamera.GetComponent<CameraRay>();



		RayCastClass.Num = Num;

		if(!MonsterClass.BonusGame)
		{
			for(int i=0;i<Num;i++)
			{
				MonsterNumber[i].SetActive(true);	//셋 안에아이들 활성화 해주기	


				MonsterActionClass[i] = MonsterNumber[i].GetComponent<MonsterAction>();

				RayCastClass.MonsterNumber[i] = MonsterNumber[i];
				RayCastClass.MonsterActionClass[i] = MonsterNumber[i].GetComponent<MonsterAction>();
				//저장은 하지만 DEACTIVE 상태이므로 GET COMPO로는 받아오지 못함
			}
			monsterlistSet ();
		}
		else
		{
			for(int i=0;i<Num;i++)
			{
				MonsterNumber[i].SetActive(true);	//셋 안에아이들 활성화 해주기
				// Each pass overwrites the reference, so MonsterOn keeps the last monster's
				// component.
				MonsterClass.monsterbonusgame = MonsterNumber[i].GetComponent<Monster_BonusGame>();
			}

		}
	}


	public void monsterlistSet()
	{
		for(int i=0;i<Num;i++)
		{
			limitclass.monsterAction[i]=MonsterNumber[i].GetComponent<MonsterAction>();
			limitclass.monster[i]=MonsterNumber[i];
			limitclass.num=Num;

		}

	}

	/// <summary>
	/// Scans in index order and stops at the first living monster. Before highlighting that monster
	/// with material 1, it returns every active monster to material 0 and clears its target flag.
	/// The target's position is also sent to all five arrows.
	/// </summary>
	public void MonSterTargeting()
	{
		for(int i=0;i<Num;i++)
		{
			if(MonsterActionClass[i].life)
			{

				//히로에가 바라 볼 위치 제공
				archerclass.positionLook = MonsterNumber[i].transform.position;
				archerclass.rotationGet();//이 함수 호출시 화살 방향이 정해지므로 타겟팅된 몬스터는 하나로 유지됨
				
				//총 몬스터 타겟팅 상태 꺼주기 
				for(int j=0; j<Num; j++)
				{
					// Only active monsters are reset, so inactive ones keep their earlier target
					// state.
					if(MonsterNumber[j].active)
					{
						MonsterActionClass[j].TargetBool = false;
						MonsterActionClass[j].render[0].sharedMaterial= MonsterActionClass[j].bodyMaterials[0];
					}
				}
				
				MonsterActionClass[i].TargetBool=true;
				MonsterActionClass[i].render[0].sharedMaterial= MonsterActionClass[i].bodyMaterials[1];


						 
				for(int j=0;j<5;j++)
				gameclass.Arrowclass[j].ArrowpositionLook = MonsterNumber[i].transform.position;
				
				MonsterClass.monsterSetLife = true;
				
				archerclass.AttackTimebool = true;
				break;//아이를 하나 타겟팅하면 끝낸다
			}
		}
	
	}
	
	void Update () 
	{

	}
}
