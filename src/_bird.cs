/*
 * Drives one object through states set from outside in _state. State 0 puts it back at the pose
 * captured in Start and freezes its rigidbody. State 1 releases it and pushes it each frame while
 * a 600-frame countdown shrinks it over the last 300 frames. State 2 is set here when the
 * countdown ends. The animator is told of every change.
 */
using UnityEngine;

public class _bird : MonoBehaviour
{
    public Animator _anim;
    public Rigidbody _rb;
    public int _state;
    private int _ninshiki;
    private Vector3 _pos;
    private Vector3 _rot;
    private Vector3 _size;
    private float _speed_forward = 10f;
    private float _speed_up;
    private float _speed_up_max = 2.5f;
    private int _time = 600;
    // Start is called before the first frame update
    void Start()
    {
        _pos = this.gameObject.transform.position;
        _rot = this.gameObject.transform.localEulerAngles;
        _size = this.gameObject.transform.localScale;
    }

    // Update is called once per frame
    void Update()
    {
        // _ninshiki holds the last state handled, so the reset and release steps run once per
        // change rather than every frame.
        if (_ninshiki != _state)
        {
            _ninshiki = _state;

            _anim.SetInteger("_state", _state);

            if(_state == 0)
            {
                this.gameObject.transform.position = _pos;
                this.gameObject.transform.localEulerAngles = _rot;
                this.gameObject.transform.localScale = _size;
                _speed_up = 0;
                _time = 600;
                _rb.velocity = Vector3.zero;
                _rb.isKinematic = true;
            }

            if (_state == 1)
            {
                
                _rb.isKinematic = false;
            }

        }

        if(_state == 1)
        {
            // Force goes along the negative forward axis; the upward force grows by 0.5 a frame
            // and hits its 2.5 cap on the fifth frame.
            _rb.AddForce(this.transform.forward * _speed_forward * -1, ForceMode.Force);
            _rb.AddForce(this.transform.up * _speed_up, ForceMode.Force);
            _speed_up += 0.5f;
            if(_speed_up >= _speed_up_max)
            {
                _speed_up = _speed_up_max;
            }

            _time -= 1;

            if(_time < 300)
            {
                // Scale factor is _time/300, so 150 frames left gives half size and zero frames
                // gives zero.
                this.gameObject.transform.localScale = new Vector3(_size.x * _time / 300, _size.y * _time / 300, _size.z * _time / 300);
            }

            //  10秒
            if (_time <= 0)
            {
                _state = 2;
                _rb.velocity = Vector3.zero;
                _rb.isKinematic = true;
            }
        }
    }
}
