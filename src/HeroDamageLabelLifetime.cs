/*
 * Moves a damage label sideways each frame by a step that grows 0.01 per frame, and deactivates it
 * once life seconds have passed.
 */
using UnityEngine;
using System.Collections;

public class HeroDamageLabelLifetime : MonoBehaviour {

	float x;
	public float life = 1.0f;
	private float TimeToDie;

	void OnEnable()
	{
		// Reset on each enable, so a reused label starts over.
		TimeToDie = 0f;
		x = 0;
		StartCoroutine("Labellife");
		
	}

	void EffectEnd()
	{
		StopCoroutine("Labellife");
		this.gameObject.SetActive(false);
	}

	IEnumerator Labellife()
	{
		while(true)
		{
			TimeToDie += Time.deltaTime;
			if (TimeToDie > life) EffectEnd();
			
			x += 0.01f;
			transform.localPosition = new Vector3(transform.localPosition.x + x, transform.localPosition.y, transform.localPosition.z);
		
			yield return null;
		}
	}


}
