/*
 * Shows the label fully opaque on enable and starts a 0.8 s fade-out after 1.5 s. It deactivates
 * the label at 2.3 s, when that fade ends.
 */
using UnityEngine;

public class InventoryFullLabel : MonoBehaviour {

	private float time;
	private float lifetime = 1.5f;
	private float hidetime = 2.3f;
	private bool fadepending = true;
	// Use this for initialization
	void OnEnable () 
	{
		fadepending = true;
		TweenAlpha.Begin(this.gameObject, 0f, 1f);
		time = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		time += Time.deltaTime;
		
		if(time > lifetime && fadepending)
		{
			fadepending = false;
			TweenAlpha.Begin(this.gameObject, 0.8f, 0f);
		}

		if(time > hidetime)
		{
			this.gameObject.SetActive(false);
		}
	}
}
