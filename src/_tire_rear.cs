/*
 * Rotates the rear wheel by _bike_script._accel degrees each frame and fades _mt_tire's alpha in
 * as _accel rises, except in _state 5 or when _pause is 1.
 */
using UnityEngine;

public class _tire_rear : MonoBehaviour
{
    public _master _master_script = default(_master);
    public _bike _bike_script;
    float _kakudo;
    public Material _mt_tire;
    float _toumei;

    void Start()
    {
    }

    void Update()
    {
        if (_master_script._state != 5 && _master_script._pause != 1)
        {
            _kakudo += _bike_script._accel * 1f;
            gameObject.transform.localEulerAngles = new Vector3(_kakudo, 0, 0);
            // Alpha is (_accel − 30) / 100 clamped to 0–1, so _accel 80 gives 0.5 and 30 or less
            // gives 0.
            _toumei = (_bike_script._accel-30) / 100;
            if (_toumei < 0)
            {
                _toumei = 0;
            }
            if (_toumei > 1)
            {
                _toumei = 1;
            }
            _mt_tire.color = new Color(1,1,1, _toumei);
        }
    }
}
