/*
 * Shows up to five hint objects chosen from the _sousa value on _UI_pizza and five unlock flags on
 * _master. Update rebuilds them only when _sousa changes: it hides all five, then shows each
 * unlocked object whose two trigger values include _sousa.
 */
using UnityEngine;
using UnityEngine.UI;

public class _hyoki_mariage : MonoBehaviour
{
    public _master _master_script;
    public _UI_pizza _UI_script;
    public GameObject _obj1;
    public GameObject _obj2;
    public GameObject _obj3;
    public GameObject _obj4;
    public GameObject _obj5;


    /// <summary>
    /// The _sousa value the hints were last built for. The -1 set in OnEnable forces a rebuild
    /// unless _sousa is itself -1.
    /// </summary>
    private int _ninshiki_sousa;



    void Start()
    {
        
    }


    /// <summary>
    /// Hides all hints on enable. _ninshiki_sousa is reset here, so the next Update rebuilds the
    /// hints for the current _sousa.
    /// </summary>
    private void OnEnable()
    {
        _ninshiki_sousa = -1;
        _obj1.SetActive(false);
        _obj2.SetActive(false);
        _obj3.SetActive(false);
        _obj4.SetActive(false);
        _obj5.SetActive(false);
    }


    void Update()
    {
        // A change to an unlock flag alone is not picked up until _sousa changes or the object is
        // enabled again.
        if(_ninshiki_sousa != _UI_script._sousa) // マリアージュ表示更新
        {
            _ninshiki_sousa = _UI_script._sousa;

            _obj1.SetActive(false);
            _obj2.SetActive(false);
            _obj3.SetActive(false);
            _obj4.SetActive(false);
            _obj5.SetActive(false);

            // Each object has its own flag and two trigger values. Example: with only flag 2
            // unlocked and _sousa 31, just _obj2 is shown.
            if(_master_script._mariage1_unlock == 1)
            {
                if(_ninshiki_sousa == 18 || _ninshiki_sousa == 53)
                    _obj1.SetActive(true);
            }
            if(_master_script._mariage2_unlock == 1)
            {
                if(_ninshiki_sousa == 19 || _ninshiki_sousa == 31)
                    _obj2.SetActive(true);
            }
            if(_master_script._mariage3_unlock == 1)
            {
                if(_ninshiki_sousa == 20 || _ninshiki_sousa == 41)
                    _obj3.SetActive(true);
            }
            if(_master_script._mariage4_unlock == 1)
            {
                if(_ninshiki_sousa == 21 || _ninshiki_sousa == 48)
                    _obj4.SetActive(true);
            }
            if(_master_script._mariage5_unlock == 1)
            {
                if(_ninshiki_sousa == 22 || _ninshiki_sousa == 40)
                    _obj5.SetActive(true);
            }


        }
    }
}
