/*
 * Slides this object's local Y between 0 and _max by 0.05 per frame. While _state is 1 it moves
 * down toward _max; any other state moves it back up to 0. It switches to the lowered state once
 * the master's _pause changes to 2.
 */
using UnityEngine;

public class _ashi : MonoBehaviour
{
    public _master _master_script;

    private int _ninshiki_pause;

    public float _max = -0.7f;

    public int _state;

    public float _ichi;

    // Start is called before the first frame update
    void Start()
    {
        _state = 0;
        _ichi = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        if (_state == 1)
        {
            // Overshooting is clamped: once _ichi is no longer above _max, the next frame snaps it
            // to exactly _max.
            if(_ichi > _max)
            {
                _ichi -= 0.05f;
            }
            else
            {
                _ichi = _max;
            }
        }
        else
        {
            if(_ichi < 0)
            {
                _ichi += 0.05f;
            }
            else
            {
                _ichi = 0;
            }
        }

        this.gameObject.transform.localPosition = new Vector3(0f, _ichi, 0f);

        // Only a change in _pause is acted on, and this class never sets _state back to 0.
        if(_ninshiki_pause != _master_script._pause)
        {
            _ninshiki_pause = _master_script._pause;
            if(_ninshiki_pause == 2)
            {
                _state = 1;
            }
        }
    }
}
