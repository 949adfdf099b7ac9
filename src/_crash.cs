/*
 * When a layer 6 collider enters this trigger while the bike is alive and the car is still on its
 * route, clears _bike_script._fukki and calls _driver_script._syototsu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class _crash : MonoBehaviour
{
    public _car _car_script;
    public _driver_hantei _driver_script;
    public _bike _bike_script;

    //--------------------

    void Start()
    {

    }

    void Update()
    {
    }

    void OnTriggerEnter( Collider other )
    {
        if( other.gameObject.layer == 6 && _bike_script._dead == 0 && _car_script._state < _car_script._state_end )
        { 
            _bike_script._fukki = 0;
            _driver_script._syototsu(); 
        }
    }
}
