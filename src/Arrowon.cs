/*
 * Doubles the playback speed of every legacy animation state on its object each frame. It can also
 * activate the first inactive arrow in the manager's five-slot pool and aim it through Angles.
 */
using UnityEngine;

public class Arrowon : MonoBehaviour {

	private GameObject gamemanagerobj;
	private GameManager gameclass;
	private GameObject Hero;
	private HeroArcher HeroArcherClass;

	private int cnt;
	private int lostcnt;
	
	private void OnEnable()
	{
		gamemanagerobj = GameObject.Find("GameManager");
		gameclass = gamemanagerobj.GetComponent<GameManager>();

		Hero = GameObject.Find("Hero_Archer(Clone)");
		HeroArcherClass = Hero.GetComponent<HeroArcher>();
	}

	private void ArrowOn()
	{
		
		// Stops at the first free slot, so if all five arrows are active, none fires.
		for(int i=0;i<5;i++)
		{
			if(!gameclass.Arrow[i].active)
			{
				gameclass.Arrow[i].SetActive(true);
				gameclass.Arrowclass[i].Angles();
				
				break;
			}
		}
	}

	
	void Update () 
	{

		foreach(AnimationState state in animation)
		{
			state.speed = 2.0f;
		}
	
	
	}

}
