/*
 * Toggles between two objects on each weather change: _obj2 is shown only while _order_weather
 * equals _change (2 by default), and _obj1 is shown otherwise.
 */
using UnityEngine;

public class _kirikae_wheather : MonoBehaviour
{
    public _master _master_script;
    public int _change = 2;
    public GameObject _obj1;
    public GameObject _obj2;
    private int _ninshiki;
    //
    void Start()
    {
        
    }
    void Update()
    {
        if (_master_script._order_weather != _ninshiki)
        {
            _ninshiki = _master_script._order_weather;
            // Because _ninshiki starts at 0, a weather of 0 at start counts as no change and
            // leaves both objects as they were placed.
            if (_ninshiki != _change)
            {
                _obj1.SetActive(true);
                _obj2.SetActive(false);
            }
            else
            {
                _obj1.SetActive(false);
                _obj2.SetActive(true);
            }
        }
        
    }
}
