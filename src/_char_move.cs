/*
 * Plays a chain of up to six local position and Euler rotation segments, starting from the pose
 * the object has when it is enabled. Each segment adds a fixed step every frame, so timing is in
 * frames and follows the frame rate. A segment with zero frames halts the chain, and later
 * segments never run. Disabling the object restores the start pose, so the next enable replays the
 * chain from the same place.
 */
using UnityEngine;

public class _char_move : MonoBehaviour {
	public bool  _gensoku;
	/// <summary>
	/// Frames per segment. A value of 0 ends the chain at that segment.
	/// </summary>
	public int  _time1;
	public int  _time2;
	public int  _time3;
	public int  _time4;
	public int  _time5;
	public int  _time6;
	/// <summary>
	/// Start pose captured in OnEnable. It is the origin of segment one and the pose restored in
	/// OnDisable.
	/// </summary>
	Vector3  _pos0;
	public Vector3  _pos1;
	public Vector3  _pos2;
	public Vector3  _pos3;
	public Vector3  _pos4;
	public Vector3  _pos5;
	public Vector3  _pos6;
	Vector3  _rot0;
	public Vector3  _rot1;
	public Vector3  _rot2;
	public Vector3  _rot3;
	public Vector3  _rot4;
	public Vector3  _rot5;
	public Vector3  _rot6;
	int  _state;
	int  _time;
	int  _time_max;
	/// <summary>
	/// Running pose, advanced by the per-frame speeds and written to the transform each frame.
	/// </summary>
	float  _ichi_x;
	float  _ichi_y;
	float  _ichi_z;
	float  _kaiten_x;
	float  _kaiten_y;
	float  _kaiten_z;
	float  _speed_x;
	float  _speed_y;
	float  _speed_z;
	float  _kaiten_speed_x;
	float  _kaiten_speed_y;
	float  _kaiten_speed_z;
	void  Start () {
	}
	void  OnEnable () {
		// Resetting the counters here lets every enable replay the chain from segment one.
		_state = 0;
		_time = 0;
		_pos0 = gameObject.transform.localPosition;
		_rot0 = gameObject.transform.localEulerAngles;
		_ichi_x = _pos0.x;
		_ichi_y = _pos0.y;
		_ichi_z = _pos0.z;
		_kaiten_x = _rot0.x;
		_kaiten_y = _rot0.y;
		_kaiten_z = _rot0.z;
	}
	void  OnDisable () {
		// Puts the object back where it started, so motion never builds up across enable cycles.
		gameObject.transform.localPosition = _pos0;
		gameObject.transform.localEulerAngles = _rot0;
	}
	void  Update () {
		// A new segment begins only after the current one's frames run out. The next frame of time
		// is spent inside this same Update.
		if (_time == 0) {
			if (_state == 0 && _time1 != 0) {
				_state += 1;
				_time = _time1;
				if (_gensoku) {
					_time_max = _time;
				}
				// Step per frame is the distance divided by the frame count: _pos0.x 0 to _pos1.x
				// 3 over 30 frames gives 0.1 per frame. Rotation is stepped on raw Euler values,
				// so 10 to 350 turns 340 degrees.
				_speed_x = (_pos1.x - _pos0.x) / _time1;
				_speed_y = (_pos1.y - _pos0.y) / _time1;
				_speed_z = (_pos1.z - _pos0.z) / _time1;
				_kaiten_speed_x = (_rot1.x - _rot0.x) / _time1;
				_kaiten_speed_y = (_rot1.y - _rot0.y) / _time1;
				_kaiten_speed_z = (_rot1.z - _rot0.z) / _time1;
			} else {
				if (_state == 1 && _time2 != 0) {
					_state += 1;
					_time = _time2;
					if (_gensoku) {
						_time_max = _time;
					}
					_speed_x = (_pos2.x - _pos1.x) / _time2;
					_speed_y = (_pos2.y - _pos1.y) / _time2;
					_speed_z = (_pos2.z - _pos1.z) / _time2;
					_kaiten_speed_x = (_rot2.x - _rot1.x) / _time2;
					_kaiten_speed_y = (_rot2.y - _rot1.y) / _time2;
					_kaiten_speed_z = (_rot2.z - _rot1.z) / _time2;
				} else {
					if (_state == 2 && _time3 != 0) {
						_state += 1;
						_time = _time3;
						if (_gensoku) {
							_time_max = _time;
						}
						_speed_x = (_pos3.x - _pos2.x) / _time3;
						_speed_y = (_pos3.y - _pos2.y) / _time3;
						_speed_z = (_pos3.z - _pos2.z) / _time3;
						_kaiten_speed_x = (_rot3.x - _rot2.x) / _time3;
						_kaiten_speed_y = (_rot3.y - _rot2.y) / _time3;
						_kaiten_speed_z = (_rot3.z - _rot2.z) / _time3;
					} else {
						if (_state == 3 && _time4 != 0) {
							_state += 1;
							_time = _time4;
							if (_gensoku) {
								_time_max = _time;
							}
							_speed_x = (_pos4.x - _pos3.x) / _time4;
							_speed_y = (_pos4.y - _pos3.y) / _time4;
							_speed_z = (_pos4.z - _pos3.z) / _time4;
							_kaiten_speed_x = (_rot4.x - _rot3.x) / _time4;
							_kaiten_speed_y = (_rot4.y - _rot3.y) / _time4;
							_kaiten_speed_z = (_rot4.z - _rot3.z) / _time4;
						} else {
							if (_state == 4 && _time5 != 0) {
								_state += 1;
								_time = _time5;
								if (_gensoku) {
									_time_max = _time;
								}
								_speed_x = (_pos5.x - _pos4.x) / _time5;
								_speed_y = (_pos5.y - _pos4.y) / _time5;
								_speed_z = (_pos5.z - _pos4.z) / _time5;
								_kaiten_speed_x = (_rot5.x - _rot4.x) / _time5;
								_kaiten_speed_y = (_rot5.y - _rot4.y) / _time5;
								_kaiten_speed_z = (_rot5.z - _rot4.z) / _time5;
							} else {
								if (_state == 5 && _time6 != 0) {
									_state += 1;
									_time = _time6;
									if (_gensoku) {
										_time_max = _time;
									}
									_speed_x = (_pos6.x - _pos5.x) / _time6;
									_speed_y = (_pos6.y - _pos5.y) / _time6;
									_speed_z = (_pos6.z - _pos5.z) / _time6;
									_kaiten_speed_x = (_rot6.x - _rot5.x) / _time6;
									_kaiten_speed_y = (_rot6.y - _rot5.y) / _time6;
									_kaiten_speed_z = (_rot6.z - _rot5.z) / _time6;
								}
							}
						}
					}
				}
			}
		}
		if (_time > 0) {
			_time -= 1;
			_ichi_x += _speed_x;
			_ichi_y += _speed_y;
			_ichi_z += _speed_z;
			_kaiten_x += _kaiten_speed_x;
			_kaiten_y += _kaiten_speed_y;
			_kaiten_z += _kaiten_speed_z;
			// In the last third of a segment the speeds shrink by 1% a frame. With 30 frames the
			// decay runs once the count drops below 10, so the object stops short of the point.
			// The next segment still steps by the configured difference, so that shortfall carries
			// into every later pose.
			if (_gensoku && _time < _time_max / 3f) {
				_speed_x *= 0.99f;
				_speed_y *= 0.99f;
				_speed_z *= 0.99f;
				_kaiten_speed_x *= 0.99f;
				_kaiten_speed_y *= 0.99f;
				_kaiten_speed_z *= 0.99f;
			}
			// Only written while a segment runs, so the last pose holds after the chain ends.
			gameObject.transform.localPosition = new Vector3 (_ichi_x, _ichi_y, _ichi_z);
			gameObject.transform.localEulerAngles = new Vector3 (_kaiten_x, _kaiten_y, _kaiten_z);
		}
	}
}
