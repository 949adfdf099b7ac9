/*
 * Shows or hides _obj when _master_script._order_weather changes, using the flag for that weather:
 * 1 reads _day, 2 reads _night and 3 reads _morning.
 */
using UnityEngine;

public class _kirikae_time : MonoBehaviour
{

    public _master _master_script;
    public GameObject _obj;
    public int _morning;
    public int _day;
    public int _night;
    private int _ninshiki_weather;
    //
    void Start()
    {
        
    }
    void Update()
    {
        // This starts at 0, so the first nonzero weather is applied on the first frame.
        if (_ninshiki_weather != _master_script._order_weather)
        {
            _ninshiki_weather = _master_script._order_weather;
            //
            if (_ninshiki_weather == 1)
            {
                // A flag shows the object only when it is exactly 1; 0 or any other value hides
                // it.
                if(_day == 1)
                {_obj.SetActive(true);}
                else
                {_obj.SetActive(false);}
            }
            if (_ninshiki_weather == 2)
            {
                if (_night == 1)
                { _obj.SetActive(true); }
                else
                { _obj.SetActive(false); }
            }
            if (_ninshiki_weather == 3)
            {
                if (_morning == 1)
                { _obj.SetActive(true); }
                else
                { _obj.SetActive(false); }
            }
        }
    }
}
