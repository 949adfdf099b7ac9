/*
 * Forces _human's current phase to end once this trigger has touched nothing for a couple of
 * frames during state 2.
 */
using UnityEngine;

public class _human_ashimoto : MonoBehaviour {
	int  _time = 5;
	public _human  _human_script;
	void  Start () {
	}
	void  Update () {
		_time--;
		if (_time < 0 && _human_script._state == 2) {
			_human_script._time = 1;
		}
	}
	void  OnTriggerStay (Collider other) {
		_time = 2;
	}
}
