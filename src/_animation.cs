/*
 * Pushes its fields into the Animator when enabled. Whenever the _master week and day change, it
 * slows the animation on one key and speeds it back up afterwards.
 */
using UnityEngine;

public class _animation : MonoBehaviour
{
    public _master _master_script;
    public int _state = 1;
    public float _speed= 1;
    private int _ninshiki_day;
    public Animator _anim;
    public float _offset;

    void OnEnable()
    {
        _anim.SetInteger("_state", _state);
        _anim.SetFloat("_speed", _speed);
        _anim.SetFloat("_offset", _offset);
    }
    void Update()
    {
        if (_master_script != null)
        {
            if (_ninshiki_day != _master_script._week * 10 + _master_script._day)
            {
                _ninshiki_day = _master_script._week * 10 + _master_script._day;
                // The key is _week * 10 + _day. On key 11 the speed drops to a hundredth, e.g. 1
                // becomes 0.01. The next key multiplies it by 100 again because it is now below
                // 0.5.
                if (_ninshiki_day == 11)
                {
                    _speed *= 0.01f;
                    _anim.SetFloat("_speed", _speed);
                }
                else
                {
                    if (_speed < 0.5f)
                    {
                        _speed *= 100;
                        _anim.SetFloat("_speed", _speed);
                    }
                }
            }
        }
    }
}
