/*
 * When something on layer 6 enters the trigger, kicks the Rigidbody upward with an impulse of 10,
 * plays a sound and resets _type and _time on the linked _suiteki_kanri to 0. A 100-frame
 * countdown blocks repeats.
 */
using UnityEngine;

public class _manhole : MonoBehaviour
{
    public Rigidbody _rb;
    private int _time;
    public _suiteki_kanri _suiteki_script;
    public AudioSource _as;
    public AudioClip _se_water;

    void Start()
    {
    }

    void Update()
    {
        if(_time >0)
        {
            _time--;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 6)
        {
            if (_time == 0)
            {
                _time = 100;
                _rb.AddForce(Vector3.up * 10, ForceMode.Impulse);
                _suiteki_script._type = 0;
                _suiteki_script._time = 0;
                _as.PlayOneShot(_se_water);
            }
        }
    }
}
