/*
 * Disables its object once it has been enabled for longer than life seconds; OnEnable resets the
 * timer, so a reused object gets a full lifetime again.
 */
using UnityEngine;
using System.Collections;

public class EffectLifeTime : MonoBehaviour 
{
	float TimeToDie;
	public float life = 1;
	
	void OnEnable()
    {
		
        TimeToDie = 0.0f;
		StartCoroutine("effectlife");
	}
	
	void EffectEnd()
	{
		StopCoroutine("effectlife");
		gameObject.SetActive(false);
	}
	private IEnumerator effectlife() // update() 대신에 코루틴을 사용한다
	{
		while(true)
		{
			TimeToDie += Time.deltaTime;
			if(TimeToDie > life)
			{
				EffectEnd();
				
			}
			yield return null;
		}
	}
}
