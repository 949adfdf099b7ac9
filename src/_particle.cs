/*
 * Plays particles and sound when a layer-6 collider enters, then ignores further entries for the
 * next 10 Update calls.
 */
using UnityEngine;

public class _particle : MonoBehaviour
{
    public ParticleSystem _pa;
    public AudioSource _as;
    private int _time;
    void Start()
    {
        
    }
    void Update()
    {
        if(_time > 0){_time--;}
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 6 && _time == 0)
        {
            _pa.Play();
            _as.Play();
            _time = 10;
        }
    }
}
