/*
 * Returns a body to its starting world position and local rotation whenever the master state is 1
 * or below, and while the state is above 1 it can release, push and spin the body. _type 1 turns
 * the body dynamic with an upward impulse of _move_down each time play begins, and _type 2 is
 * never made kinematic here.
 */
using UnityEngine;

public class _reset_rigid : MonoBehaviour
{
    public _master _master_script;
    public Rigidbody _rb;
    private int _state; //0:開始後処理待ち 1: 処理完了
    private Vector3 _pos;   //座標
    private Vector3 _rot;   //回転
    public AudioSource _as;
    private int _time;
    public float _move;
    public float _move_down;
    public int _type = 0;

    void Start()
    {
        _pos = gameObject.transform.position;
        _rot = gameObject.transform.localEulerAngles;
        if(_type != 2)
        {
            _rb.isKinematic = true;
        }
        _state = 1;
    }

    void Update()
    {
        if (_master_script._state <= 1)
        {
            if (_state == 1)
            {
                _state = 0;
                if (_type != 2)
                {
                    _rb.isKinematic = true;
                }
                gameObject.transform.position = _pos;
                gameObject.transform.localEulerAngles = _rot;
            }
        }
        else
        {
            if (_state == 0)
            {
                _state = 1;
                if(_type == 1)
                {
                    _rb.isKinematic = false;
                    _rb.AddForce(Vector3.up * _move_down, ForceMode.Impulse);
                }
            }
            // The sound cooldown counts down only here, so it freezes while the master state is 1
            // or below.
            if (_time > 0) { _time--; }
            //
            if (Mathf.Abs(_move) > 0.1f)
            {
                // This is applied every frame while in play, as a continuous torque about world x;
                // magnitudes of 0.1 or less are ignored.
                _rb.AddTorque(Vector3.right * _move);
            }
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 6 && _time == 0)
        {
            _as.Play();
            _time = 30;
        }
    }
}
