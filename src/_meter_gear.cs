/*
 * Shows one of nine gear indicator objects for _bike_script._gear and inserts a short in-between
 * image when the gear steps by one. Update compares the bike's gear with the last value seen,
 * _ninshiki. An adjacent shift stores a two-digit code such as 12 or 21 in _gear and starts a
 * countdown, while any other change shows the new gear directly. When the countdown reaches 1, the
 * code becomes the destination gear, and setting _state to 1 makes the display block activate the
 * matching object and deactivate the others.
 */
using UnityEngine;

public class _meter_gear : MonoBehaviour
{
    public _bike _bike_script;
    /// <summary>
    /// Starts at 0 while _gear starts at 1, so the first Update always registers a change and shows
    /// the bike's gear with no transition.
    /// </summary>
    int _ninshiki;
    public GameObject _1;
    public GameObject _12;
    public GameObject _2;
    public GameObject _23;
    public GameObject _3;
    public GameObject _34;
    public GameObject _4;
    public GameObject _45;
    public GameObject _5;
    /// <summary>
    /// Holds either a gear from 1 to 5 or a two-digit transition code, whose first digit is the
    /// gear left and whose second is the gear entered.
    /// </summary>
    int _gear = 1;
    int _time;
    int _state;
    // Start is called before the first frame update
    void Start()
    {
        // Shows the first-gear object before any Update runs, matching the initial _gear of 1.
        _1.SetActive(true);
        _12.SetActive(false);
        _2.SetActive(false);
        _23.SetActive(false);
        _3.SetActive(false);
        _34.SetActive(false);
        _4.SetActive(false);
        _45.SetActive(false);
        _5.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (_ninshiki != _bike_script._gear)
        {
            // Only shifts between adjacent gears get a transition; a jump such as 1 to 3 falls to
            // the else branch.
            if (_ninshiki == 1 && _bike_script._gear == 2)
            {
                _gear = 12;
                // The countdown below brings 5 to 4 in this same frame, then 3 and 2, and resolves
                // when it reaches 1. The in-between object therefore shows for three frames and
                // the destination gear on the fourth.
                _time = 5;
            }
            else if (_ninshiki == 2 && _bike_script._gear == 1)
            {
                _gear = 21;
                _time = 5;
            }
            else if (_ninshiki == 2 && _bike_script._gear == 3)
            {
                _gear = 23;
                _time = 5;
            }
            else if (_ninshiki == 3 && _bike_script._gear == 2)
            {
                _gear = 32;
                _time = 5;
            }
            else if (_ninshiki == 3 && _bike_script._gear == 4)
            {
                _gear = 34;
                _time = 5;
            }
            else if (_ninshiki == 4 && _bike_script._gear == 3)
            {
                _gear = 43;
                _time = 5;
            }
            else if (_ninshiki == 4 && _bike_script._gear == 5)
            {
                _gear = 45;
                _time = 5;
            }
            else if (_ninshiki == 5 && _bike_script._gear == 4)
            {
                _gear = 54;
                _time = 5;
            }
            else
            {
                _gear = _bike_script._gear;
                // With _time at 1, the check below runs in this same frame; the code is already a
                // plain gear, so only the redraw happens.
                _time = 1;
            }
            // Recorded before the countdown, so a second shift during a transition starts a new
            // code from the newer gear and replaces the old one.
            _ninshiki = _bike_script._gear;
            _state = 1;
        }
        if (_time > 1)
        {
            _time--;
        }
        // Each code resolves to its second digit, so 34 becomes 4 and 43 becomes 3. _state is set
        // again so the display redraws.
        if (_time == 1)
        {
            _time = 0;
            _state = 1;
            if (_gear == 12)
            {
                _gear = 2;
            }

            if (_gear == 21)
            {
                _gear = 1;
            }

            if (_gear == 23)
            {
                _gear = 3;
            }

            if (_gear == 32)
            {
                _gear = 2;
            }

            if (_gear == 34)
            {
                _gear = 4;
            }

            if (_gear == 43)
            {
                _gear = 3;
            }

            if (_gear == 45)
            {
                _gear = 5;
            }

            if (_gear == 54)
            {
                _gear = 4;
            }
        }

        // Runs only when _state is 1, so SetActive is called once per change. Both directions of a
        // shift share one object, so 23 and 32 both show _23.
        if (_state == 1)
        {
            _state = 0;
            // A _gear value matching none of these cases, such as 0, changes nothing and leaves
            // the previous object shown.
            if (_gear == 1)
            {
                _1.SetActive(true);
                _12.SetActive(false);
                _2.SetActive(false);
                _23.SetActive(false);
                _3.SetActive(false);
                _34.SetActive(false);
                _4.SetActive(false);
                _45.SetActive(false);
                _5.SetActive(false);
            }

            if (_gear == 12 || _gear == 21)
            {
                _1.SetActive(false);
                _12.SetActive(true);
                _2.SetActive(false);
                _23.SetActive(false);
                _3.SetActive(false);
                _34.SetActive(false);
                _4.SetActive(false);
                _45.SetActive(false);
                _5.SetActive(false);
            }

            if (_gear == 2)
            {
                _1.SetActive(false);
                _12.SetActive(false);
                _2.SetActive(true);
                _23.SetActive(false);
                _3.SetActive(false);
                _34.SetActive(false);
                _4.SetActive(false);
                _45.SetActive(false);
                _5.SetActive(false);
            }

            if (_gear == 23 || _gear == 32)
            {
                _1.SetActive(false);
                _12.SetActive(false);
                _2.SetActive(false);
                _23.SetActive(true);
                _3.SetActive(false);
                _34.SetActive(false);
                _4.SetActive(false);
                _45.SetActive(false);
                _5.SetActive(false);
            }

            if (_gear == 3)
            {
                _1.SetActive(false);
                _12.SetActive(false);
                _2.SetActive(false);
                _23.SetActive(false);
                _3.SetActive(true);
                _34.SetActive(false);
                _4.SetActive(false);
                _45.SetActive(false);
                _5.SetActive(false);
            }

            if (_gear == 34 || _gear == 43)
            {
                _1.SetActive(false);
                _12.SetActive(false);
                _2.SetActive(false);
                _23.SetActive(false);
                _3.SetActive(false);
                _34.SetActive(true);
                _4.SetActive(false);
                _45.SetActive(false);
                _5.SetActive(false);
            }

            if (_gear == 4)
            {
                _1.SetActive(false);
                _12.SetActive(false);
                _2.SetActive(false);
                _23.SetActive(false);
                _3.SetActive(false);
                _34.SetActive(false);
                _4.SetActive(true);
                _45.SetActive(false);
                _5.SetActive(false);
            }

            if (_gear == 45 || _gear == 54)
            {
                _1.SetActive(false);
                _12.SetActive(false);
                _2.SetActive(false);
                _23.SetActive(false);
                _3.SetActive(false);
                _34.SetActive(false);
                _4.SetActive(false);
                _45.SetActive(true);
                _5.SetActive(false);
            }

            if (_gear == 5)
            {
                _1.SetActive(false);
                _12.SetActive(false);
                _2.SetActive(false);
                _23.SetActive(false);
                _3.SetActive(false);
                _34.SetActive(false);
                _4.SetActive(false);
                _45.SetActive(false);
                _5.SetActive(true);
            }
        }
    }
}
