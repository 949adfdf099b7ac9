using UnityEngine;

/// <summary>
/// Restores the local pose saved at Start when disabled and makes the Rigidbody kinematic. On
/// enable it leaves physics to move the body again.
/// </summary>
public class _fukitobi_reset : MonoBehaviour {
	Vector3 _pos;
	Vector3 _rot;
	public Rigidbody  _rb;
	void  Start () {
		_pos = gameObject.transform.localPosition;
		_rot = gameObject.transform.localEulerAngles;
	}
	void  OnDisable () {
		gameObject.transform.localPosition = _pos;
		gameObject.transform.localEulerAngles = _rot;
		_rb.isKinematic = true;
	}
	void  OnEnable () {
		_rb.isKinematic = false;
	}
	void  Update () {
	}
}
