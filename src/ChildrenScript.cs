/*
 * Pops a pooled object in on each enable: its scale starts at 0 and grows by a tenth of Size per
 * frame until it passes Size, then snaps to Size. The object disables itself after five seconds
 * and plays its sound if SoundOnOff is 0.
 */
using UnityEngine;
using System.Collections;

public class ChildrenScript : MonoBehaviour 
{
	public float Size;
	
	GameManager gameclass;
	
	void OnEnable()
	{
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		lifeTime = 0f;
		gameObject.transform.localScale = new Vector3(0,0,0);
		StartCoroutine(ScaleRestore());
		
		if(gameclass.SoundOnOff == 0)
		{
			audio.Play();
		}
		
	}
	
	IEnumerator ScaleRestore()
	{
		while(true)
		{
			float Amount = Size * 0.1f;
			gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x+Amount,gameObject.transform.localScale.y+Amount,gameObject.transform.localScale.z+Amount);
			
			if(gameObject.transform.localScale.x>Size)
			{
				gameObject.transform.localScale = new Vector3(Size,Size,Size);
				break;
			}
			
			yield return null;
		}
	}
	
	float lifeTime;
	void Update()
	{
		lifeTime += Time.deltaTime;
		if(lifeTime>5f)
		{	
			gameObject.SetActive(false);
		}
		
	}
}
