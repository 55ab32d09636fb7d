/*
 * Grows and spins a flash effect from zero scale each time it is enabled, and hides it once its x
 * scale passes 17.
 */
using UnityEngine;

public class TreasureGetFlashMovement : MonoBehaviour {
	
	private float size;
	private float angle = 0;

	void Start () {
		size = 0;
		transform.localScale = new Vector3(0,0,0);
	}

	void OnEnable()
	{
		size = 0;
		transform.localScale = new Vector3(0,0,0);
	}

	// Update is called once per frame
	void Update () {
		size += Time.deltaTime * 2;
		angle += Time.deltaTime * 10;
		// size itself rises every frame and is added on top of the current scale, so the growth
		// speeds up.
		transform.localScale = new Vector3(transform.localScale.x + size, transform.localScale.y + size, transform.localScale.z + size);
		transform.rotation = Quaternion.Euler(0,0,-angle);
		if(transform.localScale.x > 17)
		{
			gameObject.SetActive(false);
		}
	}
}
