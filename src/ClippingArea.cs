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
		// The children are shown only while world y lies strictly between min and max, which default
		// to ±0.8. This object stays active, so Update goes on and can show them again.
		if(gameObject.transform.position.y > min && gameObject.transform.position.y < max)
		{
			for(int i = 0; i < transform.childCount; i++)
				transform.GetChild(i).gameObject.SetActive(true);
		}
		else
		{
			for(int i = 0; i < transform.childCount; i++)
				transform.GetChild(i).gameObject.SetActive(false);
		}
	}
}
