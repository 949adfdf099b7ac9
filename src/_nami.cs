/*
 * Moves a water segment up and down like a damped spring around its starting height once something
 * on layer 6 enters it. It passes a weaker push to up to four neighbouring segments so the ripple
 * spreads. _state 0 is idle and 1 is moving. A segment goes back to idle at its rest position when
 * its speed dies out or the bike's _master _state is 1.
 */
using UnityEngine;

public class _nami : MonoBehaviour
{
    public _bike _bike_script;
    public _nami _nami_script1;
    public _nami _nami_script2;
    public _nami _nami_script3;
    public _nami _nami_script4;
    public _nami _nami_script5;
    public _nami _nami_script6;
    public _nami _nami_script7;
    public _nami _nami_script8;
    /// <summary>
    /// Rest local position recorded in Start, used both as the spring target and as the reset
    /// position.
    /// </summary>
    private Vector3 _pos_kijun;
    private Vector3 _pos;
    public float _speed;
    private float _speed_dentatsu;
    public int _state;
    public int _time;
    /// <summary>
    /// Frames after triggering at which the push is passed on: 60 here, and 17 earlier at 43.
    /// </summary>
    private int _time_kijun = 60;

    void Start()
    {
        _pos_kijun = this.gameObject.transform.localPosition;
        _state = 0;
        _time = 0;
    }

    void Update()
    {
        _pos = this.gameObject.transform.localPosition;
        // Motion runs while the absolute speed exceeds 1e-8. Each frame the object moves by
        // _speed, then the speed is pulled toward the rest height by 0.015 times the offset and
        // damped by 0.98, so the swings shrink.
        if (Mathf.Abs(_speed)*1000>0.00001f)
        {
            this.gameObject.transform.localPosition = new Vector3(_pos.x, _pos.y+_speed,_pos.z);
            _speed += (_pos_kijun.y - _pos.y) * 0.015f;
            _speed *= 0.98f;
        }
        else
        {
            if(_state == 1)
            {
                _syokika();
            }
        }
        if (_state == 1)
        {
            _time++;
            // A master _state of 1 snaps any moving segment back to rest.
            if(_bike_script._master_script._state == 1)
            {
                _syokika();
            }
            // At frame 43 and again at 60, each idle neighbour gets state 1 and 85% of the current
            // speed, e.g. -0.0004 becomes -0.00034. A neighbour that is already moving keeps its
            // own motion.
            if (_time == _time_kijun - 17)
            {
                _speed_dentatsu = _speed * 0.85f;
                if (_nami_script1 != null)
                {
                    if(_nami_script1._state == 0)
                    {
                        _nami_script1._state = 1;
                        _nami_script1._speed = _speed_dentatsu;
                    }
                }
                if (_nami_script2 != null)
                {
                    if (_nami_script2._state == 0)
                    {
                        _nami_script2._state = 1;
                        _nami_script2._speed = _speed_dentatsu;
                    }
                }
                if (_nami_script3 != null)
                {
                    if (_nami_script3._state == 0)
                    {
                        _nami_script3._state = 1;
                        _nami_script3._speed = _speed_dentatsu;
                    }
                }
                if (_nami_script4 != null)
                {
                    if (_nami_script4._state == 0)
                    {
                        _nami_script4._state = 1;
                        _nami_script4._speed = _speed_dentatsu;
                    }
                }
            }
            if (_time == _time_kijun)
            {
                _speed_dentatsu = _speed * 0.85f;
                if (_nami_script1 != null)
                {
                    if (_nami_script1._state == 0)
                    {
                        _nami_script1._state = 1;
                        _nami_script1._speed = _speed_dentatsu;
                    }
                }
                if (_nami_script2 != null)
                {
                    if (_nami_script2._state == 0)
                    {
                        _nami_script2._state = 1;
                        _nami_script2._speed = _speed_dentatsu;
                    }
                }
                if (_nami_script3 != null)
                {
                    if (_nami_script3._state == 0)
                    {
                        _nami_script3._state = 1;
                        _nami_script3._speed = _speed_dentatsu;
                    }
                }
                if (_nami_script4 != null)
                {
                    if (_nami_script4._state == 0)
                    {
                        _nami_script4._state = 1;
                        _nami_script4._speed = _speed_dentatsu;
                    }
                }
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.layer == 6)
        {
            if(_state == 0)
            {
                if(_bike_script._dead == 0)
                {
                    // A small downward starting speed sets the spring going, and _suibotsu is
                    // called on the bike's driver. Nothing happens while the bike's _dead is
                    // nonzero.
                    _speed = -0.0005f;
                    _state = 1;
                    _bike_script._driver_script._suibotsu();
                }
            }
        }
    }

    private void _syokika()
    {
        _state = 0;
        _speed = 0;
        _time = 0;
        this.gameObject.transform.localPosition = _pos_kijun;
    }
}
