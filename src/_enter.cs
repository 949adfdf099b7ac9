/*
 * Shows or hides _obj as objects on layer 6 enter and leave its trigger, with _state recording 0
 * hidden, 1 shown and 2 left. While the _master _state is below 2, Update forces the choice from
 * _start every frame, so trigger changes only last once that state reaches 2 or more.
 */
using UnityEngine;

public class _enter : MonoBehaviour
{
    public _master _master_script;
    public GameObject _obj;
    public int _state;
    public bool _start;

    void Start()
    {
        _obj.SetActive(true);
    }

    void Update()
    {
        if(_master_script._state < 2)
        {
            if(_start == true)
            {
                _state = 1;
                _obj.SetActive(true);
            }
            else
            {
                _state = 0;
                _obj.SetActive(false);
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 6)
        {
            if (_state != 1)
            {
                _state = 1;
                _obj.SetActive(true);
            }
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.layer == 6)
        {
            if (_state == 1)
            {
                _state = 2;
                _obj.SetActive(false);
            }
        }
    }
}
