/*
 * Swaps the materials of a renderer with two slots. Slot 0 shows brake on or off following the
 * brake input, and slot 1 shows the tail lit or unlit following the master's weather order. Each
 * slot is reassigned only when its source changes, through the _mt_keisan array taken in Start,
 * because setting Renderer.materials replaces the whole array.
 */
using UnityEngine;

public class _light_brake : MonoBehaviour
{
    public _master _master_script;
    public _bike _bike_script;

    public Renderer _rd;
    public Material _mt_brake_off, _mt_brake_on, _mt_tail_off, _mt_tail_on;
    public Material[] _mt_keisan;

    private int _state, _ninshiki, _ninshiki2;

    // Start is called before the first frame update
    void Start()
    {
        // Renderer.materials hands back an array, and changes to it take effect only when it is
        // assigned back below.
        _mt_keisan = _rd.materials;
    }

    // Update is called once per frame
    void Update()
    {
        if (_bike_script._input_brake.IsPressed())
        {
            _state = 1;
        }
        else
        {
            _state = 0;
        }

        // _ninshiki starts at 0, which matches the unpressed state, so the off material isn't
        // applied until the brake is first pressed.
        if (_state != _ninshiki)
        {
            _ninshiki = _state;
            if (_ninshiki == 1)
            {
                _mt_keisan[0] = _mt_brake_on;
            }
            else
            {
                _mt_keisan[0] = _mt_brake_off;
            }
            _rd.materials = _mt_keisan;
        }

        if (_master_script._order_weather != _ninshiki2)
        {
            _ninshiki2 = _master_script._order_weather;
            // Order 1 unlights the tail and any other value lights it. A starting order of 0
            // matches _ninshiki2, so the renderer's own slot 1 is kept until the order changes.
            if (_ninshiki2 == 1)
            {
                _mt_keisan[1] = _mt_tail_off;
            }
            else
            {
                _mt_keisan[1] = _mt_tail_on;
            }
            _rd.materials = _mt_keisan;
        }
    }
}
