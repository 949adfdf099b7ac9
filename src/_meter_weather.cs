/*
 * Switches between the sunny and rainy indicator objects when _master_script._order_weather
 * changes: the value 2 shows _rainy and any other value shows _sunny.
 */
using UnityEngine;

public class _meter_weather : MonoBehaviour
{

    public _master _master_script;
    public GameObject _sunny;
    public GameObject _rainy;
    /// <summary>
    /// Starts at 0, so neither object is touched until _order_weather first differs from 0; until
    /// then both keep their scene state.
    /// </summary>
    int _ninshiki_weather;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (_ninshiki_weather != _master_script._order_weather)
        {
            _ninshiki_weather = _master_script._order_weather;
            if (_master_script._order_weather == 2)
            {
                _rainy.SetActive(true);
                _sunny.SetActive(false);
            }
            else
            {
                _rainy.SetActive(false);
                _sunny.SetActive(true);
            }
        }
    }
}
