/*
 * Swaps the Renderer's material by the _master weather value: _mt2 when _order_weather is 1, _mt1
 * for any other value. It reassigns only when the value differs from the last one seen, which
 * starts at 0.
 */
using UnityEngine;

public class _emission : MonoBehaviour
{
    public _master _master_script;
    public Renderer _rd;
    private int _ninshiki;
    public Material _mt1;
    public Material _mt2;

    void Start()
    {
    }

    void Update()
    {
        if (_master_script._order_weather != _ninshiki) 
        {
            _ninshiki = _master_script._order_weather;
            if(_ninshiki == 1)
            {
                _rd.material = _mt2;
            }
            else
            {
                _rd.material = _mt1;
            }
        }
    }
}
