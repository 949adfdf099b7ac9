/*
 * Plays the AudioSource while the _master _state is 2 and stops it for any other value, acting
 * only when the state changes.
 */
using UnityEngine;

public class _se_tatsumaki : MonoBehaviour
{
    public _master _master_script;
    public AudioSource _as;
    private int _ninshiki;

    void Start()
    {
    }

    void Update()
    {
        if (_master_script._state != _ninshiki)
        {
            _ninshiki = _master_script._state;
            if(_ninshiki == 2)
            {
                _as.Play();
            }
            else
            {
                _as.Stop();
            }
        }
    }
}
