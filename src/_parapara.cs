/*
 * Reveals up to twenty assigned objects one at a time. Enabling hides the first _amount of them
 * and picks a random starting slot. Update then counts frames, not seconds. Each time _time
 * reaches zero it switches one slot on and moves to the next, wrapping from _amount back to 1.
 * After _amount steps every slot from 1 to _amount is active, and nothing more happens until the
 * component is enabled again.
 */
using UnityEngine;

public class _parapara : MonoBehaviour
{
    /// <summary>
    /// How many of _1 to _20 take part. Slots above 20 have no object, so a value over 20 only adds
    /// steps that activate nothing.
    /// </summary>
    public int _amount;
    private int _time;
    private float _time_keisan;
    private int _kaisuu;
    private int _item_number;
    public GameObject _1;
    public GameObject _2;
    public GameObject _3;
    public GameObject _4;
    public GameObject _5;
    public GameObject _6;
    public GameObject _7;
    public GameObject _8;
    public GameObject _9;
    public GameObject _10;
    public GameObject _11;
    public GameObject _12;
    public GameObject _13;
    public GameObject _14;
    public GameObject _15;
    public GameObject _16;
    public GameObject _17;
    public GameObject _18;
    public GameObject _19;
    public GameObject _20;
    private void Start()
    {

    }

    void OnEnable()
    {
        // Integer Random.Range excludes its maximum, so this gives 1 to _amount inclusive. For
        // example, _amount 5 yields one of 1 to 5.
        _item_number = Random.Range(1, _amount + 1);
        _kaisuu = 0;

        if (_amount >= 1) { _1.SetActive(false); }
        if (_amount >= 2) { _2.SetActive(false); }
        if (_amount >= 3) { _3.SetActive(false); }
        if (_amount >= 4) { _4.SetActive(false); }
        if (_amount >= 5) { _5.SetActive(false); }
        if (_amount >= 6) { _6.SetActive(false); }
        if (_amount >= 7) { _7.SetActive(false); }
        if (_amount >= 8) { _8.SetActive(false); }
        if (_amount >= 9) { _9.SetActive(false); }
        if (_amount >= 10) { _10.SetActive(false); }
        if (_amount >= 11) { _11.SetActive(false); }
        if (_amount >= 12) { _12.SetActive(false); }
        if (_amount >= 13) { _13.SetActive(false); }
        if (_amount >= 14) { _14.SetActive(false); }
        if (_amount >= 15) { _15.SetActive(false); }
        if (_amount >= 16) { _16.SetActive(false); }
        if (_amount >= 17) { _17.SetActive(false); }
        if (_amount >= 18) { _18.SetActive(false); }
        if (_amount >= 19) { _19.SetActive(false); }
        if (_amount >= 20) { _20.SetActive(false); }
    }

    private void Update()
    {

        // _time counts down whole frames, and the reveal step runs on the frame it reaches zero.
        // Once _kaisuu passes _amount, _time is no longer reloaded, so later frames only keep
        // increasing _kaisuu.
        if (_time > 0) { _time--; }

        if (_time == 0)
        {
            _kaisuu++;
            if (_kaisuu <= _amount)
            {
                if (_item_number == 1) { _1.SetActive(true); }
                if (_item_number == 2) { _2.SetActive(true); }
                if (_item_number == 3) { _3.SetActive(true); }
                if (_item_number == 4) { _4.SetActive(true); }
                if (_item_number == 5) { _5.SetActive(true); }
                if (_item_number == 6) { _6.SetActive(true); }
                if (_item_number == 7) { _7.SetActive(true); }
                if (_item_number == 8) { _8.SetActive(true); }
                if (_item_number == 9) { _9.SetActive(true); }
                if (_item_number == 10) { _10.SetActive(true); }
                if (_item_number == 11) { _11.SetActive(true); }
                if (_item_number == 12) { _12.SetActive(true); }
                if (_item_number == 13) { _13.SetActive(true); }
                if (_item_number == 14) { _14.SetActive(true); }
                if (_item_number == 15) { _15.SetActive(true); }
                if (_item_number == 16) { _16.SetActive(true); }
                if (_item_number == 17) { _17.SetActive(true); }
                if (_item_number == 18) { _18.SetActive(true); }
                if (_item_number == 19) { _19.SetActive(true); }
                if (_item_number == 20) { _20.SetActive(true); }

                _item_number = _item_number + 1;
                if (_item_number > _amount)
                {
                    _item_number = 1;
                }



                // The gap between reveals shrinks as _amount grows. For _amount 4, 10/4 = 2.5
                // truncates to 2, so a slot lights every second frame. For _amount 20, 0.5
                // truncates to 0 and is raised to 1 below, so one slot lights per frame.
                _time_keisan = 10f / _amount;
                _time = (int)_time_keisan;

                if (_time < 1) { _time = 1; }
            }

        }

    }
}
