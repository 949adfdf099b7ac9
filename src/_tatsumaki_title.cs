/*
 * Scrolls the Renderer's material texture offsets by _sokudo every frame, without any pause or
 * weather check.
 */
using UnityEngine;

public class _tatsumaki_title : MonoBehaviour
{
    public _master_title _master_script;
    public Renderer _rd;
    public float _sokudo = 0.1f;
    public Vector2 _offset;
    public Vector2 _offset2;
    private float _ichi;
    public int _type;

    void Start()
    {
    }

    void Update()
    {
        // Type 0 moves the main texture along X and the detail albedo map along Y, and type 1
        // moves only the main texture along X. Other types add a Y drift of -0.01 per unit of X.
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
}
