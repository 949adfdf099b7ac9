/*
 * Each frame, shows or hides one badge object according to a flag on the shared _master script,
 * with _number choosing the flag. Only the values 2, 6, 7 and 9 are handled, so for any other
 * number the object stays hidden after OnEnable.
 */
using UnityEngine;

public class _badge : MonoBehaviour
{
    public _master _master_script;

    public GameObject _obj;

    public int _number;

    void Start()
    {
        
    }

    void OnEnable()
    {
        // The badge is hidden on enable and stays hidden until Update reads the flag on the next
        // frame.
        _obj.SetActive(false);   
    }

    void Update()
    {
        if(_number == 2)
        {
            if(_master_script._pineapple_shinja2 == 1)
            {
                _obj.SetActive(true);
            }
            else
            {
                _obj.SetActive(false);
            }
        }

        if(_number == 6)
        {
            if(_master_script._pineapple_shinja6 == 1)
            {
                _obj.SetActive(true);
            }
            else
            {
                _obj.SetActive(false);
            }
        }

        if(_number == 7)
        {
            if(_master_script._pineapple_shinja7 == 1)
            {
                _obj.SetActive(true);
            }
            else
            {
                _obj.SetActive(false);
            }
        }

        if(_number == 9)
        {
            if(_master_script._pineapple_shinja9 == 1)
            {
                _obj.SetActive(true);
            }
            else
            {
                _obj.SetActive(false);
            }
        }
    }
}
