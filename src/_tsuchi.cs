/*
 * Loops this object's local rotation and scale linearly from _rot1 and _scale1 toward _rot2 and
 * _scale2 over 50 frames, then snaps back to the start values and begins again. _time_start sets
 * the starting phase each time the object is enabled.
 */
using UnityEngine;

public class _tsuchi : MonoBehaviour
{
    public Vector3 _rot1;
    public Vector3 _rot2;
    public Vector3 _scale1;
    public Vector3 _scale2;
    int _time;
    int _time_max = 50;
    public int _time_start;
    // Start is called before the first frame update
    void Start()
    {
    }

    private void OnEnable()
    {
        _time = _time_start;
    }

    // Update is called once per frame
    void Update()
    {
        if (_time < _time_max)
        {
            _time++;
            // Each axis is start minus the difference times _time/50, so _rot1.x 0, _rot2.x 90 and
            // _time 25 give 45.
            this.gameObject.transform.localEulerAngles = new Vector3(_rot1.x - (_rot1.x - _rot2.x) * _time / (float) _time_max, _rot1.y - (_rot1.y - _rot2.y) * _time / (float)_time_max, _rot1.z - (_rot1.z - _rot2.z) * _time / (float)_time_max);
            this.gameObject.transform.localScale = new Vector3(_scale1.x - (_scale1.x - _scale2.x) * _time / (float)_time_max, _scale1.y - (_scale1.y - _scale2.y) * _time / (float)_time_max, _scale1.z - (_scale1.z - _scale2.z) * _time / (float)_time_max);
        }
        else
        {
            // After _time reaches 50, one frame shows the start pose with _time at 0, so a cycle
            // lasts 51 frames. A _time_start of 50 or more makes the first frame snap.
            _time = 0;
            this.gameObject.transform.localEulerAngles = new Vector3(_rot1.x, _rot1.y, _rot1.z);
            this.gameObject.transform.localScale = new Vector3(_scale1.x, _scale1.y, _scale1.z);
        }
    }
}
