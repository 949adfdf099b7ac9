/*
 * Breaks a sign into two physics fragments when something on layer 6 enters its trigger, and
 * restores it as the _master _state changes. _state is 0 while intact and 1 once broken, so the
 * sign breaks at most once per reset. The fragments return to a fixed local pose on enable and
 * when the master state becomes 1. State 2 hides them and shows the intact sign again.
 */
using UnityEngine;

public class _kanban : MonoBehaviour
{
    public _master _master_script;
    public GameObject _obj_kanban;
    public GameObject _obj_hahen1;
    public GameObject _obj_hahen2;
    public Transform _tr_hahen1;
    public Transform _tr_hahen2;
    public Rigidbody _rb_hahen1;
    public Rigidbody _rb_hahen2;
    private int _state;
    private int _ninshiki;
    /// <summary>
    /// Rest pose used for both fragments: the local origin, turned -90 degrees about X.
    /// </summary>
    private Vector3 _pos_hahen1 = new Vector3(0,0,0);
    private Vector3 _rot_hahen1 = new Vector3(-90,0,0);
    private Vector3 _pos_hahen2 = new Vector3(0, 0, 0);
    private Vector3 _rot_hahen2 = new Vector3(-90, 0, 0);
    public AudioSource _as;
    public AudioClip _se_hakai;

    void Start()
    {
    }

    void OnEnable()
    {
        _state = 0;
        // Each fragment is held kinematic while its transform is reset, then made dynamic again
        // before being hidden.
        _rb_hahen1.isKinematic = true;
        _tr_hahen1.localPosition = _pos_hahen1;
        _tr_hahen1.localEulerAngles = _rot_hahen1;
        _rb_hahen2.isKinematic = true;
        _tr_hahen2.localPosition = _pos_hahen2;
        _tr_hahen2.localEulerAngles = _rot_hahen2;
        _rb_hahen1.isKinematic = false;
        _rb_hahen2.isKinematic = false;
        _obj_hahen1.SetActive(false);
        _obj_hahen2.SetActive(false);
        _obj_kanban.SetActive(true);
    }

    void Update()
    {
        if (_ninshiki != _master_script._state)
        {
            _ninshiki = _master_script._state;
            // State 1 re-arms the break and parks both fragments kinematic at their rest pose,
            // without changing which objects are visible.
            if(_ninshiki == 1)
            {
                _state = 0;
                _rb_hahen1.isKinematic = true;
                _tr_hahen1.localPosition = _pos_hahen1;
                _tr_hahen1.localEulerAngles = _rot_hahen1;
                _rb_hahen2.isKinematic = true;
                _tr_hahen2.localPosition = _pos_hahen2;
                _tr_hahen2.localEulerAngles = _rot_hahen2;
            }
            if (_ninshiki == 2)
            {
                _obj_hahen1.SetActive(false);
                _obj_hahen2.SetActive(false);
                _rb_hahen1.isKinematic = false;
                _rb_hahen2.isKinematic = false;
                _obj_kanban.SetActive(true);
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 6)
        {
            if (_state == 0)
            {
                _state = 1;
                _obj_kanban.SetActive(false);
                _obj_hahen1.SetActive(true);
                _obj_hahen2.SetActive(true);
                _as.PlayOneShot(_se_hakai);
                // Impulses along this object's own axes push fragment 1 up 10 and right 2 and
                // fragment 2 up 5 and left 1. They also spin the two fragments in opposite
                // directions about the up axis.
                _rb_hahen1.AddForce(this.transform.up * 10, ForceMode.Impulse);
                _rb_hahen2.AddForce(this.transform.up * 5, ForceMode.Impulse);
                _rb_hahen1.AddForce(this.transform.right * 2, ForceMode.Impulse);
                _rb_hahen2.AddForce(this.transform.right *-1, ForceMode.Impulse);
                _rb_hahen1.AddTorque(this.transform.up * 10, ForceMode.Impulse);
                _rb_hahen2.AddTorque(this.transform.up * -10, ForceMode.Impulse);
            }
        }
    }
}
