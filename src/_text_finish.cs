/*
 * Shows exactly one of three text objects each time it is enabled, chosen from the master's order
 * and time values. Each branch turns the other two off before turning its own on.
 */
using UnityEngine;

public class _text_finish : MonoBehaviour
{
    public _master _master_script;

    public GameObject _text1;
    public GameObject _text2;
    public GameObject _text3;

    void Start()
    {
        
    }

    void OnEnable()
    {
        // With _order_location1 at 0, _text3 is shown whatever the times are.
        if (_master_script._order_location1 == 0)
        {
            _text2.SetActive(false);
            _text1.SetActive(false);
            _text3.SetActive(true);
        }
        else
        {
            // When _order_location2 is 0, either _time1_1 or _time2_1 above 0.1 is enough for
            // _text2; otherwise _text1 is shown.
            if(_master_script._order_location2 == 0)
            {
                if (_master_script._time1_1 > 0.1f || _master_script._time2_1 > 0.1f)
                {
                    _text3.SetActive(false);
                    _text1.SetActive(false);
                    _text2.SetActive(true);
                }
                else
                {
                    _text3.SetActive(false);
                    _text2.SetActive(false);
                    _text1.SetActive(true);
                }
            }
            else
            {

                // Here _text2 needs both times of one pair above 0.1: _time1_1 and _time1_2, or
                // _time2_1 and _time2_2. A mix such as _time1_1 and _time2_2 alone gives _text1.
                if (_master_script._time1_1 > 0.1f && _master_script._time1_2 > 0.1f)
                {
                    _text3.SetActive(false);
                    _text1.SetActive(false);
                    _text2.SetActive(true);
                }
                else
                {
                    if (_master_script._time2_1 > 0.1f && _master_script._time2_2 > 0.1f)
                    {
                        _text3.SetActive(false);
                        _text1.SetActive(false);
                        _text2.SetActive(true);
                    }
                    else
                    {
                        _text3.SetActive(false);
                        _text2.SetActive(false);
                        _text1.SetActive(true);
                    }
                }


            }
        }
    }
}
