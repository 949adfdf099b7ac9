using UnityEngine;

public class _pizza : MonoBehaviour
{
    public Rigidbody _rb;

    Vector3 _ichi;

    // Start is called before the first frame update
    void Start()
    {

        // Starting local position is used as the launch impulse, so pieces placed farther from the
        // centre fly out harder.
        _ichi = gameObject.transform.localPosition;

        _rb.AddForce(Vector3.up * _ichi.y, ForceMode.Impulse);
        _rb.AddForce(Vector3.forward * _ichi.z, ForceMode.Impulse);
        _rb.AddForce(Vector3.right * _ichi.x, ForceMode.Impulse);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
