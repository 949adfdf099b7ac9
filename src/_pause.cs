/*
 * Sets the master's _pause to 1 while this object is enabled and back to 0 when it is disabled.
 */
using UnityEngine;

public class _pause : MonoBehaviour
{
    public _master _master_script;

    void Start()
    {
        
    }

    void OnEnable()
    {
        _master_script._pause = 1;
    }

    void OnDisable()
    {
        _master_script._pause = 0;
    }

    void Update()
    {
        
    }
}
