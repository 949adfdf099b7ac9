/*
 * Releases up to ten bodies to physics when a layer-6 collider enters the trigger; nothing here
 * makes them kinematic again.
 */
using UnityEngine;

public class _kaijo_rigid : MonoBehaviour
{
    public Rigidbody _rb1;
    public Rigidbody _rb2;
    public Rigidbody _rb3;
    public Rigidbody _rb4;
    public Rigidbody _rb5;
    public Rigidbody _rb6;
    public Rigidbody _rb7;
    public Rigidbody _rb8;
    public Rigidbody _rb9;
    public Rigidbody _rb10;
    /// <summary>
    /// This is how many of _rb1 to _rb10 to release, in order. For example, 3 frees _rb1, _rb2 and
    /// _rb3, while 1 or less frees only _rb1.
    /// </summary>
    public int _tantou = 1;
    //
    void Start()
    {
        
    }
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        // The check looks at _rb1 alone, so later entries do nothing once _rb1 is dynamic.
        if (other.gameObject.layer == 6 && _rb1.isKinematic)
        {
            _rb1.isKinematic = false;
            if(_tantou >= 2){_rb2.isKinematic = false;}
            if(_tantou >= 3){_rb3.isKinematic = false;}
            if(_tantou >= 4){_rb4.isKinematic = false;}
            if(_tantou >= 5){_rb5.isKinematic = false;}
            if(_tantou >= 6){_rb6.isKinematic = false;}
            if(_tantou >= 7){_rb7.isKinematic = false;}
            if(_tantou >= 8){_rb8.isKinematic = false;}
            if(_tantou >= 9){_rb9.isKinematic = false;}
            if(_tantou >= 10){_rb10.isKinematic = false;}
        }
    }

}
