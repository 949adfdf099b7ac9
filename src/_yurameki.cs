using UnityEngine;

public class _yurameki : MonoBehaviour
{
    int _time;

    float _x;
    float _y;
    float _z;

    public float _speed = 0.0002f;
    public float _max = 0.02f;

    /// <summary>
    /// Direction is +1 or -1; it flips once _x passes ±_max, so the sway can overshoot by one step.
    /// </summary>
    int _state_x = 1;

    Vector3 _pos;
    // Start is called before the first frame update
    void Start()
    {
        // The base position is taken once; from then on x is rewritten every frame and y and z
        // stay at it.
        _pos = gameObject.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // With the defaults, 0.02 / 0.0002 is about 100 frames for each half swing.
        _x += _speed * _state_x;
        if(_x > _max)
        {
            _state_x = -1;
        }
        if (_x < -1 * _max)
        {
            _state_x = 1;
        }
        gameObject.transform.position = new Vector3(_pos.x + _x, _pos.y,  _pos.z);
    }
}
