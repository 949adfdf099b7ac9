/*
 * Holds a piece kinematic until a layer-6 collider enters its trigger, then releases it to physics
 * with a sound and particles, hiding its shadow object when _off_shadow is set. On each change of
 * _master_script._state to 1, it restores the pose recorded in Start, freezes the body and shows
 * the shadow again.
 */
using UnityEngine;

public class _kaijo_kinematic : MonoBehaviour
{
    public _master _master_script;
    //
    private int _ninshiki;
    private Vector3 _pos;
    private Vector3 _rot;
    //
    public Rigidbody _rb;
    //
    public AudioSource _as;
    public AudioClip _se_hakai;
    public bool _off_shadow;
    public GameObject _obj_shadow;
    public ParticleSystem _pa;

    void Start()
    {
        _pos = gameObject.transform.localPosition;
        _rot = gameObject.transform.localEulerAngles;
    }
    void Update()
    {
        if (_ninshiki != _master_script._state)
        {
            _ninshiki = _master_script._state;
            if (_ninshiki == 1)
            {
                gameObject.transform.localPosition = _pos;
                gameObject.transform.localEulerAngles = _rot;
                _rb.isKinematic = true;
                if (_off_shadow)
                {
                    _obj_shadow.SetActive(true);
                }
            }
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        // The kinematic check makes the release fire only once per reset.
        if (other.gameObject.layer == 6 && _rb.isKinematic)
        {
            _rb.isKinematic = false;
            _as.PlayOneShot(_se_hakai);
            _pa.Play();
            if(_off_shadow)
            {
                _obj_shadow.SetActive(false);
            }
        }
    }

}
