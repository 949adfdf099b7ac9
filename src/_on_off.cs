/*
 * Shows or hides _obj on each weather change. _type 0 shows it only at weather 2, _type 1 hides it
 * only at weather 2, and any other _type shows it at weathers 1 to 3.
 */
using UnityEngine;

public class _on_off : MonoBehaviour
{
    public int _type;
    public GameObject _obj;
    /// <summary>
    /// The value -1 makes the first Update apply the current weather.
    /// </summary>
    private int _ninshiki = -1;
    public _master _master_script;
    //
    void Start()
    {
        
    }
    void Update()
    {
        if (_ninshiki != _master_script._order_weather)
        {
            _ninshiki = _master_script._order_weather;
            _switch();
        }
    }
    private void _switch()
    {
        if(_master_script._order_weather == 1 || _master_script._order_weather == 3)
        {
            if (_type == 0){_obj.SetActive(false);}
            else{_obj.SetActive(true);}
        }
        if (_master_script._order_weather == 2)
        {
            if (_type == 1) { _obj.SetActive(false); }
            else { _obj.SetActive(true); }
        }
    }
}
