/*
 * Applies a decaying vertical and horizontal jolt. _shake sets both offsets to their maxima, and
 * each Update places the object at its start position plus the offsets, then shrinks them by 0.9.
 */
using UnityEngine;

public class _bottle : MonoBehaviour
{
    [SerializeField] private float _takasa;
    [SerializeField] public float _takasa_max;
    [SerializeField] private float _yoko;
    [SerializeField] public float _yoko_max;
    Vector3 _ichi;


    // Start is called before the first frame update
    void Start()
    {
        _ichi = this.gameObject.transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        this.gameObject.transform.localPosition = new Vector3(_ichi.x + _yoko, _ichi.y + _takasa, _ichi.z);

        // Offsets below 0.001 stop shrinking and stay applied as they are.
        if (Mathf.Abs(_takasa) > 0.001f)
        {
            _takasa *= 0.9f;
        }

        if (Mathf.Abs(_yoko) > 0.001f)
        {
            _yoko *= 0.9f;
        }
    }

    public void _shake()
    {
        _takasa = _takasa_max;
        _yoko = _yoko_max;
    }

}
