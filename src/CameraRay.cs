/*
 * Handles tap targeting of monsters. Each frame a coroutine checks for a left-button press and
 * raycasts from the main camera. When a Monster-tagged collider is hit, it clears the target flag
 * and material on the other tracked monsters, marks the hit one as the target, and points the
 * archer and five arrows at it.
 */
using UnityEngine;
using System.Collections;

public class CameraRay : MonoBehaviour 
{
	
	GameObject hero;
	HeroArcher archerclass;
	GameObject gamemanagerobj;
	GameManager gameclass;
	
	[System.NonSerialized]
	public int Num;
	public GameObject[] MonsterNumber = new GameObject[5];
	
	public MonsterAction[] MonsterActionClass = new MonsterAction[5];
	
	void Start () 
	{
		StartCoroutine(rayCast());
	}
	
	IEnumerator rayCast()
	{
		// The hero is made in GameManager.Start, so it is looked up one frame later.
		yield return null;
		hero = GameObject.Find("Hero_Archer(Clone)");
		archerclass = hero.GetComponent<HeroArcher>();
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();

		while (true)
		{
			if(Input.GetMouseButtonDown(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit Hit;
				if(Physics.Raycast(ray, out Hit) && Hit.collider.CompareTag("Monster"))
				{
					// Only the first Num slots are reset, and inactive ones are skipped; Num must
					// not exceed the length of either array.
					for(int i = 0; i < Num; i++)
					{
						if(MonsterNumber[i].active)
						{
							MonsterActionClass[i].TargetBool = false;
							MonsterActionClass[i].render[0].sharedMaterial = MonsterActionClass[i].bodyMaterials[0];
						}
					}
					MonsterAction monaction = Hit.collider.GetComponent<MonsterAction>();
					monaction.TargetBool = true;
					
					
					
					monaction.render[0].sharedMaterial = monaction.bodyMaterials[1];
				
				
					archerclass.positionLook = Hit.collider.transform.position;
					
					// Assumes GameManager.Arrowclass holds at least five arrows.
					for(int i = 0; i < 5; i++)
					{
						gameclass.Arrowclass[i].ArrowpositionLook = Hit.collider.transform.position;	
					}
					
			
					archerclass.AttackTimebool = true;
				}
			}
			
			yield return null;
		}
	}
}
