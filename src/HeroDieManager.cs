using UnityEngine;

public class HeroDieManager : MonoBehaviour {
	
	public UIProgressBar gage;
	private float Uptime;
	private MonsterOn monstermanager;

	// Use this for initialization
	void OnEnable () 
	{
		monstermanager = GameObject.FindGameObjectWithTag("MonsterManager").GetComponent<MonsterOn>();
		Uptime = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		Uptime += Time.deltaTime;

		// Fills the bar from 0 to 1 over five seconds.
		float TimeValue = Uptime / 5.0f;
		gage.value = TimeValue;

		if(Uptime > 5.0f)
		{
			// Keeps being called every frame after five seconds until this object is disabled.
			monstermanager.heordie();
		}
	}
}
