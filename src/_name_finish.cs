/*
 * Places and fills the two pizza name labels on the finish screen. Each frame it applies the font
 * for _master._gengo when the language changes. When _UI_script._state changes, it either moves
 * both labels off screen or, at state 20, writes the names with a quality suffix and positions
 * them for one or two pizzas.
 */
using UnityEngine;
using TMPro;

public class _name_finish : MonoBehaviour
{
    public _master _master_script;
    public _UI_pizza _UI_script;
    public TextMeshProUGUI _text_name1;
    public TextMeshProUGUI _text_name2;
    public TMP_FontAsset _font_jp;
    public TMP_FontAsset _font_en;
    public TMP_FontAsset _font_ch;

    /// <summary>
    /// _ninshiki_state and _ninshiki_gengo hold the last values acted on, so the work below runs
    /// once per change instead of every frame. Because _ninshiki_state starts at 0, a UI state of 0
    /// on the first frame moves nothing.
    /// </summary>
    int _ninshiki_state;
    string _ninshiki_gengo = "";

    public Transform _tr1;
    public Transform _tr2;
    
    Vector3 _pos1_1 = new Vector3(50, -300, 0);
    Vector3 _pos1_2 = new Vector3(-500, -450, 0);
    Vector3 _pos2 = new Vector3(600, -100, 0);
    /// <summary>
    /// _pos_out parks a label far above the view instead of deactivating it.
    /// </summary>
    Vector3 _pos_out = new Vector3(0, 10000, 0);


    // Start is called before the first frame update
    void Start()
    {    
    }

    // Update is called once per frame
    void Update()
    {
        if(_ninshiki_gengo != _master_script._gengo)
        {
            _ninshiki_gengo = _master_script._gengo;    

            if(_ninshiki_gengo == "jp")
            {
                _text_name1.font = _font_jp;
                _text_name2.font = _font_jp;
            }
            if(_ninshiki_gengo == "en")
            {
                _text_name1.font = _font_en;
                _text_name2.font = _font_en;
            }
            if(_ninshiki_gengo == "ch")
            {
                _text_name1.font = _font_ch;
                _text_name2.font = _font_ch;
            }
        }


        if(_ninshiki_state != _UI_script._state)
        {
            _ninshiki_state = _UI_script._state;
            // States 21 and above 22 fall through both checks, so the labels keep whatever
            // position and text they had.
            if(_ninshiki_state < 20 || _ninshiki_state == 22)
            {
                _tr1.localPosition = _pos_out;
                _tr2.localPosition = _pos_out;
            }
            if(_ninshiki_state == 20)
            {
                // An _order_pizza2 of 0 means a single pizza, shown alone at _pos1_1. Otherwise
                // the two labels go to _pos1_2 and _pos2.
                if(_master_script._order_pizza2 == 0)
                {
                    _text_name1.text = _UI_script._name_pizza1;

                    // A score under 60, or any amount of _guzai1_vegetable8, gives "?". Above 115
                    // gives Gold, above 105 gives DX, and 60 to 105 gives no suffix. For example,
                    // 110 gives DX and 116 gives Gold.
                    if(_master_script._hyoka_pizza1 < 60 || _UI_script._guzai1_vegetable8 > 0)
                    {
                        _text_name1.text += "?";
                    }
                    else if(_master_script._hyoka_pizza1 > 115)
                    {
                        _text_name1.text += " Gold";
                    }
                    else if(_master_script._hyoka_pizza1 > 105)
                    {
                        _text_name1.text += " DX";
                    }

                    _tr1.localPosition = _pos1_1;
                    _tr2.localPosition = _pos_out;
                }
                else    
                {                
                    _text_name1.text = _UI_script._name_pizza1;
                    _text_name2.text = _UI_script._name_pizza2;  

                    if(_master_script._hyoka_pizza1 < 60 || _UI_script._guzai1_vegetable8 > 0)
                    {
                        _text_name1.text += "?";
                    }
                    else if(_master_script._hyoka_pizza1 > 115)
                    {
                        _text_name1.text += " Gold";
                    }
                    else if(_master_script._hyoka_pizza1 > 105)
                    {
                        _text_name1.text += " DX";
                    }

                    // The second pizza uses the same thresholds with its own score and
                    // _guzai2_vegetable8.
                    if(_master_script._hyoka_pizza2 < 60 || _UI_script._guzai2_vegetable8 > 0)
                    {
                        _text_name2.text += "?";
                    }
                    else if(_master_script._hyoka_pizza2 > 115)
                    {
                        _text_name2.text += " Gold";
                    }
                    else if(_master_script._hyoka_pizza2 > 105)
                    {
                        _text_name2.text += " DX";
                    }

                    _tr1.localPosition = _pos1_2;
                    _tr2.localPosition = _pos2;
                }
            }
        }
    }
}
