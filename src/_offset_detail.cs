/*
 * Scrolls the detail albedo texture of _rd's material by adding to its offset each frame. The
 * motion stops only while the master state is 2 and _pause is nonzero.
 */
using UnityEngine;

public class _offset_detail : MonoBehaviour
{
    public _master _master_script;
    public Renderer _rd;
    private Material _mt;
    private int _ninshiki;
    public float _random;
    private float _x;
    private float _y;
    public float _speed = 0.01f;
    private int _play = 0;

    void Start()
    {
        _mt = _rd.material;
    }
    void Update()
    {
        if (_master_script._state == 2)
        {
            if (_master_script._pause == 0)
            {
                _play = 1;
            }
            else
            {
                _play = 0;
            }
        }
        else
        {
            _play = 1;
        }
        //
        if (_play == 1)
        {
            if (_ninshiki == 0)
            {
                _ninshiki = 1;
            }
            if (_master_script._order_weather != 3)
            {
                // _random splits the step between the axes. For speed 0.01 and _random 0.5, x and
                // y each gain 0.005 per frame; weather 3 scales both steps to a fifth, 0.001.
                _x = _x + _speed * _random;
                _y = _y + _speed * (1.0f - Mathf.Abs(_random)); ;
            }
            else
            {
                _x = _x + _speed * 0.2f * _random;
                _y = _y + _speed * 0.2f * (1.0f - Mathf.Abs(_random));
            }
            //
            if (_x > 1.0f || _x < -1.0f)
            {
                // Past ±1, an axis jumps back to 0 rather than wrapping smoothly.
                _x = 0.0f;
            }
            if (_y > 1.0f || _y < -1.0f)
            {
                _y = 0.0f;
            }
            _mt.SetTextureOffset("_DetailAlbedoMap", new Vector2(_x, _y));
        }
        else
        {
            if (_ninshiki == 1)
            {
                _ninshiki = 0;
            }
        }
        
    }
}
