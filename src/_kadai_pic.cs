/*
 * Shows one of twelve pizza pictures for an order held by _master. Each time the object is
 * enabled, every picture is hidden and then the one matching the order number is shown. _number
 * picks which order slot to read: 1 reads _order_pizza1 and 2 reads _order_pizza2.
 */
using UnityEngine;

public class _kadai_pic : MonoBehaviour
{
    public _master _master_script;
    int _number_pizza;
    public GameObject _obj_margherita;
    public GameObject _obj_genovese;
    public GameObject _obj_peparoni;
    public GameObject _obj_4cheese;
    public GameObject _obj_teriyaki;
    public GameObject _obj_bacon;
    public GameObject _obj_chicago;
    public GameObject _obj_pizzabianca;
    public GameObject _obj_bulgogi;
    public GameObject _obj_bluecheese;
    public GameObject _obj_mentaimayo;
    public GameObject _obj_seafood;

    /// <summary>
    /// This is set per instance in the inspector. Any value other than 1 or 2 leaves _number_pizza
    /// at what it held from the previous enable, which is initially 0.
    /// </summary>
    public int _number = 1;

    // Start is called before the first frame update
    void Start()
    {     
    }

    private void OnEnable() 
    {
        // Hiding every picture first means a picture from an earlier order never stays visible
        // alongside the new one.
        _obj_margherita.SetActive(false);
        _obj_genovese.SetActive(false);
        _obj_peparoni.SetActive(false);
        _obj_4cheese.SetActive(false);
        _obj_teriyaki.SetActive(false);
        _obj_bacon.SetActive(false);
        _obj_chicago.SetActive(false);
        _obj_pizzabianca.SetActive(false);
        _obj_bulgogi.SetActive(false);
        _obj_bluecheese.SetActive(false);
        _obj_mentaimayo.SetActive(false);
        _obj_seafood.SetActive(false);

        if(_number == 1)
        {
            _number_pizza = _master_script._order_pizza1;
        }
        if(_number == 2)
        {
            _number_pizza = _master_script._order_pizza2;
        }
        
        
        // Order numbers 1 to 12 map in sequence to the fields above; for example, 7 shows
        // _obj_chicago. An order of 0, or any value outside that range, leaves every picture
        // hidden.
        if(_number_pizza == 1)
        {
            _obj_margherita.SetActive(true);    
        }
        if(_number_pizza == 2)
        {
            _obj_genovese.SetActive(true);    
        }
        if(_number_pizza == 3)
        {
            _obj_peparoni.SetActive(true);    
        }
        if(_number_pizza == 4)
        {
            _obj_4cheese.SetActive(true);    
        }
        if(_number_pizza == 5)
        {
            _obj_teriyaki.SetActive(true);    
        }
        if(_number_pizza == 6)
        {
            _obj_bacon.SetActive(true);    
        }
        if(_number_pizza == 7)
        {
            _obj_chicago.SetActive(true);    
        }
        if(_number_pizza == 8)
        {
            _obj_pizzabianca.SetActive(true);    
        }
        if(_number_pizza == 9)
        {
            _obj_bulgogi.SetActive(true);    
        }
        if(_number_pizza == 10)
        {
            _obj_bluecheese.SetActive(true);    
        }
        if(_number_pizza == 11)
        {
            _obj_mentaimayo.SetActive(true);    
        }
        if(_number_pizza == 12)
        {
            _obj_seafood.SetActive(true);    
        }
    }

    // Update is called once per frame
    void Update()
    {        
    }
}
