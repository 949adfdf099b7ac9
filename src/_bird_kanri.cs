/*
 * Groups five _bird objects: the first trigger entry by a layer-6 collider sets them all to state
 * 1 and plays a sound once, and while _master is in state 1 they are all put back to state 0,
 * which rearms the trigger.
 */
using UnityEngine;

public class _bird_kanri : MonoBehaviour
{
    public _master _master_script;
    public _bird _bird_script1;
    public _bird _bird_script2;
    public _bird _bird_script3;
    public _bird _bird_script4;
    public _bird _bird_script5;
    private int _state;
    public AudioSource _as;
    public AudioClip _se_suzume;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (_master_script._state == 1)
        {
            // The local _state guard makes the reset a single write per trigger cycle instead of
            // one every frame while _master stays in state 1.
            if(_state != 0)
            {
                _state = 0;
                _bird_script1._state = 0;
                _bird_script2._state = 0;
                _bird_script3._state = 0;
                _bird_script4._state = 0;
                _bird_script5._state = 0;
            }
        }

        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 6)
        {//別のRidになっているが　　_wheelRear/Suspension_rear/rear/_rearにもBikeLayerを追加
            if (_state == 0)
            {
                _state = 1;
                _bird_script1._state = 1;
                _bird_script2._state = 1;
                _bird_script3._state = 1;
                _bird_script4._state = 1;
                _bird_script5._state = 1;
                _as.PlayOneShot(_se_suzume);
            }

        }

        
    }
}
