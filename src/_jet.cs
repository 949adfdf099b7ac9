/*
 * Flickers two transforms while active. _play shows _obj and starts alternating their x and y
 * scale every frame between 0.12 and 0.1. On the 61st counted frame _stop hides _obj and clears
 * both counters. OnEnable hides _obj and clears _state but leaves the counters as they were.
 */
using UnityEngine;

public class _jet : MonoBehaviour
{
    int _time;
    int _time2;
    public Transform _tr1;
    public Transform _tr2;
    public GameObject _obj;
    int _state;
    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnEnable()
    {
        _state = 0;
        _obj.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (_state == 1)
        {
            _time++;
            // _time cycles 1, 0, 1, 0, so the scale changes on every frame.
            if (_time > 1)
            {
                _time = 0;
            }
            if (_time == 0)
            {
                _tr1.localScale = new Vector3(0.12f, 0.12f, 0.1f);
                _tr2.localScale = new Vector3(0.12f, 0.12f, 0.1f);
            }
            if (_time == 1)
            {
                _tr1.localScale = new Vector3(0.1f, 0.1f, 0.1f);
                _tr2.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            }

            _time2++;

            if (_time2 > 60)
            {
                _stop();
            }
        }
    }

    public void _play()
    {
        _obj.SetActive(true);
        _state = 1;
    }

    public void _stop()
    {
        _time = 0;
        _time2 = 0;
        _state = 0;
        _obj.SetActive(false);
    }
}
