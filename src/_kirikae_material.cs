/*
 * Swaps _rd's material to _mt1, _mt2 or _mt3 when _master_script._order_weather changes to 1, 2 or
 * 3; any other value leaves the current material.
 */
using UnityEngine;

public class _kirikae_material : MonoBehaviour
{
    public _master _master_script;
    public Renderer _rd;
    public Material _mt1;
    public Material _mt2;
    public Material _mt3;
    /// <summary>
    /// This field is public, so an inspector value equal to the starting weather skips the first
    /// swap.
    /// </summary>
    public int _ninshiki;
    //
    void Start()
    {
        
    }
    void Update()
    {
        if(_ninshiki != _master_script._order_weather)
        {
            _ninshiki = _master_script._order_weather;
            if (_ninshiki == 1)
            {
                _rd.material = _mt1;
            }
            if (_ninshiki == 2)
            {
                _rd.material = _mt2;
            }
            if (_ninshiki == 3)
            {
                _rd.material = _mt3;
            }
        }
    }
}
