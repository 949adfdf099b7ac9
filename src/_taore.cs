/*
 * Tilts the object each time the master state changes. Week 3 adds half of (_x, _y, _z) to the
 * rotation recorded in Start, week 4 adds the full amount, and other weeks leave the rotation as
 * it was.
 */
using UnityEngine;

public class _taore : MonoBehaviour
{
    public _master _master_script;
    private int _ninshiki;
    //
    private Vector3 _rot;   //回転
    public float _x;
    public float _y;
    public float _z;


    void Start()
    {
        _rot = gameObject.transform.localEulerAngles;
    }

    void Update()
    {
        if (_ninshiki != _master_script._state)
        {
            _ninshiki = _master_script._state;
            if (_master_script._week == 3)
            {
                // Example: _z of 20 gives +10 degrees on z in week 3 and +20 in week 4.
                gameObject.transform.localEulerAngles = new Vector3(
                     _rot.x + _x / 2.0f, _rot.y + _y / 2.0f, _rot.z + _z / 2.0f);
            }
            if (_master_script._week == 4)
            {
                gameObject.transform.localEulerAngles = new Vector3(
                     _rot.x + _x, _rot.y + _y, _rot.z + _z);
            }
        }
    }
}
