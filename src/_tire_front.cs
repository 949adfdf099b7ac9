/*
 * Spins the front wheel about its local x axis from _bike_script._accel while both wheels report
 * ground contact, and lets the spin die down otherwise.
 */
using Beautify.Universal;
using TMPro;
using UnityEngine;

public class _tire_front : MonoBehaviour
{
    public _master _master_script = default(_master);
    public _bike _bike_script;
    public float _kaiten;
    float _kakudo;

    void Start()
    {
        
    }

    void Update() 
    {
        if (_master_script._state != 5 && _master_script._pause == 0)
        {
            if (_bike_script._ground_front > 0 && _bike_script._ground_rear > 0)
            {
                _kaiten = _bike_script._accel * 2; ;
            }

            else if (_kaiten > 0.5f)
            {
                // Off the ground the rate decays by 0.5 per frame toward zero, then snaps to 0, so
                // from _syokika's 12 it stops after 24 frames.
                _kaiten -= 0.5f;
            }
            else if (_kaiten < -0.5f)
            {
                _kaiten += 0.5f;
            }
            else
            {
                _kaiten = 0;
            }

            _kakudo += _kaiten;

            gameObject.transform.localEulerAngles = new Vector3(_kakudo, 0, 0);

        }
    }

    public void _syokika()
    {
        _kaiten = 12;
    }

}
