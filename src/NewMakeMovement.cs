/*
 * Pulses the object's scale. Each frame it adds speed to every axis, then resets to the Start
 * scale once x reaches 1.2.
 */
using UnityEngine;

public class NewMakeMovement : MonoBehaviour {

	public float speed = 0.01f;
	
	Vector3 onescale;
	float size = 1.2f;
	
	
	void Start()
	{
		onescale = transform.localScale;
	}
	void Update ()
	{
		gameObject.transform.localScale = new Vector3 (gameObject.transform.localScale.x + speed,gameObject.transform.localScale.y + speed,gameObject.transform.localScale.z + speed);
		if(gameObject.transform.localScale.x >= size)
		{
			gameObject.transform.localScale = onescale;
		}
	}
}
