/*
 * On the first frame of touching a layer-0 collider, while _master_script._state is 2 and
 * _sokudo_suihei exceeds 1, this knocks the bike back, cuts _accel to a fifth, plays the crash
 * clip and calls _action_script._syototsu.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class _syototsu_hantei : MonoBehaviour
{
    public _bike _bike_script;
    public _action _action_script;
    public AudioSource _as;
    public AudioClip _se_crash;

    void Start()
    {
    }


    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 0 && _bike_script._master_script._state == 2 && _bike_script._sokudo_suihei > 1.0f)
        {
            // On _nannido 2 the impulse is a torque about _tr_secchi.right that grows with speed
            // above 1, so _sokudo_suihei 3 gives 60.
            if (_bike_script._master_script._nannido == 2)
            {
                _bike_script._rb.AddTorque(_bike_script._tr_secchi.right * (_bike_script._sokudo_suihei - 1) * 30f, ForceMode.Impulse);
            }
            else
            {
                _bike_script._rb.AddForce(_bike_script._tr_secchi.forward * _bike_script._accel * -0.2f, ForceMode.Impulse);
            }
            _bike_script._accel *= 0.2f;
            _as.PlayOneShot(_se_crash);
            _action_script._syototsu();
        }
    }
}
