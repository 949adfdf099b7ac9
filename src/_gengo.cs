/*
 * Activates the object for the language code held by _master ("jp", "en" or "ch") and hides the
 * other two. OnEnable hides all three and applies the current code, so the display is correct each
 * time this object is re-enabled; Update then polls every frame and switches only when the code
 * changes.
 */
using UnityEngine;

public class _gengo : MonoBehaviour
{
    public _master _master_script;
    public GameObject _obj_jp;
    public GameObject _obj_en;
    public GameObject _obj_ch;
    string _ninshiki = "";
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnEnable()
    {
        _obj_jp.SetActive(false);
        _obj_en.SetActive(false);
        _obj_ch.SetActive(false);
        // Storing the code here stops the next Update from repeating the same switch; a code other
        // than the three leaves all objects hidden.
        _ninshiki = _master_script._gengo;
        if (_ninshiki == "jp")
        {
            _obj_jp.SetActive(true);
        }
        if (_ninshiki == "en")
        {
            _obj_en.SetActive(true);
        }
        if (_ninshiki == "ch")
        {
            _obj_ch.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // An unrecognised code is stored but matches no branch, so whichever object was active
        // stays active.
        if (_master_script._gengo != _ninshiki)
        {
            _ninshiki = _master_script._gengo;
            if (_ninshiki == "jp")
            {
                _obj_jp.SetActive(true);
                _obj_en.SetActive(false);
                _obj_ch.SetActive(false);
            }
            if (_ninshiki == "en")
            {
                _obj_en.SetActive(true);
                _obj_jp.SetActive(false);
                _obj_ch.SetActive(false);
            }
            if (_ninshiki == "ch")
            {
                _obj_ch.SetActive(true);
                _obj_jp.SetActive(false);
                _obj_en.SetActive(false);
            }


        }
    }
}
