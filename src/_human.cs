/*
 * Runs a figure that waits in place, then reacts when a layer-6 collider enters its trigger. When
 * the master's _state becomes 1, it resets to idle and sets its spot from its start position plus
 * the offset for the current _day. The reaction plays a sound and turns to face the bike. It then
 * walks sideways relative to the camera angle for timed phases, and the figure is moved far below
 * the scene. Phases advance when the frame counter _time reaches 1, and _human_ashimoto can also
 * force that.
 */
using UnityEngine;

public class _human : MonoBehaviour {
	public _master  _master_script;
	public _camera_bike  _camera_script;
	public Animator  _anim;
	public Transform  _tr_bike;
	Vector3  _pos;
	Vector3  _pos2;
	Vector3  _rot;
	public int  _time;
	float  _angle_body;
	float  _angle_body_mokuhyo;
	float  _angle_bike;
	float  _x;
	float  _z;
	public int  _state = -1;
	public float  _x2 = 3;
	public float  _z2;
	public float  _x3 = -3;
	public float  _z3;
	public float  _z4 = 3;
	public float  _x4;
	public float  _z5 = -3;
	public float  _x5;
	float  _speed = .3f;
	public AudioSource  _as;
	public AudioClip  _se_scream;
	void  Start () {
		_pos = gameObject.transform.localPosition;
		_rot = gameObject.transform.localEulerAngles;
		_angle_body = _rot.y;
		_state = -1;
	}
	void  Update () {
		// Runs once each time the master enters _state 1, and not again until the figure has left
		// state 0.
		if (_master_script._state == 1 && _state != 0) {
			_state = 0;
			_set ();
			// For _day 1 the figure uses its start position, and days 2 to 5 add their own x and z
			// offsets. Any other day keeps the current position.
			if (_master_script._day == 1) {
				gameObject.transform.localPosition = _pos;
			} else {
				if (_master_script._day == 2) {
					gameObject.transform.localPosition = new Vector3 (_pos.x + _x2, _pos.y, _pos.z + _z2);
				} else {
					if (_master_script._day == 3) {
						gameObject.transform.localPosition = new Vector3 (_pos.x + _x3, _pos.y, _pos.z + _z3);
					} else {
						if (_master_script._day == 4) {
							gameObject.transform.localPosition = new Vector3 (_pos.x + _x4, _pos.y, _pos.z + _z4);
						} else {
							if (_master_script._day == 5) {
								gameObject.transform.localPosition = new Vector3 (_pos.x + _x5, _pos.y, _pos.z + _z5);
							}
						}
					}
				}
			}
			_pos2 = gameObject.transform.localPosition;
			gameObject.transform.localEulerAngles = _rot;
			_angle_body = _rot.y;
			_x = 0;
			_z = 0;
		}
		// Each phase lasts until the counter reaches 1: 20 frames of turning, then 170 of walking,
		// then 100 more. After that, state 4 parks the figure.
		if (_time == 1) {
			if (_state == 1) {
				// The walking heading is the camera angle plus or minus 90 degrees. The side is
				// chosen by whether the bike's approach angle lies within the 180 degrees just
				// above the camera angle.
				if (_angle_bike > _camera_script._angle && _angle_bike < _camera_script._angle + 180) {
					_angle_body_mokuhyo = _camera_script._angle + 90;
				} else {
					_angle_body_mokuhyo = _camera_script._angle - 90;
				}
				_state = 2;
				_set ();
				_time = 170;
			} else {
				if (_state == 2) {
					_state = 3;
					_set ();
					_time = 100;
				} else {
					if (_state == 3) {
						_state = 4;
						gameObject.transform.localPosition = new Vector3 (0, -1000, 0);
					}
				}
			}
		}
		if (_master_script._pause == 0) {
			if (_time > 1) {
				_time -= 1;
			}
			if (_state == 1) {
				// Turns a fifth of the remaining signed angle each frame, so the body approaches
				// the goal without overshooting and takes the short way around.
				_angle_body += Mathf.DeltaAngle (_angle_body, _angle_body_mokuhyo) / 5;
				gameObject.transform.localEulerAngles = new Vector3 (0, _angle_body, 0);
			}
			if (_state == 2 || _state == 3) {
				_angle_body += Mathf.DeltaAngle (_angle_body, _angle_body_mokuhyo) / 15;
				gameObject.transform.localEulerAngles = new Vector3 (0, _angle_body, 0);
				// Moves 0.3 units a frame along the goal heading using Unity's yaw convention: x
				// from sine and z from cosine. Offsets are measured from _pos2 and cleared on
				// reset.
				_x += _speed * Mathf.Sin (_angle_body_mokuhyo * Mathf.Deg2Rad);
				_z += _speed * Mathf.Cos (_angle_body_mokuhyo * Mathf.Deg2Rad);
				gameObject.transform.localPosition = new Vector3 (_pos2.x + _x, _pos2.y, _pos2.z + _z);
			}
		}
	}
	void  OnTriggerEnter (Collider other) {
		if (other.gameObject.layer == 6 && _state == 0) {
			_state = 1;
			_set ();
			_time = 20;
			_as.PlayOneShot (_se_scream);
			// Yields the yaw from this figure toward the bike. With the bike at z 0 and the figure
			// at z 5, dz is positive, so atan(0) plus 180 gives 180, facing -z.
			if (_tr_bike.position.z < gameObject.transform.position.z) {
				_angle_bike = Mathf.Atan ((gameObject.transform.position.x - _tr_bike.position.x) / (gameObject.transform.position.z - _tr_bike.position.z)) * Mathf.Rad2Deg + 180;
			} else {
				_angle_bike = Mathf.Atan ((gameObject.transform.position.x - _tr_bike.position.x) / (gameObject.transform.position.z - _tr_bike.position.z)) * Mathf.Rad2Deg;
			}
			if (_angle_bike > 180) {
				_angle_bike -= 360;
			}
			if (_angle_bike < -180) {
				_angle_bike += 360;
			}
			_angle_body_mokuhyo = _angle_bike;
			// Turned around, it becomes the bike's heading toward the figure, which is 0 in the
			// example above. It is wrapped into -180..180 like the goal angle.
			_angle_bike -= 180;
			if (_angle_bike > 180) {
				_angle_bike -= 360;
			}
			if (_angle_bike < -180) {
				_angle_bike += 360;
			}
		}
	}
	void  _set () {
		_anim.SetInteger ("_state", _state);
	}
}
