/*
 * Moves an object in local space from _ichi1 to _ichi2 over 60 frames after _syokika, keeping
 * _chiri active during the move and hiding it when the countdown ends.
 */
using UnityEngine;

public class _camera_side : MonoBehaviour
{
    private int _time;
    public Vector3 _ichi1;
    public Vector3 _ichi2;
    public GameObject _chiri;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(_time > 0)
        {
            _time -= 1;
            // At _time 60 this is _ichi1, at 30 the midpoint, and at 0 _ichi2.
            this.gameObject.transform.localPosition = new Vector3(_ichi2.x - (_ichi2.x - _ichi1.x) * (_time /60f), _ichi2.y - (_ichi2.y - _ichi1.y) * (_time / 60f), _ichi2.z - (_ichi2.z - _ichi1.z) * (_time / 60f));
        }
        else
        {
            _chiri.SetActive(false);
        }
    }

    public void _syokika()
    {
        _time = 60;
        _chiri.SetActive(true);
        this.gameObject.transform.localPosition = _ichi1;
    }
}
