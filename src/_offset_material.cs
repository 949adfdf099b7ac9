/*
 * Scrolls the main texture offset of _rd's material by _speed_x and _speed_y every frame. Each
 * time the object is enabled, the offset restarts from _syoki_x and _syoki_y.
 */
using UnityEngine;

public class _offset_material : MonoBehaviour
{
    public Renderer _rd;
    Vector2 _offset;
    float _ichi_x;
    float _ichi_y;
    public bool _loop = true;
    public float _speed_x;
    public float _speed_y;
    public float _syoki_x;
    public float _syoki_y;
    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnEnable()
    {
        _ichi_x = _syoki_x;
        _ichi_y = _syoki_y;
        _offset = new Vector2(_ichi_x, _ichi_y);
        _rd.material.mainTextureOffset = _offset;
    }

    // Update is called once per frame
    void Update()
    {
        _ichi_x += _speed_x;
        _ichi_y += _speed_y;
        // With _loop on, each axis is shifted by one unit when it leaves the 0 to 1 range, so 0.98
        // plus 0.05 becomes 1.03 and then 0.03. With _loop off, the offset grows without limit.
        if (_loop)
        {
            if (_ichi_x > 1)
            {
                _ichi_x--;
            }
            if (_ichi_y > 1)
            {
                _ichi_y--;
            }
            if (_ichi_x < 0)
            {
                _ichi_x++;
            }
            if (_ichi_y < 0)
            {
                _ichi_y++;
            }
        }
        _offset = new Vector2(_ichi_x, _ichi_y);
        _rd.material.mainTextureOffset = _offset;
    }
}
