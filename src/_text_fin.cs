using UnityEngine;

public class _text_fin : MonoBehaviour
{
    int _time;

    public GameObject _obj_f;
    public GameObject _obj_i;
    public GameObject _obj_n;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnEnable()
    {
        _time = 0;
        _obj_f.SetActive(true);
        _obj_i.SetActive(false);
        _obj_n.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Letters appear on frames 10 and 20 after enable; the equality checks match only once.
        _time++;

        if(_time == 10)
        {
            _obj_i.SetActive(true);
        }

        if (_time == 20)
        {
            _obj_n.SetActive(true);
        }
    }
}
