/*
 * Builds the label for a button that switches a cheese between its premium and normal versions, in
 * the language set in _master. OnEnable sets the font for that language and calls _set. _set reads
 * the current operation number from _UI_script to choose the cheese, then reads the premium-in-use
 * flag from _UI_script and the remaining premium stock from _master. _set is public, so the label
 * can be rebuilt after the flag or stock changes without re-enabling the object.
 */
using UnityEngine;
using TMPro;

public class _koukyuu_kirikae : MonoBehaviour
{
    public _master _master_script;
    public _UI_pizza _UI_script;
    public TMP_FontAsset _font_jp;
    public TMP_FontAsset _font_en;
    public TMP_FontAsset _font_ch;
    public TextMeshProUGUI _text;
    /// <summary>
    /// _name keeps its last value if _gengo is none of jp, en or ch.
    /// </summary>
    string _name;
    int _amount;
    public GameObject _obj_button;
    /// <summary>
    /// _using is 0 when the normal cheese is in use and any other value when the premium one is.
    /// </summary>
    int _using;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        
    }

    private void OnEnable() {

        // The three language checks are independent, so an unrecognised language code leaves the
        // font as it was.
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

        _set();
    }    
    
    public void _set()
    {
        // _amount is cleared first so that any _sousa outside 18 to 22 falls through to the
        // hidden-button branch.
        _amount = 0;
        // Operation numbers 18 to 22 map in order to cheeses 1 to 5. Each one pairs a
        // _use_koukyuu_cheese flag with a _mochimono_cheese count.
        if(_UI_script._sousa == 18)
        {
            _using = _UI_script._use_koukyuu_cheese1;
            _amount = _master_script._mochimono_cheese1;
            if(_master_script._gengo == "jp")
            {
                _name = "モッツァレラチーズ";
            }
            if(_master_script._gengo == "en")
            {
                _name = "Mozzarella Cheeses";
            }
            if(_master_script._gengo == "ch")
            {
                _name = "马苏里拉奶酪";
            }
        }
        if(_UI_script._sousa == 19)
        {
            _using = _UI_script._use_koukyuu_cheese2;
            _amount = _master_script._mochimono_cheese2;
            if(_master_script._gengo == "jp")
            {
                _name = "チェダーチーズ";
            }
            if(_master_script._gengo == "en")
            {
                _name = "Cheddar Cheeses";
            }
            if(_master_script._gengo == "ch")
            {
                _name = "切达奶酪";
            }
        }
        if(_UI_script._sousa == 20)
        {
            _using = _UI_script._use_koukyuu_cheese3;
            _amount = _master_script._mochimono_cheese3;
            if(_master_script._gengo == "jp")
            {
                _name = "クリームチーズ";
            }
            if(_master_script._gengo == "en")
            {
                _name = "Cream Cheeses";
            }
            if(_master_script._gengo == "ch")
            {
                _name = "奶油奶酪";
            }
        }
        if(_UI_script._sousa == 21)
        {
            _using = _UI_script._use_koukyuu_cheese4;
            _amount = _master_script._mochimono_cheese4;
            if(_master_script._gengo == "jp")
            {
                _name = "ゴルゴンゾーラチーズ";
            }
            if(_master_script._gengo == "en")
            {
                _name = "Gorgonzola Cheeses";
            }
            if(_master_script._gengo == "ch")
            {
                _name = "戈贡佐拉奶酪";
            }
        }
        if(_UI_script._sousa == 22)
        {
            _using = _UI_script._use_koukyuu_cheese5;
            _amount = _master_script._mochimono_cheese5;
            if(_master_script._gengo == "jp")
            {
                _name = "パルメザンチーズ";
            }
            if(_master_script._gengo == "en")
            {
                _name = "Parmigiano Reggiano";
            }
            if(_master_script._gengo == "ch")
            {
                _name = "帕尔马干酪";
            }
        }
            
        // With no premium stock left, the button is hidden even if premium is still flagged as in
        // use.
        if(_amount != 0)
        {
            if(_using == 0)
            {
                if(_master_script._gengo == "jp")
                {
                    // The format "00" pads to two digits, so a stock of 5 reads 05, while 123
                    // prints in full.
                    _text.text = "高級" + _name + "に切り替え" + "\n" + "残り" + _amount.ToString("00") + "個";
                }
                if(_master_script._gengo == "en")
                {
                    _text.text = "Use Gorgeous " + _name + "\n" + _amount.ToString("00") + " lefts";
                }
                if(_master_script._gengo == "ch")
                {
                    _text.text = "使用 极品" + _name + "\n" + "剩余" + _amount.ToString("00") + "份";
                }
            }
            else
            {
                // When premium is in use, the label offers the switch back to normal. Only the
                // Japanese text also shows the remaining count in this case.
                if(_master_script._gengo == "jp")
                {
                    _text.text = "高級品残り" + _amount.ToString("00") + "個" + "\n" + "通常" + _name + "に切り替え";
                }
                if(_master_script._gengo == "en")
                {
                    _text.text = "Use Normal " + _name;
                }
                if(_master_script._gengo == "ch")
                {
                    _text.text = "使用 普通" + _name;
                }
            }
            _obj_button.SetActive(true);
        }
        else
        {
            _text.text = "";
            _obj_button.SetActive(false);
        }
        
    }
}
