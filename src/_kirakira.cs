using UnityEngine;

/// <summary>
/// Moves the object away from its parent's origin by scaling its start position by 1 + _time.
/// </summary>
public class _kirakira : MonoBehaviour
{
    Vector3 _ichi;
    float _time;
    public bool _reader;
    public GameObject _parent;
    // Start is called before the first frame update
    void Start()
    {
        _ichi = this.gameObject.transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        _time += 0.015f;
        // This grows by 0.015 per frame. The leader destroys the whole parent once _time passes
        // 0.5, about 34 frames, when the offset is 1.5 times the start.
        this.gameObject.transform.localPosition = new Vector3(_ichi.x * (1 + _time), _ichi.y * (1 + _time), _ichi.z * (1 + _time));
        //リーダー
        if (_reader && _time > 0.5f)
        {
            Destroy(_parent);
        }
    }
}
