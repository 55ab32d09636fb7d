/*
 * Jitters the camera around the position captured in OnEnable while GameManager.shake is positive,
 * and counts shake down by deltaTime times decreaseFactor. For example, a shake of 0.5 with a
 * factor of 1 lasts about half a second, and then the position is restored.
 */
using UnityEngine;
using System.Collections;

public class CameraShake : MonoBehaviour 
{
	GameManager gameclass;
	
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1.0f;
	
	Vector3 originalPos;
	Transform camTransform;
	
	void Awake()
	{
		if (camTransform == null) 
		{
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}
	
	void Start()
	{
		gameclass = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		StartCoroutine("aupdate");
	}

	void OnEnable()
	{
		originalPos = camTransform.localPosition;
	}
	
	public void cameraend()
	{
		// This works only because aupdate was started by its name.
		StopCoroutine("aupdate");
	}
	
	private IEnumerator aupdate() // update() 대신에 코루틴을 사용한다
	{
		while(true)
		{
			if (gameclass.shake > 0) 
			{
				camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
				gameclass.shake -= Time.deltaTime * decreaseFactor;
			} 
			else 
			{
				gameclass.shake = 0.0f;
				camTransform.localPosition = originalPos;
			}
			yield return null;
		}
	}
}
