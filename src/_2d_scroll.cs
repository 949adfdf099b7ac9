using UnityEngine;
using UnityEngine.UI;

public class _2d_scroll : MonoBehaviour
{
    public Image _img;

    Material _mt;

    float _x;
    float _y;

    public float _speed_x;
    public float _speed_y;

    // Start is called before the first frame update
    void Start()
    {
        // Scrolling a copy keeps the offset from changing the shared material that other Images
        // use.
        _mt = new Material(_img.material);
    }

    // Update is called once per frame
    void Update()
    {
        _x += _speed_x;
        _y += _speed_y;

        _mt.mainTextureOffset = new Vector2(_x, _y);
        // Assigning the material again each frame makes the Image pick up the new offset.
        _img.material = _mt;
    }
}
