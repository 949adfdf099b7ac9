/*
 * Shows one of up to five stage objects, _obj0 to _obj4, according to the _master week and day, or
 * the lowest stage while a tutorial value is set. A night variant also swaps a day and a night
 * object by weather. The stage choice is recomputed only when the day key changes or a tutorial
 * starts. Any stage object may be left unassigned, and each unassigned slot is skipped.
 */
using UnityEngine;

public class _higai : MonoBehaviour
{
    public _master _master_script;
    private int _ninshiki;
    private int _keisan;
    public GameObject _obj0;
    public GameObject _obj1;
    public GameObject _obj2;
    public GameObject _obj3;
    public GameObject _obj4;
    public bool _night;
    private int _ninshiki_weather;
    public GameObject _obj_day;
    public GameObject _obj_night;
    private int _ninshiki_tutorial;

    void Start()
    {
        
    }
    void OnEnable()
    {

    }
    void Update()
    {
        // The key _week * 10 + _day is compared with the last one stored, which starts at 0. So
        // _kirikae runs on the first frame with a nonzero key and again on every later change.
        if (_ninshiki != _master_script._week * 10 + _master_script._day)
        {
            _kirikae();
        }
        // While the stored tutorial value is 0, a nonzero _t_drive forces a rerun. _kirikae stores
        // that nonzero value, so this fires once per tutorial start.
        if (_ninshiki_tutorial == 0)
        {
            if (_master_script._t_drive > 0)
            {
                _kirikae();
            }
        }
        // Only night variants react to weather: _order_weather 2 shows _obj_night and any other
        // value shows _obj_day, switching only on change.
        if (_night == true)
        {
            if (_ninshiki_weather != _master_script._order_weather)
            {
                _ninshiki_weather = _master_script._order_weather;
                if (_ninshiki_weather == 2)
                {
                    _obj_day.SetActive(false);
                    _obj_night.SetActive(true);
                }
                else
                {
                    _obj_day.SetActive(true);
                    _obj_night.SetActive(false);
                }
            }
        }
    }
    private void _kirikae()
    {
        _ninshiki = _master_script._week * 10 + _master_script._day;
        _ninshiki_tutorial = _master_script._t_drive;
        // Any nonzero tutorial value pins _keisan to 11, which falls below every threshold,
        // regardless of the real week and day.
        if(_ninshiki_tutorial != 0)
        {
            _keisan = 11;
        }
        else
        {
            _keisan = _ninshiki;
        }
        // Stages are tested from the highest down: 41 or more picks _obj4, 31 _obj3, 21 _obj2, 12
        // _obj1, and anything lower _obj0. The chosen object is shown and the rest are hidden. An
        // unassigned object fails its test, so the key falls through; e.g. _keisan 23 with _obj2
        // null shows _obj1.
        if (_obj4 != null && _keisan >= 41)
        {
            _obj4.SetActive(true);
            if (_obj0 != null)
            {
                _obj0.SetActive(false);
            }
            if (_obj1 != null)
            {
                _obj1.SetActive(false);
            }
            if (_obj2 != null)
            {
                _obj2.SetActive(false);
            }
            if (_obj3 != null)
            {
                _obj3.SetActive(false);
            }
        }
        else if (_obj3 != null && _keisan >= 31)
        {
            _obj3.SetActive(true);
            if (_obj0 != null)
            {
                _obj0.SetActive(false);
            }
            if (_obj1 != null)
            {
                _obj1.SetActive(false);
            }
            if (_obj2 != null)
            {
                _obj2.SetActive(false);
            }
            if (_obj4 != null)
            {
                _obj4.SetActive(false);
            }
        }
        else if (_obj2 != null && _keisan >= 21)
        {
            _obj2.SetActive(true);
            if (_obj0 != null)
            {
                _obj0.SetActive(false);
            }
            if (_obj1 != null)
            {
                _obj1.SetActive(false);
            }
            if (_obj3 != null)
            {
                _obj3.SetActive(false);
            }
            if (_obj4 != null)
            {
                _obj4.SetActive(false);
            }
        }
        else if (_obj1 != null && _keisan >= 12)
        {
            _obj1.SetActive(true);
            if (_obj0 != null)
            {
                _obj0.SetActive(false);
            }
            if (_obj2 != null)
            {
                _obj2.SetActive(false);
            }
            if (_obj3 != null)
            {
                _obj3.SetActive(false);
            }
            if (_obj4 != null)
            {
                _obj4.SetActive(false);
            }
        }
        else if (_obj0 != null)
        {
            _obj0.SetActive(true);
            if (_obj1 != null)
            {
                _obj1.SetActive(false);
            }
            if (_obj2 != null)
            {
                _obj2.SetActive(false);
            }
            if (_obj3 != null)
            {
                _obj3.SetActive(false);
            }
            if (_obj4 != null)
            {
                _obj4.SetActive(false);
            }
        }
        else
        {
            // This branch is reached only when _obj0 is unassigned and no higher stage matched, so
            // every assigned object is hidden.
            if (_obj0 != null)
            {
                _obj0.SetActive(false);
            }
            if (_obj1 != null)
            {
                _obj1.SetActive(false);
            }
            if (_obj2 != null)
            {
                _obj2.SetActive(false);
            }
            if (_obj3 != null)
            {
                _obj3.SetActive(false);
            }
            if (_obj4 != null)
            {
                _obj4.SetActive(false);
            }
        }
    }
}
