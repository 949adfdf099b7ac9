/*
 * Scrolls texture offsets on the Renderer's material each frame. It swaps to _mt1 or _mt2 when the
 * _master weather value changes to 1 or 2.
 */
using UnityEngine;

public class _tatsumaki : MonoBehaviour
{
    public _master _master_script;
    public Renderer _rd;
    public float _sokudo = 0.1f;
    public Vector2 _offset;
    public Vector2 _offset2;
    private float _ichi;
    public Material _mt1;
    public Material _mt2;
    private int _ninshiki_weather;
    public int _type;

    void Start()
    {
    }

    void Update()
    {
        // Scrolling stops only when _pause is nonzero, _camera_map is disabled and _state is 2,
        // all at once.
        if(_master_script._pause == 0 ||_master_script._camera_map.enabled || _master_script._state != 2)
        {
            // Type 0 scrolls the main texture on X and the detail albedo map on Y, and type 1
            // scrolls only the main texture on X. Any other type adds a Y drift of -0.01 times X,
            // e.g. _ichi 10 gives (10, -0.1).
            if (_type == 0)
            {
                _ichi += _sokudo;
                _offset = new Vector2(_ichi, 0);
                _rd.material.mainTextureOffset = _offset;
                _offset2 = new Vector2(0, _ichi);
                _rd.material.SetTextureOffset("_DetailAlbedoMap", _offset2);
            }
            else
            {
                if (_type == 1)
                {
                    _ichi += _sokudo;
                    _offset = new Vector2(_ichi, 0);
                    _rd.material.mainTextureOffset = _offset;
                }
                else
                {
                    _ichi += _sokudo;
                    _offset = new Vector2(_ichi, _ichi * -0.01f);
                    _rd.material.mainTextureOffset = _offset;
                }
            }
        }
        if (_ninshiki_weather != _master_script._order_weather)
        {
            _ninshiki_weather = _master_script._order_weather;
            // Weather values other than 1 and 2 keep the current material.
            if (_ninshiki_weather == 1)
            {
                _rd.material = _mt1;
            }
            if (_ninshiki_weather == 2)
            {
                _rd.material = _mt2;
            }
        }
    }
}
