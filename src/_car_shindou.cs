/*
 * Bobs the object 0.05 above and below its starting local position, flipping every frame; _stop
 * holds it at rest and _start resumes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class _car_shindou : MonoBehaviour
{
    float _takasa = 0.05f;

    //-

    Vector3 _pos;

    void Start()
    {
        _pos = this.gameObject.transform.localPosition;
    }

    void Update()
    {
        _takasa = _takasa * -1f;
        this.gameObject.transform.localPosition = new  Vector3( _pos.x, _pos.y + _takasa, _pos.z );
    }
    public void _start()
    {
        _takasa = 0.05f;
    }
    public void _stop()
    {
        _takasa = 0f;
    }
}
