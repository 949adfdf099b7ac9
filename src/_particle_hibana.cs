/*
 * Gives this rigidbody one random impulse along its local axes when enabled and destroys the
 * object on the 121st frame.
 */
using UnityEngine;

public class _particle_hibana : MonoBehaviour
{
    float _speed_x;
    float _speed_y;
    float _speed_z;
    public Rigidbody _rb;
    int _time;
    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnEnable()
    {
        // x and z range from -4 to 4 while y ranges from 2 to 6, so the push always has an upward
        // part along the object's own up axis.
        _speed_x = Random.Range(-4.0f, 4.0f);
        _speed_y = Random.Range(2.0f, 6.0f);
        _speed_z = Random.Range(-4.0f, 4.0f);
        _rb.AddForce(transform.forward * _speed_z, ForceMode.Impulse);
        _rb.AddForce(transform.right * _speed_x, ForceMode.Impulse);
        _rb.AddForce(transform.up * _speed_y, ForceMode.Impulse);
    }

    // Update is called once per frame
    void Update()
    {
        _time++;
        if (_time > 120)
        {
            Destroy(gameObject);
        }
    }
}
