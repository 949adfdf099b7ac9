/*
 * Shows floating cost popups and the money readouts for the pizza screen. Each public method from
 * _10 to _70 resets its popup to a start position, shows it, marks it rising and adds that amount
 * to _UI_script._shiyoukingaku. _coin does the same for a coin popup without touching any total.
 * Update moves every rising popup up 2 units per frame until it has risen past 100, then hides it
 * and puts it back. Update also rewrites the spent, budget and held-money texts each frame.
 */
using UnityEngine;
using TMPro;

public class _money : MonoBehaviour
{
    public _master _master_script;
    public _UI_pizza _UI_script;
    public GameObject _obj_10;
    public GameObject _obj_15;
    public GameObject _obj_20;
    public GameObject _obj_30;
    public GameObject _obj_40;
    public GameObject _obj_50;
    public GameObject _obj_70;
    public Transform _tr_10;
    public Transform _tr_15;
    public Transform _tr_20;
    public Transform _tr_30;
    public Transform _tr_40;
    public Transform _tr_50;
    public Transform _tr_70;
    /// <summary>
    /// _takasa_* is how far each popup has risen above its start.
    /// </summary>
    float _takasa_10; 
    float _takasa_15; 
    float _takasa_20; 
    float _takasa_30; 
    float _takasa_40; 
    float _takasa_50; 
    float _takasa_70; 
    /// <summary>
    /// _state_* is 1 while its popup is rising and 0 otherwise.
    /// </summary>
    int _state_10;
    int _state_15;
    int _state_20;
    int _state_30;
    int _state_40;
    int _state_50;
    int _state_70;
    public GameObject _obj_coin;
    public Transform _tr_coin;
    float _takasa_coin;
    int _state_coin;
    public TextMeshProUGUI _txt_shiyoukingaku;
    public TextMeshProUGUI _txt_yosan;
    public TextMeshProUGUI _txt_money;

    // Start is called before the first frame update
    void Start()
    {
        // All popups start hidden and appear only when the matching method is called.
        _obj_10.SetActive(false);
        _obj_15.SetActive(false);
        _obj_20.SetActive(false);
        _obj_30.SetActive(false);
        _obj_40.SetActive(false);
        _obj_50.SetActive(false);
        _obj_70.SetActive(false);
        _obj_coin.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        // Rising in steps of 2, a popup reaches 102 on its 51st frame. Each popup is therefore
        // visible for 51 frames before it snaps back to (800, 500).
        if(_state_10 == 1)
        {
            _takasa_10 += 2;
            _tr_10.localPosition = new Vector3(800, 500 + _takasa_10, 0);
            if(_takasa_10 > 100)
            {
                _state_10 = 0;
                _obj_10.SetActive(false);
                _takasa_10 = 0;
                _tr_10.localPosition = new Vector3(800, 500, 0);
            }
        }
        if(_state_15 == 1)
        {
            _takasa_15 += 2;
            _tr_15.localPosition = new Vector3(800, 500 + _takasa_15, 0);
            if(_takasa_15 > 100)
            {
                _state_15 = 0;
                _obj_15.SetActive(false); 
                _takasa_15 = 0; 
                _tr_15.localPosition = new Vector3(800, 500, 0);
            }
        }
        if(_state_20 == 1)
        {
            _takasa_20 += 2;
            _tr_20.localPosition = new Vector3(800, 500 + _takasa_20, 0);
            if(_takasa_20 > 100)
            {
                _state_20 = 0;
                _obj_20.SetActive(false); 
                _takasa_20 = 0; 
                _tr_20.localPosition = new Vector3(800, 500, 0);
            }
        }
        if(_state_30 == 1)
        {
            _takasa_30 += 2;
            _tr_30.localPosition = new Vector3(800, 500 + _takasa_30, 0);
            if(_takasa_30 > 100)
            {
                _state_30 = 0;
                _obj_30.SetActive(false); 
                _takasa_30 = 0; 
                _tr_30.localPosition = new Vector3(800, 500, 0);
            }
        }
        if(_state_40 == 1)
        {
            _takasa_40 += 2;
            _tr_40.localPosition = new Vector3(800, 500 + _takasa_40, 0);
            if(_takasa_40 > 100)
            {
                _state_40 = 0;
                _obj_40.SetActive(false);
                _takasa_40 = 0;
                _tr_40.localPosition = new Vector3(800, 500, 0);
            }
        }
        if(_state_50 == 1)
        {
            _takasa_50 += 2;
            _tr_50.localPosition = new Vector3(800, 500 + _takasa_50, 0);
            if(_takasa_50 > 100)
            {
                _state_50 = 0;
                _obj_50.SetActive(false);
                _takasa_50 = 0;
                _tr_50.localPosition = new Vector3(800, 500, 0);
            }
        }
        if(_state_70 == 1)
        {
            _takasa_70 += 2;
            _tr_70.localPosition = new Vector3(800, 500 + _takasa_70, 0);
            if(_takasa_70 > 100)
            {
                _state_70 = 0;
                _obj_70.SetActive(false);
                _takasa_70 = 0;
                _tr_70.localPosition = new Vector3(800, 500, 0);
            }
        }
        // The coin popup follows the same rise but starts lower and further left, at (250, -100).
        if(_state_coin == 1)
        {
            _takasa_coin += 2;
            _tr_coin.localPosition = new Vector3(250, -100 + _takasa_coin, 0);
            if(_takasa_coin > 100)
            {
                _state_coin = 0;
                _obj_coin.SetActive(false);
                _takasa_coin = 0;
                _tr_coin.localPosition = new Vector3(250, -100, 0);
            }
        }

        // Below UI state 12, the texts show the spent amount and the budget for the current phase:
        // phase 1 reads _yosan1 and every other phase reads _yosan2. From state 12 on, both texts
        // read 0G.
        if(_UI_script._state < 12)
        {
            // The format "000" pads to three digits, so 45 shows as 045G, while larger values
            // print in full.
            _txt_shiyoukingaku.text = _UI_script._shiyoukingaku.ToString("000") + "G";
            if(_UI_script._phase == 1)
            {
                _txt_yosan.text = _UI_script._yosan1.ToString("000") + "G";
            }
            else
            {
                _txt_yosan.text = _UI_script._yosan2.ToString("000") + "G";
            }
        }
        else
        {
            _txt_shiyoukingaku.text = "0G";
            _txt_yosan.text = "0G";
        }

        // The held total always comes from _master, whatever the UI state.
        _txt_money.text = _master_script._money.ToString("000") + "G";

    }

