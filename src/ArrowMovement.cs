using UnityEngine;

/// <summary>
/// One pooled arrow. The prefab carries the MainArrow tag and a trigger collider, so
/// MonsterAction.OnTriggerEnter deals the hit. The arrow switches itself off on a monster or at its
/// point, which is what frees it for the pool again.
/// </summary>
public class ArrowMovement : MonoBehaviour {

	[System.NonSerialized]
	public Vector3 ArrowpositionLook;	// 화살이 날아갈 위치 (타겟 몬스터 위치)

	private GameObject ArrowOn;			// 활 위치
	private bool arrowoff;

	/// <summary>
	/// World units per second.
	/// </summary>
	public float speed = 20f;

	void Awake()
	{
		ArrowOn = GameObject.Find("ArrowOn");
	}

	/// <summary>
	/// Called right after the arrow is switched on: it starts at the bow and faces its point.
	/// </summary>
	public void Angles()
	{
		transform.position = ArrowOn.transform.position;
		transform.LookAt(ArrowpositionLook);
	}

	void Update()
	{
		transform.position = Vector3.MoveTowards(transform.position, ArrowpositionLook, speed * Time.deltaTime);
		if(transform.position == ArrowpositionLook)
		{
			arrowoff = true;
		}
	}

	void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.CompareTag("Monster"))
		{
			arrowoff = true;
		}
	}

	/// <summary>
	/// The switch-off waits for LateUpdate, after the frame's trigger checks: the monster gets the
	/// same trigger message, and an arrow switched off earlier could take its hit away, also on
	/// the last step onto the point.
	/// </summary>
	void LateUpdate()
	{
		if(arrowoff)
		{
			arrowoff = false;
			gameObject.SetActive(false);
		}
	}
}
