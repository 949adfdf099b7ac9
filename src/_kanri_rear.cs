/*
 * Each frame, this reads the _ground counters of ten _hantei_rear scripts and reports two things
 * to _bike_script. Through _ground_rear (1 or 0) it says whether any of them is positive, and
 * through _tr_secchi it says which matching transform to use. The nine angled scripts pair with
 * the nine _tr fields by their number suffix, while _rear_hara_script has no transform of its own.
 */
using UnityEngine;

public class _kanri_rear : MonoBehaviour
{
    public _bike _bike_script = default;
    public _hantei_rear _rear45_script = default;
    public _hantei_rear _rear68_script = default;
    public _hantei_rear _rear90_script = default;
    public _hantei_rear _rear113_script = default;
    public _hantei_rear _rear135_script = default;
    public _hantei_rear _rear158_script = default;
    public _hantei_rear _rear180_script = default;
    public _hantei_rear _rear203_script = default;
    public _hantei_rear _rear225_script = default;
    public _hantei_rear _rear_hara_script = default;
    public Transform _tr45 = default;
    public Transform _tr68 = default;
    public Transform _tr90 = default;
    public Transform _tr113 = default;
    public Transform _tr135 = default;
    public Transform _tr158 = default;
    public Transform _tr180 = default;
    public Transform _tr203 = default;
    public Transform _tr225 = default;


    /// <summary>
    /// Per-frame copies of the scripts' _ground values; they are overwritten at the start of every
    /// Update and only read inside it.
    /// </summary>
    int _ground45;
    int _ground68;
    int _ground90;
    int _ground113;
    int _ground135;
    int _ground158;
    int _ground180;
    int _ground203;
    int _ground225;
    int _ground_hara;

    void Start()
    {
        
    }


    void Update()
    {
        _ground45 = _rear45_script._ground; 
        _ground68 = _rear68_script._ground; 
        _ground90 = _rear90_script._ground; 
        _ground113 = _rear113_script._ground; 
        _ground135 = _rear135_script._ground; 
        _ground158 = _rear158_script._ground; 
        _ground180 = _rear180_script._ground; 
        _ground203 = _rear203_script._ground; 
        _ground225 = _rear225_script._ground;
        _ground_hara = _rear_hara_script._ground;

        // The checks run in a fixed priority, not numeric order: 180, 90, 45, 68, 113, 135, 158,
        // 203, 225, then _hara, and only the first positive one is used. For example, with
        // _ground45 = 2 and _ground180 = 1, _tr180 is chosen.
        if (_ground180 > 0)
        {
            _bike_script._tr_secchi = _tr180;
            _bike_script._ground_rear = 1;
        }
        else if (_ground90 > 0)
        {
            _bike_script._tr_secchi = _tr90;
            _bike_script._ground_rear = 1;
        }
        else if (_ground45 > 0)
        {
            _bike_script._tr_secchi = _tr45;
            _bike_script._ground_rear = 1;
        }
        else if (_ground68 > 0)
        {
            _bike_script._tr_secchi = _tr68;
            _bike_script._ground_rear = 1;
        }
        else if (_ground113 > 0)
        {
            _bike_script._tr_secchi = _tr113;
            _bike_script._ground_rear = 1;
        }
        else if (_ground135 > 0)
        {
            _bike_script._tr_secchi = _tr135;
            _bike_script._ground_rear = 1;
        }
        else if (_ground158 > 0)
        {
            _bike_script._tr_secchi = _tr158;
            _bike_script._ground_rear = 1;
        }
        else if (_ground203 > 0)
        {
            _bike_script._tr_secchi = _tr203;
            _bike_script._ground_rear = 1;
        }
        else if (_ground225 > 0)
        {
            _bike_script._tr_secchi = _tr225;
            _bike_script._ground_rear = 1;
        }
        else if (_ground_hara > 0)
        {
            // _rear_hara_script borrows _tr180. When nothing matches, the final else sets only
            // _ground_rear to 0 and leaves _tr_secchi at whatever was last assigned.
            _bike_script._tr_secchi = _tr180;
            _bike_script._ground_rear = 1;
        } 
        else { _bike_script._ground_rear = 0; }

    }
}
