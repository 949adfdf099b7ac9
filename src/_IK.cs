/*
 * Each frame moves this object onto _tr_target2 while the bike's _dead equals 1, and onto
 * _tr_target otherwise.
 */
using UnityEngine;

public class _IK : MonoBehaviour {
	public _bike  _bike_script;
	public Transform  _tr_target;
	public Transform  _tr_target2;
	void  Start () {
	}
	void  Update () {
		if (_bike_script._dead == 1) {
			gameObject.transform.position = _tr_target2.position;
		} else {
			gameObject.transform.position = _tr_target.position;
		}
	}
}
