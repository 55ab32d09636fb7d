using UnityEngine;

public class ClippingArea : MonoBehaviour 
{
	public int num;
	public float min = -0.8f;
	public float max = 0.8f;
	
	void Update () 
	{
		if(num == 1)
			Debug.Log(gameObject.transform.position.y);
		// Shown only while world y lies strictly between min and max, which default to ±0.8.
		if(gameObject.transform.position.y > min && gameObject.transform.position.y < max)
		{
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
}
