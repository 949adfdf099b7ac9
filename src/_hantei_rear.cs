using UnityEngine;

/// <summary>
/// Rear-wheel ground contact: touching layer 0 or 30 keeps _ground at 5, and the count then falls
/// by one per unpaused frame. Contact is still reported for 5 frames after leaving the ground.
/// </summary>
public class _hantei_rear : MonoBehaviour
{
    public int _ground;
    public _master _master_script;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (_ground > 0 && _master_script._pause == 0)
        {
            _ground--;
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.layer == 0 || other.gameObject.layer == 30)
        {
            // This is a refill and not an addition, so the count never goes above 5 however many
            // colliders are touched.
            if (_ground < 5)
            {
                _ground = 5;
            }
        }
    }
}
