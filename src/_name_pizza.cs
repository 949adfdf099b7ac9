/*
 * Shows the current pizza name from _UI_script in a label each time the object is enabled, using
 * the font for the language in _master.
 */
using UnityEngine;
using TMPro;

public class _name_pizza : MonoBehaviour
{
    public TextMeshProUGUI _text;
    public _UI_pizza _UI_script;
    public _master _master_script;
    string _ninshiki = "";
    public TMP_FontAsset _font_jp;
    public TMP_FontAsset _font_en;
    public TMP_FontAsset _font_ch;

    // Start is called before the first frame update
    void Start()
    {            
    }

    private void OnEnable() 
    {
        // The font and the text are both refreshed only when the name differs from the one shown
        // at the last enable.
        if(_ninshiki != _UI_script._name_pizza)
        {
            if(_master_script._gengo == "jp")
            {
                _text.font = _font_jp;   
            }
            if(_master_script._gengo == "en")
            {
                _text.font = _font_en;
            }
            if(_master_script._gengo == "ch")
            {
                _text.font = _font_ch;
            }

            _ninshiki = _UI_script._name_pizza;
            _text.text = _ninshiki;            
        }
    }
}
