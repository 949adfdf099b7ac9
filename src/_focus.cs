using UnityEngine;

/// <summary>
/// Copies this object's world position to _tr_d_target on enable, and also every frame while
/// _update is set.
/// </summary>
public class _focus : MonoBehaviour {
	public Transform  _tr_d_target;
	public bool  _update;
	void  Start () {
	}
	void  OnEnable () {
		_tr_d_target.position = gameObject.transform.position;
	}
	void  Update () {
		if (_update) {
			_tr_d_target.position = gameObject.transform.position;
		}
	}
}
