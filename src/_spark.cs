/*
 * Plays a particle burst and one sound when this trigger touches layer 0 or 30, while the bike's
 * speed is above 0.5 and _target is nonzero. Until the countdown ends, it keeps the particle start
 * speed tied to the bike's speed.
 */
using UnityEngine;

public class _spark : MonoBehaviour
{
    public _bike _bike_script;
    public ParticleSystem _pa;
    float _time;
    /// <summary>
    /// Taken from _pa in Start. Unity's particle modules are handles, so setting startSpeed on this
    /// copy changes the system itself.
    /// </summary>
    public ParticleSystem.MainModule _main;
    public AudioSource _as;
    public AudioClip _se_spark;
    // Start is called before the first frame update
    void Start()
    {
        _pa.Stop();

        _main = _pa.main;
    }

    // Update is called once per frame
    void Update()
    {
        if (_time > 1)
        {
            _time--;
            _main.startSpeed = 10 * _bike_script._sokudo_suihei;
        }
        else
        {
            if (_time <= 1)
            {
                _time = 0;
                _pa.Stop();
            }
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (_bike_script._sokudo_suihei > 0.5f && _bike_script._master_script._target != 0)
        {
            if (other.gameObject.layer == 0 || other.gameObject.layer == 30)
            {
                // A new burst can start only once Update has reset the countdown to 0.
                if (_time < 0.1f)
                {
                    _pa.Play();
                    // The duration shrinks with speed: speed 1 gives 20 frames and speed 2 gives
                    // 10. At 3 or more it is 0 or below, so the next Update stops the system at
                    // once.
                    _time = 30 - 10 * _bike_script._sokudo_suihei;
                    _as.PlayOneShot(_se_spark);
                }
            }


        }

    }
}
