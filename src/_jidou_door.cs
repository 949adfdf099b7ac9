/*
 * Swaps an intact door for six physics fragments when a layer-6 collider enters the trigger while
 * _bike_script reports horizontal speed above 0.3, then throws the pieces apart with impulses, a
 * sound and particles. Start records each fragment's local pose and hides the fragments. Update
 * watches _master_script._state for changes: on 1 it freezes the fragments back into their
 * recorded poses and re-arms the break, and on 2 it hides them, makes them dynamic and shows the
 * door again. The door breaks at most once between two re-arms, because only master state 1 sets
 * _state back to 0.
 */
using TMPro;
using UnityEngine;

public class _jidou_door : MonoBehaviour
{
    public _master _master_script;
    public _bike _bike_script;
    //
    public GameObject _obj_door;
    /// <summary>
    /// There are six fragment objects, with matching Transform and Rigidbody fields below. Index n
    /// of each group must refer to the same piece, because poses are recorded and restored
    /// pairwise.
    /// </summary>
    public GameObject _obj_hahen1;
    public GameObject _obj_hahen2;
    public GameObject _obj_hahen3;
    public GameObject _obj_hahen4;
    public GameObject _obj_hahen5;
    public GameObject _obj_hahen6;
    public ParticleSystem _pa;
    public Transform _tr_hahen1;
    public Transform _tr_hahen2;
    public Transform _tr_hahen3;
    public Transform _tr_hahen4;
    public Transform _tr_hahen5;
    public Transform _tr_hahen6;
    //
    public Rigidbody _rb_hahen1;
    public Rigidbody _rb_hahen2;
    public Rigidbody _rb_hahen3;
    public Rigidbody _rb_hahen4;
    public Rigidbody _rb_hahen5;
    public Rigidbody _rb_hahen6;
    //
    private int _state; //0:無し 1:壊れる中 
    /// <summary>
    /// This is the last master _state this component acted on. It starts at 0, so a master state of
    /// 0 is never treated as a change.
    /// </summary>
    private int _ninshiki;
    //
    public AudioSource _as;
    public AudioClip _se_hakai;
    //
    void Start()
    {
        _state = 0;
        //
        _pos_hahen1 = _tr_hahen1.localPosition;
        _pos_hahen2 = _tr_hahen2.localPosition;
        _pos_hahen3 = _tr_hahen3.localPosition;
        _pos_hahen4 = _tr_hahen4.localPosition;
        _pos_hahen5 = _tr_hahen5.localPosition;
        _pos_hahen6 = _tr_hahen6.localPosition;
        //
        _rot_hahen1 = _tr_hahen1.localEulerAngles;
        _rot_hahen2 = _tr_hahen2.localEulerAngles;
        _rot_hahen3 = _tr_hahen3.localEulerAngles;
        _rot_hahen4 = _tr_hahen4.localEulerAngles;
        _rot_hahen5 = _tr_hahen5.localEulerAngles;
        _rot_hahen6 = _tr_hahen6.localEulerAngles;
        //
        _obj_hahen1.SetActive(false);
        _obj_hahen2.SetActive(false);
        _obj_hahen3.SetActive(false);
        _obj_hahen4.SetActive(false);
        _obj_hahen5.SetActive(false);
        _obj_hahen6.SetActive(false);
        //
        _rb_hahen1.isKinematic = false;
        _rb_hahen2.isKinematic = false;
        _rb_hahen3.isKinematic = false;
        _rb_hahen4.isKinematic = false;
        _rb_hahen5.isKinematic = false;
        _rb_hahen6.isKinematic = false;
        //
        _obj_door.SetActive(true);
    }
    void OnEnable()
    {

    }
    void Update()
    {
        // Reacts only on the frame the master state changes, not on every frame.
        if (_ninshiki != _master_script._state)
        {
            _ninshiki = _master_script._state;
            if (_ninshiki == 1)
            {
                _state = 0;
                //
                _rb_hahen1.isKinematic = true;
                _rb_hahen2.isKinematic = true;
                _rb_hahen3.isKinematic = true;
                _rb_hahen4.isKinematic = true;
                _rb_hahen5.isKinematic = true;
                _rb_hahen6.isKinematic = true;
                _tr_hahen1.localPosition = _pos_hahen1;
                _tr_hahen2.localPosition = _pos_hahen2;
                _tr_hahen3.localPosition = _pos_hahen3;
                _tr_hahen4.localPosition = _pos_hahen4;
                _tr_hahen5.localPosition = _pos_hahen5;
                _tr_hahen6.localPosition = _pos_hahen6;
                _tr_hahen1.localEulerAngles = _rot_hahen1;
                _tr_hahen2.localEulerAngles = _rot_hahen2;
                _tr_hahen3.localEulerAngles = _rot_hahen3;
                _tr_hahen4.localEulerAngles = _rot_hahen4;
                _tr_hahen5.localEulerAngles = _rot_hahen5;
                _tr_hahen6.localEulerAngles = _rot_hahen6;
            }
            // State 2 restores the unbroken look: fragments hidden and made dynamic again, and the
            // door visible.
            if (_ninshiki == 2)
            {
                _obj_hahen1.SetActive(false);
                _obj_hahen2.SetActive(false);
                _obj_hahen3.SetActive(false);
                _obj_hahen4.SetActive(false);
                _obj_hahen5.SetActive(false);
                _obj_hahen6.SetActive(false);
                //
                _rb_hahen1.isKinematic = false;
                _rb_hahen2.isKinematic = false;
                _rb_hahen3.isKinematic = false;
                _rb_hahen4.isKinematic = false;
                _rb_hahen5.isKinematic = false;
                _rb_hahen6.isKinematic = false;
                //
                _obj_door.SetActive(true);
            }
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        // Breaks only for layer 6, only once per re-arm (_state 0), and only when _sokudo_suihei
        // exceeds 0.3, so a slow contact leaves the door intact.
        if (other.gameObject.layer == 6 && _state == 0 && _bike_script._sokudo_suihei > 0.3f)
        {
            _state = 1;
            //
            _obj_door.SetActive(false);
            _obj_hahen1.SetActive(true);
            _obj_hahen2.SetActive(true);
            _obj_hahen3.SetActive(true);
            _obj_hahen4.SetActive(true);
            _obj_hahen5.SetActive(true);
            _obj_hahen6.SetActive(true);
            //
            _as.PlayOneShot(_se_hakai);
            //
            _rb_hahen1.AddForce(transform.up * 1.0f, ForceMode.Impulse);
            _rb_hahen2.AddForce(transform.up * 0.5f, ForceMode.Impulse);
            _rb_hahen3.AddForce(transform.up * 1.0f, ForceMode.Impulse);
            _rb_hahen4.AddForce(transform.up * 0.5f, ForceMode.Impulse);
            _rb_hahen5.AddForce(transform.up * 1.0f, ForceMode.Impulse);
            _rb_hahen6.AddForce(transform.up * 0.5f, ForceMode.Impulse);
            //
            _rb_hahen1.AddForce(transform.right * 0.2f, ForceMode.Impulse);
            _rb_hahen2.AddForce(transform.right * -0.1f, ForceMode.Impulse);
            _rb_hahen3.AddForce(transform.right * 0.2f, ForceMode.Impulse);
            _rb_hahen4.AddForce(transform.right * -0.1f, ForceMode.Impulse);
            _rb_hahen5.AddForce(transform.right * 0.2f, ForceMode.Impulse);
            _rb_hahen6.AddForce(transform.right * -0.1f, ForceMode.Impulse);
            //
            _rb_hahen1.AddTorque(transform.up * 1.0f, ForceMode.Impulse);
            _rb_hahen2.AddTorque(transform.up * -1.0f, ForceMode.Impulse);
            _rb_hahen3.AddTorque(transform.up * 1.0f, ForceMode.Impulse);
            _rb_hahen4.AddTorque(transform.up * -1.0f, ForceMode.Impulse);
            _rb_hahen5.AddTorque(transform.up * 1.0f, ForceMode.Impulse);
            _rb_hahen6.AddTorque(transform.up * -1.0f, ForceMode.Impulse);
            //
            _pa.Play();
        }
    }
    //
    Vector3 _pos_hahen1 = new Vector3(0.0f, 0.0f, 0.0f);
    Vector3 _pos_hahen2 = new Vector3(0.0f, 0.0f, 0.0f);
    Vector3 _pos_hahen3 = new Vector3(0.0f, 0.0f, 0.0f);
    Vector3 _pos_hahen4 = new Vector3(0.0f, 0.0f, 0.0f);
    Vector3 _pos_hahen5 = new Vector3(0.0f, 0.0f, 0.0f);
    Vector3 _pos_hahen6 = new Vector3(0.0f, 0.0f, 0.0f);
    Vector3 _rot_hahen1 = new Vector3(0.0f, 0.0f, 0.0f);
    Vector3 _rot_hahen2 = new Vector3(0.0f, 0.0f, 0.0f);
    Vector3 _rot_hahen3 = new Vector3(0.0f, 0.0f, 0.0f);
    Vector3 _rot_hahen4 = new Vector3(0.0f, 0.0f, 0.0f);
    Vector3 _rot_hahen5 = new Vector3(0.0f, 0.0f, 0.0f);
    Vector3 _rot_hahen6 = new Vector3(0.0f, 0.0f, 0.0f);

}
