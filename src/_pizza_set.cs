using UnityEngine;

public class _pizza_set : MonoBehaviour
{
    _bike _bike_script;
    int _ninshiki;

    // Start is called before the first frame update
    void Start()
    {
        // Needs an object tagged "Player" with a _bike component when the scene starts.
        var _obj = GameObject.FindWithTag("Player");
        _bike_script = _obj.GetComponent<_bike>();
    }

    // Update is called once per frame
    void Update()
    {
        // Destroys itself on the change of _dead from 1 to 0 only, so it is cleared once the bike
        // comes back.
        if (_ninshiki != _bike_script._dead)
        {
            if (_ninshiki == 1 && _bike_script._dead == 0)
            {
                Destroy(gameObject);
            }
            _ninshiki = _bike_script._dead;
        }
    }
}
