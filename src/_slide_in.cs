/*
 * Slides the object down into _ichi on each enable. It starts 50 units above, and each frame the
 * offset halves (25, 12.5, … about 0.098). Once the offset is no longer above 0.1, the object
 * snaps to _ichi and the offset is set to -1, so later frames leave the position alone.
 */
using UnityEngine;

public class _slide_in : MonoBehaviour
{
    public Vector3 _ichi;
    float _takasa;

    void Start()
    {
        
    }

    void OnEnable()
    {
        _takasa = 50;
        this.gameObject.transform.localPosition = new Vector3(_ichi.x, _ichi.y + _takasa, _ichi.z);
    }

    void Update()
    {
        if (_takasa > 0.1f) 
        {
            _takasa *= 0.5f;
        }
        else if ( _takasa >= 0) 
        {
            _takasa = -1;
            this.gameObject.transform.localPosition = _ichi;
        }

        if (_takasa > 0) 
        {
            this.gameObject.transform.localPosition = new Vector3(_ichi.x, _ichi.y + _takasa, _ichi.z);
        }
        
    }
}
