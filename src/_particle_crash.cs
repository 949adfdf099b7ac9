/*
 * Spawns a burst of 17 copies of _obj each time _play is called. All copies appear at this
 * object's position with _tr_map's rotation and have no parent, so they stay in world space when
 * this object moves.
 */
using UnityEngine;

public class _particle_crash : MonoBehaviour
{
    public GameObject _obj;
    public Transform _tr_map;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void _play()
    {
        // Every copy starts at the same pose. Any spread must come from the spawned object itself,
        // such as _particle_hibana, which applies a random impulse on enable.
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
        Instantiate(_obj, transform.position, _tr_map.rotation);
    }
}
