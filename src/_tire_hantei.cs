/*
 * While touching a layer-0 or layer-30 collider, this raises _bike_script._ground_front to at
 * least 5 on every physics step of contact, leaving higher values unchanged.
 */
using UnityEngine;

public class _tire_hantei : MonoBehaviour
{
    public _bike _bike_script;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.layer == 0 || other.gameObject.layer == 30)
        {
            if (_bike_script._ground_front < 5)
            {
                _bike_script._ground_front = 5;
            }
        }
    }
}
