/*
 * Chooses a looping engine clip from the bike's state each frame. Master state 5 plays idle,
 * normal running maps accel and gear to a clip, and anything else is silent. A clip is swapped and
 * restarted only when the computed _state differs from _ninshiki, so the loop isn't restarted
 * every frame.
 */
using UnityEngine;

public class _engine : MonoBehaviour
{
    public _master _master_script;
    public _bike _bike_script;

    public int _state;

    public AudioSource _as;
    public AudioClip _se_idle, _se_speed_low, _se_speed_medi, _se_speed_high, _se_speed_hightop;

    private int _ninshiki;

    // Start is called before the first frame update
    void Start()
    {
        _as.loop = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (_master_script._state == 5)
        {
            if (_state != 10)
            {
                // The menu uses its own value 10, so the idle clip starts once on entry instead of
                // every frame.
                _state = 10;
                _as.clip = _se_idle;
                _as.Play();
            }
        }
        else if (_bike_script._dead == 0 && _master_script._state > 0 && _master_script._pause != 1)
        {
            // Accel input under 0.01 in magnitude selects idle; a gear outside 1 to 4 keeps the
            // previous _state.
            if (Mathf.Abs(_bike_script._accel) >= 0.01f)
            {
                if (_bike_script._gear == 1)
                {
                    _state = 2;
                }
                if (_bike_script._gear == 2)
                {
                    _state = 3;
                }
                if (_bike_script._gear == 3)
                {
                    _state = 4;
                }
                if (_bike_script._gear == 4)
                {
                    _state = 5;
                }
            }
            else
            {
                _state = 1;
            }

            if (_state != _ninshiki)
            {
                _ninshiki = _state;
                // Stop is called first, so the new clip starts from its beginning.
                _as.Stop();
                if (_state == 1)
                {
                    _as.clip = _se_idle;
                }
                if (_state == 2)
                {
                    _as.clip = _se_speed_low;
                }
                if (_state == 3)
                {
                    _as.clip = _se_speed_medi;
                }
                if (_state == 4)
                {
                    _as.clip = _se_speed_high;
                }
                if (_state == 5)
                {
                    _as.clip = _se_speed_hightop;
                }
                _as.Play();
            }
        }
        else
        {
            // Reached when the bike is dead, the master state is 0, or the game is paused.
            _as.Stop();
        }
    }

    public void _syokika()
    {
        // Every running state is 1 or more, so after this reset the first running frame always
        // differs from _ninshiki and starts a clip.
        _state = 0;
        _ninshiki = 0;
    }
}
