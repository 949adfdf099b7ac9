/*
 * Shakes its object's local rotation around its starting angles every frame, with no pause check.
 * It repeats a cycle of a full kick from _yure_max, then a kick one fifth as strong once the
 * motion settles. Speeds and offsets both decay by _reduce each frame, and the settle test
 * restarts the cycle.
 */
using UnityEngine;

public class _yure_title : MonoBehaviour
{
    public _master_title _master_script;//マネージャースクリプトを指定
    Vector3 _rot;
    public float _reduce = 0.9f;
    public Vector3 _yure_max;
    public int _state;
    float _x, _y, _z;
    float _speed_x, _speed_y, _speed_z;
    Vector3 _hosei;

    private void Start()
    {
        // Offsets are always applied relative to this captured base rotation.
        _hosei = gameObject.transform.localEulerAngles;
    }

    private void Update()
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

        _x += _speed_x;
        _y += _speed_y;
        _z += _speed_z;
        gameObject.transform.localEulerAngles = new Vector3(_x + _hosei.x, _y + _hosei.y, _z + _hosei.z);

        // Decay by _reduce, e.g. 0.9, with a snap to 0 below 0.01, so a speed reaches zero after
        // finitely many frames.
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



        // The 0.1 snap threshold keeps the settle check below reachable.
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

        // After the full kick settles the state goes to 2, so the smaller kick starts next frame;
        // after that one settles, it goes back to 0.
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
