/*
 * Slides this object to _pos_kijun from an x offset, halving the offset every frame.
 */
using UnityEngine;

public class _order_back : MonoBehaviour
{
    public Vector3 _pos_kijun;

    public float _ichi_syoki;

    private float _ichi;

    void OnEnable()
    {
        _ichi = _ichi_syoki;

        this.gameObject.transform.localPosition = new Vector3(_pos_kijun.x + _ichi_syoki, _pos_kijun.y, _pos_kijun.z);
    }    

    void Update()
    {
        // Halving stops once the offset is within 0.1, so an offset of 100 ends near 0.098 after
        // ten frames.
        if(Mathf.Abs(_ichi) > 0.1f)
        {
            _ichi*= 0.5f;
        }

        this.gameObject.transform.localPosition = new Vector3(_pos_kijun.x + _ichi, _pos_kijun.y, _pos_kijun.z);
    }
}
