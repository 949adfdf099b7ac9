/*
 * When something on layer 6 enters the trigger, launches the Rigidbody with random impulses and
 * plays a sound. About 99 frames later it zeroes the bike's _ground_front and _ground_rear and
 * sets its _fukiage to 1.
 */
using UnityEngine;

public class _fukiage : MonoBehaviour
{
    public Rigidbody _rb;
    private int _time;
    public AudioSource _as;
    public AudioClip _se_water;
    private float _random;
    public _bike _bike_script;

    void Start()
    {
    }

    void Update()
    {
        // _time counts down from 100. The decrement and the == 1 test share a frame, so the bike
        // fields are written on the Update that takes it from 2 to 1, after which 0 allows another
        // launch.
        if(_time>1)
        {
            _time--;
        }
        if(_time == 1)
        {
            _time = 0;
            _bike_script._ground_front = 0;
            _bike_script._ground_rear = 0;
            _bike_script._fukiage = 1;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 6)
        {
            if (_time == 0)
            {
                _time = 100;
                _random = Random.Range(-1f, 1f);
                _rb.AddForce(Vector3.up * 100, ForceMode.Impulse);
                // _random lies in -1..1, so the forward push runs from -50 to 50 while the
                // sideways push runs from 0 to 100. For example, 0.5 gives 25 forward and 25
                // right.
                _rb.AddForce(Vector3.forward * 50 * _random, ForceMode.Impulse);
                _rb.AddForce(Vector3.right * 50 * (1-_random), ForceMode.Impulse);
                _rb.AddTorque(this.transform.up * 500 * _random);
                _rb.AddTorque(this.transform.right * 500 * (1-_random));
                _as.PlayOneShot(_se_water);
            }
        }
    }
}
