using UnityEngine;

public class _star_drop : MonoBehaviour
{
    public bool _parent_killer;
    public GameObject _obj_parent;

    float _x;
    float _y;

    float _speed_x;
    float _speed_y;

    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnEnable()
    {
        // Each enable gets a new random launch; gravity of 0.1 per frame means a start speed of 4
        // rises for 40 frames.
        _speed_x = Random.Range(-1.0f, 1.0f);
        _speed_y = Random.Range(3.0f, 5.0f);
    }

    private void OnDisable()
    {
        // When set, disabling this star also destroys the object named as its parent.
        if(_parent_killer == true)
        {
            Destroy(_obj_parent);
        }
    }

    // Update is called once per frame
    void Update()
    {
        _speed_y -= 0.1f;
        _x += _speed_x;
        _y += _speed_y;
        gameObject.transform.localPosition = new Vector3(_x, _y, 0);
    }
}
