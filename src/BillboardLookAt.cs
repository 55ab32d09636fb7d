using UnityEngine;

// a script to make any object "look at" the active camera manually during LateUpdate
// can be constrained to any eulerAngle axes

public class BillboardLookAt : MonoBehaviour {

	Transform _transform;

	// designate which axes to override to maintain parallax
	public bool fixedAxisX = true;
	public bool fixedAxisY = true;
	public bool fixedAxisZ = true;

	// Use this for initialization
	void OnEnable () {
		_transform = transform;
	}

	void LateUpdate () {
		if( null != _transform && null != Camera.main )
		{
			Vector3 originAngle = _transform.eulerAngles;
			Vector3 camForward = Camera.main.transform.forward;

			// Facing along the reversed camera forward keeps the object parallel to the view plane
			// instead of aimed at the camera position.
			Vector3 forwardDir = camForward * -1;
			_transform.LookAt(_transform.position + forwardDir );

			Vector3 changeAngle = _transform.eulerAngles;

			// A false flag restores that axis to its angle from before LookAt.
			if( fixedAxisX == false )
				changeAngle.x = originAngle.x;

			if( fixedAxisY == false )
				changeAngle.y = originAngle.y;

			if( fixedAxisZ == false )
				changeAngle.z = originAngle.z;

			_transform.eulerAngles = changeAngle;
		}
	}

	/// <summary>
	/// Only objects with a renderer get these calls; LateUpdate then runs only while some camera
	/// sees it.
	/// </summary>
	void OnBecameVisible(){
		enabled = true;
	}

	void OnBecameInvisible(){
		enabled = false;
	}
}
