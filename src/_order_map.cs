/*
 * Shows one of up to two current orders on a map panel when enabled. _number picks order 1 or 2
 * from _master, which sets the panel's position, the customer index and the pizza id. The matching
 * customer marker among twelve is shown and the rest are hidden. The pizza name comes from the
 * _UI_action script, in a font picked from the language code.
 */
using UnityEngine;

using TMPro;

public class _order_map : MonoBehaviour
{
    /// <summary>
    /// Only 1 and 2 are handled. Any other value keeps _customer and _pizza from the previous
    /// enable, or zero the first time.
    /// </summary>
    public int _number = 1;
    int _customer;
    int _pizza;

    public _master _master_script;
    public _UI_action _UI_script;

    public GameObject _obj_customer1;
    public GameObject _obj_customer2;
    public GameObject _obj_customer3;
    public GameObject _obj_customer4;
    public GameObject _obj_customer5;
    public GameObject _obj_customer6;
    public GameObject _obj_customer7;
    public GameObject _obj_customer8;
    public GameObject _obj_customer9;
    public GameObject _obj_customer10;
    public GameObject _obj_customer11;
    public GameObject _obj_customer12;

    public TextMeshProUGUI _txt_name_pizza;

    public TMP_FontAsset _font_jp;
    public TMP_FontAsset _font_ch;

    string _name_pizza = "";

    void OnEnable()
    {
        if(_number == 1)
        {
            // With no second order, the first panel sits at y 500. When there is a second order,
            // the first panel moves up to 650 and the second sits at 350.
            if(_master_script._order_location2 == 0)
            {
                this.gameObject.transform.localPosition = new Vector3(0,500, 0);
            }
            else
            {
                this.gameObject.transform.localPosition = new Vector3(0,650, 0);
            }

            _customer = _master_script._order_location1;
            _pizza = _master_script._order_pizza1;
        }

        if(_number == 2)
        {
            // With no second order, this panel is moved to y 10000 instead of being disabled.
            if(_master_script._order_location2 == 0)
            {
                this.gameObject.transform.localPosition = new Vector3(0, 10000, 0);
            }
            else
            {
                this.gameObject.transform.localPosition = new Vector3(0, 350, 0);
            }

            _customer = _master_script._order_location2;
            _pizza = _master_script._order_pizza2;
        }

        // Exactly one marker ends up active when _customer is 1 to 12. Zero or any other value
        // hides all twelve.
        if(_customer == 1)
        {
            _obj_customer1.SetActive(true);
        }
        else
        {
            _obj_customer1.SetActive(false);
        }

        if(_customer == 2)
        {
            _obj_customer2.SetActive(true);
        }
        else
        {
            _obj_customer2.SetActive(false);
        }

        if(_customer == 3)
        {
            _obj_customer3.SetActive(true);
        }
        else
        {
            _obj_customer3.SetActive(false);
        }

        if(_customer == 4)
        {
            _obj_customer4.SetActive(true);
        }
        else
        {
            _obj_customer4.SetActive(false);
        }

        if(_customer == 5)
        {
            _obj_customer5.SetActive(true);
        }
        else
        {
            _obj_customer5.SetActive(false);
        }

        if(_customer == 6)
        {
            _obj_customer6.SetActive(true);
        }
        else
        {
            _obj_customer6.SetActive(false);
        }

        if(_customer == 7)
        {
            _obj_customer7.SetActive(true);
        }
        else
        {
            _obj_customer7.SetActive(false);
        }

        if(_customer == 8)
        {
            _obj_customer8.SetActive(true);
        }
        else
        {
            _obj_customer8.SetActive(false);
        }

        if(_customer == 9)
        {
            _obj_customer9.SetActive(true);
        }
        else
        {
            _obj_customer9.SetActive(false);
        }

        if(_customer == 10)
        {
            _obj_customer10.SetActive(true);
        }
        else
        {
            _obj_customer10.SetActive(false);
        }

        if(_customer == 11)
        {
            _obj_customer11.SetActive(true);
        }
        else
        {
            _obj_customer11.SetActive(false);
        }

        if(_customer == 12)
        {
            _obj_customer12.SetActive(true);
        }
        else
        {
            _obj_customer12.SetActive(false);
        }

        // The shared _UI_action script acts as a lookup. Its _pizza input is overwritten here, so
        // _name_pizza has to be read right after the call.
        _UI_script._pizza = _pizza;
        _UI_script._get_pizza_name();
        _name_pizza = _UI_script._name_pizza;

        // Only "ch" gets its own font. Every other language, including "en", uses the Japanese
        // font asset.
        if(_master_script._gengo == "ch")
        {
            _txt_name_pizza.font = _font_ch;
        }
        else
        {
            _txt_name_pizza.font = _font_jp;
        }
        _txt_name_pizza.text = _name_pizza;
    }

    void Update()
    {
        
    }
}