    /// <summary>
    /// Calling this again while the popup is still rising restarts it from the bottom. The amount
    /// is added on every call, so two quick calls add 20.
    /// </summary>
    public void _10()
    {
        _tr_10.localPosition = new Vector3(800, 500, 0);
        _obj_10.SetActive(true);
        _takasa_10 = 0;
        _state_10 = 1;
        // The amount goes straight into the UI script's spent total; nothing in this class
        // compares it with the budget.
        _UI_script._shiyoukingaku += 10;
    }
    public void _15()
    {
        _tr_15.localPosition = new Vector3(800, 500, 0);
        _obj_15.SetActive(true);
        _takasa_15 = 0;
        _state_15 = 1;
        _UI_script._shiyoukingaku += 15;
    }
    public void _20()
    {
        _tr_20.localPosition = new Vector3(800, 500, 0);
        _obj_20.SetActive(true);
        _takasa_20 = 0;
        _state_20 = 1;
        _UI_script._shiyoukingaku += 20;
    }

    public void _30()
    {
        _tr_30.localPosition = new Vector3(800, 500, 0);
        _obj_30.SetActive(true);
        _takasa_30 = 0;
        _state_30 = 1;
        _UI_script._shiyoukingaku += 30;
    }
    public void _40()
    {
        _tr_40.localPosition = new Vector3(800, 500, 0);
        _obj_40.SetActive(true);
        _takasa_40 = 0;
        _state_40 = 1;
        _UI_script._shiyoukingaku += 40;
    }
    public void _50()
    {
        _tr_50.localPosition = new Vector3(800, 500, 0);
        _obj_50.SetActive(true);
        _takasa_50 = 0;
        _state_50 = 1;
        _UI_script._shiyoukingaku += 50;
    }
    public void _70()
    {
        _tr_70.localPosition = new Vector3(800, 500, 0);
        _obj_70.SetActive(true);
        _takasa_70 = 0;
        _state_70 = 1;
        _UI_script._shiyoukingaku += 70;
    }
    /// <summary>
    /// Unlike the priced methods, this changes no total.
    /// </summary>
    public void _coin()
    {
        _tr_coin.localPosition = new Vector3(250, -100, 0);
        _obj_coin.SetActive(true);
        _takasa_coin = 0;
        _state_coin = 1;
    }
}
