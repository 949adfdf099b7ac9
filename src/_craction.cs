/*
 * Plays _as whenever a collider on layer 6 enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class _craction : MonoBehaviour
{
    public AudioSource _as;

    //--------------------

    void Start()
    {

    }

    void Update()
    {
    }

    void OnTriggerEnter( Collider other )
    {
        if( other.gameObject.layer == 6 ){ _as.Play(); }
    }
}
