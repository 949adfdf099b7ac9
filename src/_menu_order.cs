/*
 * Fills three choice labels with pizza names when enabled. It first sets their font from _master's
 * language code. Then, for each choice index stored on _master, it asks the _shop script for that
 * order and the _UI_action script for the pizza name, using fields on both scripts to pass inputs
 * in and read results out.
 */
using UnityEngine;

using TMPro;

public class _menu_order : MonoBehaviour
{
    public _master _master_script;

    public _shop _shop_script;
    public _UI_action _UI_script;

    public TextMeshProUGUI _txt_sentakushi1,_txt_sentakushi2,_txt_sentakushi3;

    public TMP_FontAsset _font_jp;
    public TMP_FontAsset _font_en;
    public TMP_FontAsset _font_ch;

    public GameObject _obj_customer1, _obj_customer2;

    void Start()
    {
        
    }

    void OnEnable()
    {
        // Language codes other than "jp", "en" and "ch" leave the fonts as they were.
        if(_master_script._gengo == "jp")
        {
            _txt_sentakushi1.font = _font_jp;
            _txt_sentakushi2.font = _font_jp;
            _txt_sentakushi3.font = _font_jp;
        }

        if(_master_script._gengo == "en")
        {
            _txt_sentakushi1.font = _font_en;
            _txt_sentakushi2.font = _font_en;
            _txt_sentakushi3.font = _font_en;
        }

        if(_master_script._gengo == "ch")
        {
            _txt_sentakushi1.font = _font_ch;
            _txt_sentakushi2.font = _font_ch;
            _txt_sentakushi3.font = _font_ch;
        }



        // The order of steps matters. _shop._number must be set before _get_order, and _UI._pizza
        // before _get_pizza_name, because each call uses the field just written. The name is then
        // read back from _name_pizza.
        _shop_script._number = _master_script._sentakushi1;
        _shop_script._get_order();
        _UI_script._pizza = _shop_script._pizza1;
        _UI_script._get_pizza_name();
        _txt_sentakushi1.text = _UI_script._name_pizza;

        // A second pizza of zero means a single-pizza order. Otherwise its name is added on a new
        // line below the first.
        if(_shop_script._pizza2 != 0)
        {
            _UI_script._pizza = _shop_script._pizza2;
            _UI_script._get_pizza_name();
            _txt_sentakushi1.text += "\n" + _UI_script._name_pizza;
        }

        _shop_script._number = _master_script._sentakushi2;
        _shop_script._get_order();
        _UI_script._pizza = _shop_script._pizza1;
        _UI_script._get_pizza_name();
        _txt_sentakushi2.text = _UI_script._name_pizza;

        if(_shop_script._pizza2 != 0)
        {
            _UI_script._pizza = _shop_script._pizza2;
            _UI_script._get_pizza_name();
            _txt_sentakushi2.text += "\n" + _UI_script._name_pizza;
        }

        _shop_script._number = _master_script._sentakushi3;
        _shop_script._get_order();
        _UI_script._pizza = _shop_script._pizza1;
        _UI_script._get_pizza_name();
        _txt_sentakushi3.text = _UI_script._name_pizza;

        if(_shop_script._pizza2 != 0)
        {
            _UI_script._pizza = _shop_script._pizza2;
            _UI_script._get_pizza_name();
            _txt_sentakushi3.text += "\n" + _UI_script._name_pizza;
        }

    }

    void Update()
    {
        
    }
}
