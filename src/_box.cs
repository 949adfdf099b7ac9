/*
 * Holds the box kinematic and its hit object hidden for 16 frames after it appears, then releases
 * it with a sound, and plays a glass sound 16 frames later.
 */
using UnityEngine;

public class _box : MonoBehaviour
{
    int _time = 17;
    int _time2;//ガラス音用
    public Rigidbody _rb;
    public GameObject _obj_hantei;
    public AudioSource _as;
    public AudioClip _se_box, _se_pizzahere, _se_glass;

    private void Start()
    {
        _as.PlayOneShot(_se_box);
    }

    private void OnEnable()
    {
        // _time is not reset here, so a later re-enable does not repeat the release sequence.
        _rb.isKinematic = true;
        _obj_hantei.SetActive(false);
    }

    void Update()
    {
        if (_time > 1)
        {
            _time--;
        }
        else if (_time == 1)
        {
            _time = 0;
            _time2 = 17;
            _rb.isKinematic = false;
            _obj_hantei.SetActive(true);
            _as.PlayOneShot(_se_pizzahere);
        }
        else if (_time2 > 1)
        {
            _time2--;

        }
        else if (_time2 == 1)
        {
            _time2 = 0;
            _as.PlayOneShot(_se_glass);
        }
    }
}
