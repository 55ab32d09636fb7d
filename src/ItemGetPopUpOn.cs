/*
 * Pops the item-get panel in from zero scale. Each frame adds 0.42 (1.4 × 0.3) to every axis, and
 * on the fourth step x reaches 1.68, passes 1.4, and snaps back to the scale saved in Start.
 */
using UnityEngine;
using System.Collections;

public class ItemGetPopUpOn : MonoBehaviour {
	Vector3 OneSize;
	float maxSize = 1.4f; //최대 사이즈 
	void Start () {
		OneSize = transform.localScale; //ex 1값 
	}
	public void sizestart () {
		transform.localScale = new Vector3 (0,0,0);
		StartCoroutine (ScaleRestore());
	}
	
	IEnumerator ScaleRestore()
	{
		while (true)
		{
			float Amount = maxSize*0.3f;
			//항상 같은 간격으로 커짐 
			gameObject.transform.localScale = new Vector3 ((gameObject.transform.localScale.x+Amount),(gameObject.transform.localScale.y+Amount),(gameObject.transform.localScale.z+Amount));
			if(gameObject.transform.localScale.x> maxSize){
				gameObject.transform.localScale = OneSize;
				break;
			}
			yield return  null;
		}
	}
}
