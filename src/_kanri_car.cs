/*
 * Shows _obj only when _master_script._week is 1, _order_weather is not 3 and _t_drive is 0, and
 * hides it otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class _kanri_car : MonoBehaviour
{
    public _master _master_script;
    public GameObject _obj;

    //-

    int _ninshiki_week;
    int _ninshiki_weather;
    int _ninshiki_tutorial;

    //--------------------

    void Start()
    {

    }

    //-

    void Update()
    {
        // Re-evaluates only when one of the three values changes; the cached copies start at 0, so
        // if all three begin at 0 nothing fires and _obj keeps its scene state.
        if( _ninshiki_week != _master_script._week
         || _ninshiki_weather != _master_script._order_weather
         || _ninshiki_tutorial != _master_script._t_drive )
        {
            _ninshiki_week = _master_script._week;
            _ninshiki_weather = _master_script._order_weather;
            _ninshiki_tutorial = _master_script._t_drive;

            if( _ninshiki_week == 1 && _ninshiki_weather != 3 && _ninshiki_tutorial == 0 )
            {
                _obj.SetActive(true);
            }
            else
            {
                _obj.SetActive(false);
            }
        }
    }
}
