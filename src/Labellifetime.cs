/*
 * Animates a pooled floating label. On enable it saves the current scale and jumps to scale 2,
 * returns to the saved scale after 0.2 seconds, and disables itself after life seconds.
 */
using UnityEngine; 
using System.Collections;

public class Labellifetime : MonoBehaviour
{
	
	public float life = 1f;			// 라벨이 남아있는 시간
	
	float TimeToDie;				// 타임
	float y = 5;
	bool movement;
	
	float size = 2;
	
	Vector3 onescale;
	float addscale = 1;
	
	void OnEnable()					// On_Off
	{
		TimeToDie = 0;
		onescale =  transform.localScale;
		transform.localScale = new Vector2(size,size);
		if(!transform.CompareTag("DamageLabel"))
		{
			movement = true;
		}
		
		StartCoroutine("effectlife");
		
	}
	
	void EffectEnd()
	{
		StopCoroutine("effectlife");
		gameObject.SetActive (false);
	}
	private IEnumerator effectlife()	// update() 대신에 코루틴을 사용한다
	{
		while(true)
		{
			TimeToDie += Time.deltaTime;	// 오브젝트가 Active 상태이면 계속 더해줌
			if (TimeToDie > life) 
			{
				EffectEnd(); // 시간이 초과되면 Object를 Disable 상태로 바꿈(라벨)
			}
			if(movement)
			{
				// Lerp clamps its factor to 1, so this moves labels not tagged DamageLabel up a
				// full 5 local units every frame.
				transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(transform.localPosition.x,transform.localPosition.y+y,transform.localPosition.z), 15f);
			}
			if(TimeToDie > 0.2f)
			{
				
				transform.localScale = onescale;
				
			
			}
			
			yield return null;
		}
	}
}
