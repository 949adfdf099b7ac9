/*
 * Eases this object's local position toward _mokuhyo over _time_max frames while unpaused, then
 * keeps the reached point in _ninshiki as its new rest position.
 */
using UnityEngine;

public class _IK_hint : MonoBehaviour {
	public _master  _master_script;
	public Vector3  _mokuhyo;
	public Vector3  _mokuhyo2;
	Vector3  _ninshiki;
	public int  _time_max = 10;
	int  _time = 0;
	void  Start () {
		_ninshiki = gameObject.transform.localPosition;
		_mokuhyo = _ninshiki;
		_mokuhyo2 = _mokuhyo;
	}
	void  Update () {
		if (_master_script._pause == 0) {
			if (Mathf.Abs (_mokuhyo.x - _ninshiki.x) > .01f || Mathf.Abs (_mokuhyo.y - _ninshiki.y) > .01f || Mathf.Abs (_mokuhyo.z - _ninshiki.z) > .01f) {
				// A move starts only when idle, so a change to _mokuhyo during a move waits until
				// that move ends.
				if (_time == 0) {
					_time = _time_max;
					_mokuhyo2 = _mokuhyo;
				}
			}
			if (_time > 1) {
				_time -= 1;
				// With _time_max 10 the frames sit 10%, 20% … 80% of the way, and the ninth snaps
				// to the target below.
				gameObject.transform.localPosition = new Vector3 (_mokuhyo2.x - (_mokuhyo2.x - _ninshiki.x) * _time / _time_max, _mokuhyo2.y - (_mokuhyo2.y - _ninshiki.y) * _time / _time_max, _mokuhyo2.z - (_mokuhyo2.z - _ninshiki.z) * _time / _time_max);
			}
			if (_time == 1) {
				_time = 0;
				gameObject.transform.localPosition = _mokuhyo2;
				_ninshiki = _mokuhyo2;
			}
		}
	}
}
