/*
 * Resets eight transforms, four in an L set and four in an R set, to fixed local poses while their
 * rigidbodies are kinematic. Start runs this once, and _syokika is public so it can be called
 * again to restore the same pose.
 */
using UnityEngine;

public class _belt : MonoBehaviour
{
    public Transform _tr_L1;
    public Transform _tr_L2;
    public Transform _tr_L3;
    public Transform _tr_L4;
    public Transform _tr_R1;
    public Transform _tr_R2;
    public Transform _tr_R3;
    public Transform _tr_R4;

    public Rigidbody _rb_L1;
    public Rigidbody _rb_L2;
    public Rigidbody _rb_L3;
    public Rigidbody _rb_L4;
    public Rigidbody _rb_R1;
    public Rigidbody _rb_R2;
    public Rigidbody _rb_R3;
    public Rigidbody _rb_R4;



    // Start is called before the first frame update
    void Start()
    {
        _syokika();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void _syokika()
    {

        // Kinematic first, so the transform writes below move the bodies directly instead of being
        // resolved by the physics step.
        _rb_L1.isKinematic = true;
        _rb_L2.isKinematic = true;
        _rb_L3.isKinematic = true;
        _rb_L4.isKinematic = true;
        _rb_R1.isKinematic = true;
        _rb_R2.isKinematic = true;
        _rb_R3.isKinematic = true;
        _rb_R4.isKinematic = true;

        // The L set gets its own angles and also has its local positions reset; the R set has only
        // its angles set.
        _tr_L1.localEulerAngles = new Vector3(-178.947f,0 , 0);
        _tr_L2.localEulerAngles = new Vector3(-1.054f, -0, -20);
        _tr_L3.localEulerAngles = new Vector3(0, -0, -20);
        _tr_L4.localEulerAngles = new Vector3(-0.703f, -0, 0);

        _tr_L1.localPosition = new Vector3(0.00823f, 0f, 0.0038f );
        _tr_L2.localPosition = new Vector3(0, 0.0015f, 0);
        _tr_L3.localPosition = new Vector3(0, 0.0015f, 0);
        _tr_L4.localPosition = new Vector3(0, 0.00146f, 0);

        _tr_R1.localEulerAngles = new Vector3(-180, 0, 0);
        _tr_R2.localEulerAngles = new Vector3(0, 0, 20);
        _tr_R3.localEulerAngles = new Vector3(0, 0, 20);
        _tr_R4.localEulerAngles = new Vector3(0, 0, 20);

        // Physics is handed back only after every pose is written, so all eight bodies resume from
        // the reset pose together.
        _rb_L1.isKinematic = false;
        _rb_L2.isKinematic = false;
        _rb_L3.isKinematic = false;
        _rb_L4.isKinematic = false;
        _rb_R1.isKinematic = false;
        _rb_R2.isKinematic = false;
        _rb_R3.isKinematic = false;
        _rb_R4.isKinematic = false;
    }
}
