/*
 * Keeps one object's visibility in step with a counter on _master. The inspector value _number,
 * from 1 to 8, picks which _talk_foodshopN field to watch. Each frame the watched value is
 * compared with the copy in _ninshiki. Only when they differ is the copy updated and _obj shown
 * (value 1) or hidden (any other value). Writing only on change avoids calling SetActive every
 * frame and leaves _obj alone until the watched value changes again. A _number outside 1 to 8
 * matches no block, so _obj is never touched.
 */
using UnityEngine;
using TMPro;

public class _new_foodshop : MonoBehaviour
{
    public _master _master_script;

    public int _number;
    public GameObject _obj;

    /// <summary>
    /// -1 differs from both 0 and 1, so the first Update always applies the watched field's current
    /// value. For example, with the field at 0, _ninshiki becomes 0 and _obj is hidden on that
    /// first frame.
    /// </summary>
    int _ninshiki = -1;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The blocks are separate ifs rather than else-ifs, but since _number holds one value, at
        // most one of them runs per frame.
        if(_number == 1)
        {
            if(_ninshiki != _master_script._talk_foodshop1)
            {
                _ninshiki = _master_script._talk_foodshop1;
                if (_ninshiki == 1)
                {
                    _obj.SetActive(true);
                }
                else
                {
                    _obj.SetActive(false);
                }
            }
        }

        if (_number == 2)
        {
            if (_ninshiki != _master_script._talk_foodshop2)
            {
                _ninshiki = _master_script._talk_foodshop2;
                if (_ninshiki == 1)
                {
                    _obj.SetActive(true);
                }
                else
                {
                    _obj.SetActive(false);
                }
            }
        }

        if (_number == 3)
        {
            if (_ninshiki != _master_script._talk_foodshop3)
            {
                _ninshiki = _master_script._talk_foodshop3;
                if (_ninshiki == 1)
                {
                    _obj.SetActive(true);
                }
                else
                {
                    _obj.SetActive(false);
                }
            }
        }

        if (_number == 4)
        {
            if (_ninshiki != _master_script._talk_foodshop4)
            {
                _ninshiki = _master_script._talk_foodshop4;
                if (_ninshiki == 1)
                {
                    _obj.SetActive(true);
                }
                else
                {
                    _obj.SetActive(false);
                }
            }
        }

        if (_number == 5)
        {
            if (_ninshiki != _master_script._talk_foodshop5)
            {
                _ninshiki = _master_script._talk_foodshop5;
                if (_ninshiki == 1)
                {
                    _obj.SetActive(true);
                }
                else
                {
                    _obj.SetActive(false);
                }
            }
        }
        if (_number == 6)
        {
            if (_ninshiki != _master_script._talk_foodshop6)
            {
                _ninshiki = _master_script._talk_foodshop6;
                if (_ninshiki == 1)
                {
                    _obj.SetActive(true);
                }
                else
                {
                    _obj.SetActive(false);
                }
            }
        }
        if (_number == 7)
        {
            if (_ninshiki != _master_script._talk_foodshop7)
            {
                _ninshiki = _master_script._talk_foodshop7;
                if (_ninshiki == 1)
                {
                    _obj.SetActive(true);
                }
                else
                {
                    _obj.SetActive(false);
                }
            }
        }
        if (_number == 8)
        {
            if (_ninshiki != _master_script._talk_foodshop8)
            {
                _ninshiki = _master_script._talk_foodshop8;
                if (_ninshiki == 1)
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

}
