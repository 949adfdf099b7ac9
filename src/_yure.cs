/*
 * Shakes its object's local rotation around its starting angles in a repeating cycle of a full
 * kick followed by a kick one fifth as strong, and freezes while the master pause flag is nonzero.
 * State 0 applies the full kick and state 2 the smaller one. When all offsets have settled, state
 * 1 moves to 2 and any other state returns to 0, which restarts the cycle.
 */
using UnityEngine;

public class _yure : MonoBehaviour
{
    public _master _master_script;//マネージャースクリプトを指定
    Vector3 _rot;
    public float _reduce = 0.9f;
    public Vector3 _yure_max;
    public int _state;
    float _x, _y, _z;
    float _speed_x, _speed_y, _speed_z;
    Vector3 _hosei;

    private void Start()
    {
        // The base rotation is captured once; offsets are added to it every frame.
        _hosei = gameObject.transform.localEulerAngles;
    }

    private void Update()
    {
        if (_master_script._pause == 0)
        {
            if (_state == 0)
            {
                _state = 1;
                _speed_x = _yure_max.x;
                _speed_y = _yure_max.y;
                _speed_z = _yure_max.z;
            }

            if (_state == 2)
            {
                _state = 3;
                _speed_x = _yure_max.x / 5;
                _speed_y = _yure_max.y / 5;
                _speed_z = _yure_max.z / 5;

            }

            // With a max of 10 and _reduce at 0.9, frame one gives offset 10, which decays to 9,
            // and frame two gives 18, which decays to 16.2.
            _x += _speed_x;
            _y += _speed_y;
            _z += _speed_z;
            gameObject.transform.localEulerAngles = new Vector3(_x + _hosei.x, _y + _hosei.y, _z + _hosei.z);

            // Speeds below 0.01 snap to 0. Without this, repeated multiplication would never reach
            // zero.
            if (Mathf.Abs(_speed_x) > 0.01f)
            {
                _speed_x *= _reduce;
            }
            else
            {
                _speed_x = 0;
            }

            if (Mathf.Abs(_speed_y) > 0.01f)
            {
                _speed_y *= _reduce;
            }
            else
            {
                _speed_y = 0;
            }

            if (Mathf.Abs(_speed_z) > 0.01f)
            {
                _speed_z *= _reduce;
            }
            else
            {
                _speed_z = 0;
            }



            // Offsets snap to 0 below 0.1, so the settle check becomes true in a finite number of
            // frames.
            if (Mathf.Abs(_x) > 0.1f)
            {
                _x *= _reduce;
            }
            else
            {
                _x = 0;
            }

            if (Mathf.Abs(_y) > 0.1f)
            {
                _y *= _reduce;
            }
            else
            {
                _y = 0;
            }

            if (Mathf.Abs(_z) > 0.1f)
            {
                _z *= _reduce;
            }
            else
            {
                _z = 0;
            }

            // With a zero _yure_max nothing moves, and the state advances through 0, 1, 2 and 3
            // one frame each.
            if (Mathf.Abs(_x) <= 0.01f && Mathf.Abs(_y) <= 0.01f && Mathf.Abs(_z) <= 0.01f)
            {
                if (_state == 1)
                {
                    _state = 2;
                }
                else
                {
                    _state = 0;
                }
            }
        }
    }
}
