/*
 * Drives a pizza-order screen. It writes the current week and day to two calendar labels. When the
 * UI's operation code becomes 101, 102 or 103, it resolves an order number from _master_script,
 * stores the expected order back on _master_script and lights the matching delivery pins. Update
 * watches _UI_script._sousa and calls _customer_menu only when that code changes. _customer_menu
 * takes a choice number, _get_order turns it into pizza codes, locations and weather held in
 * public fields, and _set_ordermade1/_set_ordermade2 expand pizza codes above 100 into
 * per-ingredient targets. _master_script is the shared store: week, day and choice numbers are
 * read from it, and every order field plus a save is written back to it.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// Every reference field below is dereferenced without a null check in OnEnable, Update and
/// _customer_menu, so all of them must be assigned before the component is enabled.
/// </summary>
public class _shop : MonoBehaviour
{
    /// <summary>
    /// Shared state: supplies _week, _day and the three _sentakushi choice numbers, receives every
    /// _order_ field written here, and performs the save called from _set_day.
    /// </summary>
    public _master _master_script;
    /// <summary>
    /// Only its _sousa operation code is read, once per frame in Update and again in _customer_menu
    /// to choose the choice slot.
    /// </summary>
    public _UI_action _UI_script;
    //カレンダー
    public TextMeshProUGUI _txt_day1;
    public TextMeshProUGUI _txt_day2;
    //顧客ピンのオブジェクト
    public GameObject _obj_customer1;
    public GameObject _obj_customer2;
    //ピンその1のオブジェクト
    public GameObject _obj_customer1_1;     //城下町北
    public GameObject _obj_customer1_2;     //城下町西
    public GameObject _obj_customer1_3;     //城下町中心
    public GameObject _obj_customer1_4;     //城下町東
    public GameObject _obj_customer1_5;     //城下町南
    public GameObject _obj_customer1_6;     //天守閣北
    public GameObject _obj_customer1_7;     //天守閣西
    public GameObject _obj_customer1_8;     //天守閣中心
    public GameObject _obj_customer1_9;     //天守閣東
    public GameObject _obj_customer1_10;    //天守閣南
    public GameObject _obj_customer1_11;    //切腹広場
    public GameObject _obj_customer1_12;    //遊郭
    //ピンその2のオブジェクト
    public GameObject _obj_customer2_1;
    public GameObject _obj_customer2_2;
    public GameObject _obj_customer2_3;
    public GameObject _obj_customer2_4;
    public GameObject _obj_customer2_5;
    public GameObject _obj_customer2_6;
    public GameObject _obj_customer2_7;
    public GameObject _obj_customer2_8;
    public GameObject _obj_customer2_9;
    public GameObject _obj_customer2_10;
    public GameObject _obj_customer2_11;
    public GameObject _obj_customer2_12;
    //顧客ピン
    private int _ninshiki_customer;
    /// <summary>
    /// Moved and scaled by _customer_menu to switch between the one-destination and two-destination
    /// layouts.
    /// </summary>
    public Transform _tr_customer1;
    public Transform _tr_customer2;
    /// <summary>
    /// Built by _set_day as a week prefix plus a day suffix; it is a field, so it keeps its text
    /// between calls.
    /// </summary>
    private string _day = "";
    /// <summary>
    /// Order number taken from one of _master_script._sentakushi1–3; _get_order branches on it.
    /// </summary>
    public int _number;
    /// <summary>
    /// Pizza codes set by _get_order. A value above 100 is expanded by _set_ordermade1/2: the tens
    /// digit picks the sauce and the units digit the topping pattern.
    /// </summary>
    public int _pizza1;
    public int _pizza2;
    /// <summary>
    /// Destinations use the same 1–12 numbering as the pin fields. A _location2 of 0 marks an order
    /// with one stop.
    /// </summary>
    public int _location1; //1:城下町北 2:城下町西 3:城下町中心 4:城下町東 5:城下町南
    public int _location2; //6:天守間北 7:天守間西 8:天守間中心 9:天守間東 10:天守間南
                           //11:切腹広場 12:遊郭
    public int _weather = 1;

    void Start()
    {
        
    }
    /// <summary>
    /// Clears the map to no pins and refreshes and saves the calendar on every enable.
    /// _ninshiki_customer is not reset, so pins reappear only after _sousa changes again.
    /// </summary>
    void OnEnable()
    {
        _obj_customer1.SetActive(false);
        _obj_customer2.SetActive(false);
        _set_day();
    }
    /// <summary>
    /// Polls the UI code every frame but rebuilds only on a change. The same code seen on
    /// consecutive frames does not re-read _master_script.
    /// </summary>
    void Update()
    {
        if (_ninshiki_customer != _UI_script._sousa)
        {
            // Recorded before the rebuild, so the next frame compares against this code.
            _ninshiki_customer = _UI_script._sousa;
            _customer_menu();
        }
    }
    /// <summary>
    /// Two independent if chains build the label: _week 1–4 chooses the prefix, and _day 1–5
    /// appends the suffix. Example: _week 2 and _day 3 give "Week2 Day3".
    /// </summary>
    public void _set_day()
    {
        //曜日の名前
        if (_master_script._week == 1) { _day = "Week1 "; }
        if (_master_script._week == 2) { _day = "Week2 "; }
        if (_master_script._week == 3) { _day = "Week3 "; }
        if (_master_script._week == 4) { _day = "Week4 "; }
        // Appends to the prefix chosen above, so the week checks must run first.
        if (_master_script._day == 1) { _day = _day + "Day1"; }
        if (_master_script._day == 2) { _day = _day + "Day2"; }
        if (_master_script._day == 3) { _day = _day + "Day3"; }
        if (_master_script._day == 4) { _day = _day + "Day4"; }
        if (_master_script._day == 5) { _day = _day + "Day5"; }
        //カレンダーに表示
        _txt_day1.text = _day;
        _txt_day2.text = _day;
        // The save is made here, so each OnEnable also saves through _master_script after updating
        // the labels.
        _master_script._save();
    }
    /// <summary>
    /// Codes 101, 102 and 103 each map to one of the three choice slots on _master_script and show
    /// that order. Any other code hides both pin groups.
    /// </summary>
    private void _customer_menu()
    {
        if (_UI_script._sousa== 101 || _UI_script._sousa == 102 || _UI_script._sousa == 103)
        {
            // Example: _sousa 102 with _master_script._sentakushi2 equal to 9 gives _number 9,
            // which _get_order resolves to pizzas 4 and 4, locations 3 and 12, weather 2.
            if (_UI_script._sousa == 101) { _number = _master_script._sentakushi1; }
            if (_UI_script._sousa == 102) { _number = _master_script._sentakushi2; }
            if (_UI_script._sousa == 103) { _number = _master_script._sentakushi3; }
            // Fills _pizza1, _pizza2, _location1, _location2 and _weather; it must run before the
            // tests and copies below that read them.
            _get_order();
            //正解の注文を登録
            if (_pizza1 > 100) { _set_ordermade1(); }
            if (_pizza2 > 100) { _set_ordermade2(); }
            // Stores the resolved order on _master_script. These are int fields, so later changes
            // to the fields here do not alter the stored values.
            _master_script._order_number = _number;
            _master_script._order_pizza1 = _pizza1;
            _master_script._order_pizza2 = _pizza2;
            _master_script._order_location1 = _location1;
            _master_script._order_location2 = _location2;
            _master_script._order_weather = _weather;
            //配送場所の決定
            _obj_customer1_1.SetActive(false);
            _obj_customer1_2.SetActive(false);
            _obj_customer1_3.SetActive(false);
            _obj_customer1_4.SetActive(false);
            _obj_customer1_5.SetActive(false);
            _obj_customer1_6.SetActive(false);
            _obj_customer1_7.SetActive(false);
            _obj_customer1_8.SetActive(false);
            _obj_customer1_9.SetActive(false);
            _obj_customer1_10.SetActive(false);
            _obj_customer1_11.SetActive(false);
            _obj_customer1_12.SetActive(false);
            _obj_customer2_1.SetActive(false);
            _obj_customer2_2.SetActive(false);
            _obj_customer2_3.SetActive(false);
            _obj_customer2_4.SetActive(false);
            _obj_customer2_5.SetActive(false);
            _obj_customer2_6.SetActive(false);
            _obj_customer2_7.SetActive(false);
            _obj_customer2_8.SetActive(false);
            _obj_customer2_9.SetActive(false);
            _obj_customer2_10.SetActive(false);
            _obj_customer2_11.SetActive(false);
            _obj_customer2_12.SetActive(false);
            //ピンの表示
            if (_location1 == 1) { _obj_customer1_1.SetActive(true); }
            if (_location1 == 2) { _obj_customer1_2.SetActive(true); }
            if (_location1 == 3) { _obj_customer1_3.SetActive(true); }
            if (_location1 == 4) { _obj_customer1_4.SetActive(true); }
            if (_location1 == 5) { _obj_customer1_5.SetActive(true); }
            if (_location1 == 6) { _obj_customer1_6.SetActive(true); }
            if (_location1 == 7) { _obj_customer1_7.SetActive(true); }
            if (_location1 == 8) { _obj_customer1_8.SetActive(true); }
            if (_location1 == 9) { _obj_customer1_9.SetActive(true); }
            if (_location1 == 10) { _obj_customer1_10.SetActive(true); }
            if (_location1 == 11) { _obj_customer1_11.SetActive(true); }
            if (_location1 == 12) { _obj_customer1_12.SetActive(true); }
            // A _location2 of 0, the one-stop case, matches none of these tests.
            if (_location2 == 1) { _obj_customer2_1.SetActive(true); }
            if (_location2 == 2) { _obj_customer2_2.SetActive(true); }
            if (_location2 == 3) { _obj_customer2_3.SetActive(true); }
            if (_location2 == 4) { _obj_customer2_4.SetActive(true); }
            if (_location2 == 5) { _obj_customer2_5.SetActive(true); }
            if (_location2 == 6) { _obj_customer2_6.SetActive(true); }
            if (_location2 == 7) { _obj_customer2_7.SetActive(true); }
            if (_location2 == 8) { _obj_customer2_8.SetActive(true); }
            if (_location2 == 9) { _obj_customer2_9.SetActive(true); }
            if (_location2 == 10) { _obj_customer2_10.SetActive(true); }
            if (_location2 == 11) { _obj_customer2_11.SetActive(true); }
            if (_location2 == 12) { _obj_customer2_12.SetActive(true); }

            //配送場所が１つなら画面中央にピン
            //配送場所が２つなら画面中央にピンと小さいピン
            if (_location2 == 0)
            {
                // localPosition and localScale are relative to the pin's parent transform, so
                // these numbers depend on the parent's own layout.
                _tr_customer1.localPosition = new Vector3(450, 50, 0);
                _tr_customer1.localScale = new Vector3(1.0f, 1.0f, 1);
                _obj_customer1.SetActive(true);
                _obj_customer2.SetActive(false);
            }
            else
            {
                // Scale z stays 1 in both layouts; only x and y change between 1.0 and 0.6.
                _tr_customer1.localPosition = new Vector3(540, 100, 0);
                _tr_customer1.localScale = new Vector3(0.6f, 0.6f, 1);
                _obj_customer1.SetActive(true);
                _obj_customer2.SetActive(true);
            }
        }
        else
        {
            // Any non-order code, including 0, hides both groups. The individual pins keep their
            // last on/off state until the next order rebuild.
            _obj_customer1.SetActive(false);
            _obj_customer2.SetActive(false);
        }
    }
    /// <summary>
    /// Resolves _number through a fixed table of independent if blocks; at most one can match a
    /// given number. A number without an entry leaves all five fields as they were from the
    /// previous call.
    /// </summary>
    public void _get_order()
    {
        //pizza1
        //1:E2
        //2:F3
        //3:E6
        //5:E4
        //6:D6
        //(3+1)*2:D6+E6
        //pizza2
        //1:C2
        //3:B6
        //5:C3
        //6:A6
        //location1,2
        //1:城下町北 2:城下町西 3:城下町中心 4:城下町東 5:城下町南
        //6:天守間北 7:天守間西 8:天守間中心 9:天守間東 10:天守間南
        //11:切腹広場 12:遊郭
        //天気
        if (_number == 1) //E2
        {
            _pizza1 = 1;
            _pizza2 = 0;
            _location1 = 7;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 2) //F3
        {
            _pizza1 = 2;
            _pizza2 = 0;
            _location1 = 3;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 3) //E6+E6
        {
            _pizza1 = 3;
            _pizza2 = 3;
            _location1 = 8;
            _location2 = 6;
            _weather = 1;
        }
        // Same pizza and location as entry 16 but with weather 1; entries may differ in weather
        // alone.
        if (_number == 4) //E4 501
        {
            _pizza1 = 5;
            _pizza2 = 0;
            _location1 = 2;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 5) //D6 801
        {
            _pizza1 = 6;
            _pizza2 = 0;
            _location1 = 11;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 6) //E2 雨
        {
            _pizza1 = 1;
            _pizza2 = 0;
            _location1 = 10;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 7) //F3
        {
            _pizza1 = 2;
            _pizza2 = 0;
            _location1 = 2;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 8) //E6
        {
            _pizza1 = 3;
            _pizza2 = 0;
            _location1 = 10;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 9) //E6+E6
        {
            _pizza1 = 4;
            _pizza2 = 4;
            _location1 = 3;
            _location2 = 12;
            _weather = 2;
        }
        if (_number == 10) //E4
        {
            _pizza1 = 5;
            _pizza2 = 0;
            _location1 = 4;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 11) //D6
        {
            _pizza1 = 6;
            _pizza2 = 0;
            _location1 = 11;
            _location2 = 0;
            _weather = 2;
        }
        // First two-stop entry in the 1–18 block; _customer_menu shows it with the small main pin
        // at location 7 and the second set at 9.
        if (_number == 12) //E2+C3
        {
            _pizza1 = 1;
            _pizza2 = 3;
            _location1 = 7;
            _location2 = 9;
            _weather = 1;
        }
        if (_number == 13) //F3+B6
        {
            _pizza1 = 2;
            _pizza2 = 6;
            _location1 = 1;
            _location2 = 7;
            _weather = 1;
        }
        if (_number == 14) //E6+C3
        {
            _pizza1 = 3;
            _pizza2 = 5;
            _location1 = 5;
            _location2 = 12;
            _weather = 1;
        }
        if (_number == 15) //E4+E2
        {
            _pizza1 = 5;
            _pizza2 = 1;
            _location1 = 4;
            _location2 = 6;
            _weather = 1;
        }
        if (_number == 16) //E4
        {
            _pizza1 = 5;
            _pizza2 = 0;
            _location1 = 2;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 17) //F3
        {
            _pizza1 = 2;
            _pizza2 = 0;
            _location1 = 5;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 18) //E2+C3
        {
            _pizza1 = 1;
            _pizza2 = 2;
            _location1 = 8;
            _location2 = 9;
            _weather = 2;
        }
        //FM限定
        if (_number == 101) //D6
        {
            _pizza1 = 6;
            _pizza2 = 0;
            _location1 = 3;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 102) //E6
        {
            _pizza1 = 8;
            _pizza2 = 0;
            _location1 = 6;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 103) //E4+C3
        {
            _pizza1 = 7;
            _pizza2 = 3;
            _location1 = 9;
            _location2 = 12;
            _weather = 1;
        }
        if (_number == 104) //E4
        {
            _pizza1 = 5;
            _pizza2 = 0;
            _location1 = 4;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 105) //E2
        {
            _pizza1 = 4;
            _pizza2 = 0;
            _location1 = 1;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 106) //D6
        {
            _pizza1 = 9;
            _pizza2 = 0;
            _location1 = 11;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 107) //E6
        {
            _pizza1 = 5;
            _pizza2 = 0;
            _location1 = 8;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 108) //E2
        {
            _pizza1 = 4;
            _pizza2 = 0;
            _location1 = 5;
            _location2 = 0;
            _weather = 1;
        }
        // Example: _number 109 gives pizzas 7 and 8 to locations 2 and 10 with weather 2.
        if (_number == 109) //E6+E6
        {
            _pizza1 = 7;
            _pizza2 = 8;
            _location1 = 2;
            _location2 = 10;
            _weather = 2;
        }
        if (_number == 110) //E6
        {
            _pizza1 = 4;
            _pizza2 = 0;
            _location1 = 7;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 111) //D6
        {
            _pizza1 = 6;
            _pizza2 = 0;
            _location1 = 10;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 112) //E6+E6
        {
            _pizza1 = 5;
            _pizza2 = 8;
            _location1 = 8;
            _location2 = 11;
            _weather = 1;
        }
        if (_number == 113) //D6+C3
        {
            _pizza1 = 6;
            _pizza2 = 9;
            _location1 = 7;
            _location2 = 6;
            _weather = 1;
        }
        if (_number == 114) //E4+E6
        {
            _pizza1 = 5;
            _pizza2 = 7;
            _location1 = 2;
            _location2 = 9;
            _weather = 1;
        }
        if (_number == 115) //E2+E6
        {
            _pizza1 = 4;
            _pizza2 = 5;
            _location1 = 3;
            _location2 = 12;
            _weather = 1;
        }
        if (_number == 116) //E4
        {
            _pizza1 = 4;
            _pizza2 = 0;
            _location1 = 5;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 117) //D6
        {
            _pizza1 = 7;
            _pizza2 = 0;
            _location1 = 3;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 118) //E2+C3
        {
            _pizza1 = 9;
            _pizza2 = 6;
            _location1 = 1;
            _location2 = 4;
            _weather = 2;
        }
        //Hard限定
        if (_number == 201) //E4 501
        {
            _pizza1 = 10;
            _pizza2 = 0;
            _location1 = 5;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 202) //E2 501
        {
            _pizza1 = 2;
            _pizza2 = 0;
            _location1 = 7;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 203) //F3+C3 501
        {
            _pizza1 = 3;
            _pizza2 = 11;
            _location1 = 9;
            _location2 = 12;
            _weather = 1;
        }
        if (_number == 204) //D6 801
        {
            _pizza1 = 11;
            _pizza2 = 0;
            _location1 = 1;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 205) //E6 801
        {
            _pizza1 = 12;
            _pizza2 = 0;
            _location1 = 6;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 206) //E2 雨
        {
            _pizza1 = 1;
            _pizza2 = 0;
            _location1 = 10;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 207) //F3 雨
        {
            _pizza1 = 2;
            _pizza2 = 0;
            _location1 = 5;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 208) //E6
        {
            _pizza1 = 3;
            _pizza2 = 0;
            _location1 = 8;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 209) //D6+E4
        {
            _pizza1 = 10;
            _pizza2 = 1;
            _location1 = 9;
            _location2 = 10;
            _weather = 2;
        }
        if (_number == 210) //E2
        {
            _pizza1 = 1;
            _pizza2 = 0;
            _location1 = 4;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 211) //D6
        {
            _pizza1 = 11;
            _pizza2 = 0;
            _location1 = 11;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 212) //F3+C3
        {
            _pizza1 = 2;
            _pizza2 = 3;
            _location1 = 2;
            _location2 = 9;
            _weather = 1;
        }
        if (_number == 213) //F3+B6
        {
            _pizza1 = 2;
            _pizza2 = 6;
            _location1 = 3;
            _location2 = 7;
            _weather = 1;
        }
        if (_number == 214) //E6+E2
        {
            _pizza1 = 12;
            _pizza2 = 3;
            _location1 = 8;
            _location2 = 12;
            _weather = 1;
        }
        if (_number == 215) //E6+E4
        {
            _pizza1 = 10;
            _pizza2 = 1;
            _location1 = 2;
            _location2 = 10;
            _weather = 1;
        }
        if (_number == 216) //E6
        {
            _pizza1 = 12;
            _pizza2 = 0;
            _location1 = 3;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 217) //D6
        {
            _pizza1 = 11;
            _pizza2 = 0;
            _location1 = 6;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 218) //E4+D6
        {
            _pizza1 = 10;
            _pizza2 = 12;
            _location1 = 1;
            _location2 = 11;
            _weather = 2;
        }
        //Nightmare
        if (_number == 301) //D6 501
        {
            _pizza1 = 11;
            _pizza2 = 0;
            _location1 = 5;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 302) //F3 801
        {
            _pizza1 = 2;
            _pizza2 = 0;
            _location1 = 6;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 303) //E6+C3 501
        {
            _pizza1 = 7;
            _pizza2 = 8;
            _location1 = 3;
            _location2 = 9;
            _weather = 1;
        }
        if (_number == 304) //E6+E2 901
        {
            _pizza1 = 4;
            _pizza2 = 11;
            _location1 = 2;
            _location2 = 6;
            _weather = 1;
        }
        if (_number == 305) //E6+D6 801
        {
            _pizza1 = 10;
            _pizza2 = 9;
            _location1 = 7;
            _location2 = 11;
            _weather = 1;
        }
        if (_number == 306) //F3+B6 雨
        {
            _pizza1 = 5;
            _pizza2 = 10;
            _location1 = 1;
            _location2 = 12;
            _weather = 2;
        }
        if (_number == 307) //E6 雨
        {
            _pizza1 = 3;
            _pizza2 = 0;
            _location1 = 8;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 308) //F3
        {
            _pizza1 = 9;
            _pizza2 = 0;
            _location1 = 5;
            _location2 = 0;
            _weather = 1;
        }
        if (_number == 309) //E6+C3 雨
        {
            _pizza1 = 7;
            _pizza2 = 1;
            _location1 = 4;
            _location2 = 10;
            _weather = 2;
        }
        if (_number == 310) //E6 雨
        {
            _pizza1 = 8;
            _pizza2 = 0;
            _location1 = 7;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 311) //D6
        {
            _pizza1 = 11;
            _pizza2 = 0;
            _location1 = 12;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 312) //E2+E6 雨
        {
            _pizza1 = 4;
            _pizza2 = 12;
            _location1 = 3;
            _location2 = 4;
            _weather = 1;
        }
        if (_number == 313) //E6+E2
        {
            _pizza1 = 12;
            _pizza2 = 6;
            _location1 = 9;
            _location2 = 10;
            _weather = 1;
        }
        if (_number == 314) //E6+D6 雨
        {
            _pizza1 = 8;
            _pizza2 = 9;
            _location1 = 1;
            _location2 = 11;
            _weather = 1;
        }
        if (_number == 315) //F3+E6 雨
        {
            _pizza1 = 3;
            _pizza2 = 7;
            _location1 = 2;
            _location2 = 12;
            _weather = 1;
        }
        if (_number == 316) //E4
        {
            _pizza1 = 6;
            _pizza2 = 0;
            _location1 = 5;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 317) //F3
        {
            _pizza1 = 10;
            _pizza2 = 0;
            _location1 = 6;
            _location2 = 0;
            _weather = 2;
        }
        if (_number == 318) //E6+E4
        {
            _pizza1 = 12;
            _pizza2 = 5;
            _location1 = 7;
            _location2 = 11;
            _weather = 2;
        }
    }
    /// <summary>
    /// Expands a _pizza1 code above 100 into targets on _master_script. Dough and every category,
    /// meat, seafood and vegetable slot are first cleared to 0, then the tens digit picks the sauce
    /// and the units digit the topping pattern.
    /// </summary>
    private void _set_ordermade1()
    {
        // Dough is only ever cleared to 0 here; no pattern below sets it.
        _master_script._order1_dough = 0;       //生地
        _master_script._order1_c1 = 0;  //カテゴリ
        _master_script._order1_c2 = 0;  //カテゴリ
        _master_script._order1_c3 = 0;  //カテゴリ
        _master_script._order1_c4 = 0;  //カテゴリ
        _master_script._order1_c5 = 0;  //カテゴリ
        _master_script._order1_m1 = 0;  //肉
        _master_script._order1_m2 = 0;  //肉
        _master_script._order1_m3 = 0;  //肉
        _master_script._order1_m4 = 0;  //肉
        _master_script._order1_m5 = 0;  //肉
        _master_script._order1_m6 = 0;  //肉
        _master_script._order1_s1 = 0;  //魚介
        _master_script._order1_s2 = 0;  //魚介
        _master_script._order1_s3 = 0;  //魚介
        _master_script._order1_s4 = 0;  //魚介
        _master_script._order1_v1 = 0;  //野菜
        _master_script._order1_v2 = 0;  //野菜
        _master_script._order1_v3 = 0;  //野菜
        _master_script._order1_v4 = 0;  //野菜
        _master_script._order1_v5 = 0;  //野菜
        _master_script._order1_v6 = 0;  //野菜
        _master_script._order1_v7 = 0;  //野菜
        _master_script._order1_v8 = 0;  //野菜
        //ソース
        if (_pizza1 > 100 && _pizza1 < 110) { _master_script._order1_sauce = 1; }   //ラユ
        if (_pizza1 > 110 && _pizza1 < 120) { _master_script._order1_sauce = 2; }   //山吹
        if (_pizza1 > 120 && _pizza1 < 130) { _master_script._order1_sauce = 3; }   //利休
        if (_pizza1 > 130 && _pizza1 < 140) { _master_script._order1_sauce = 4; }   //フレンチ
        if (_pizza1 > 140 && _pizza1 < 150) { _master_script._order1_sauce = 5; }   //イタリアン
        if (_pizza1 > 150 && _pizza1 < 160) { _master_script._order1_sauce = 6; }   //バジリコ
        if (_pizza1 > 160 && _pizza1 < 170) { _master_script._order1_sauce = 7; }   //陸奥
        if (_pizza1 > 170 && _pizza1 < 180) { _master_script._order1_sauce = 8; }   //土佐
        if (_pizza1 > 180 && _pizza1 < 190) { _master_script._order1_sauce = 9; }   //南蛮
        //具材
        if (_pizza1 == 101 || _pizza1 == 111 || _pizza1 == 121 || _pizza1 == 131 || _pizza1 == 141
            || _pizza1 == 151 || _pizza1 == 161 || _pizza1 == 171 || _pizza1 == 181)//店おすすめ
        {
            _master_script._order1_c1 = 1;
            _master_script._order1_c2 = 1;
            _master_script._order1_c3 = 1;
            _master_script._order1_c4 = 1;
            _master_script._order1_c5 = 1;
            _master_script._order1_m1 = 1;
            _master_script._order1_m2 = 1;
            _master_script._order1_m3 = 1;
            _master_script._order1_m4 = 1;
            _master_script._order1_m5 = 1;
            _master_script._order1_m6 = 1;
            _master_script._order1_s1 = 1;
            _master_script._order1_s2 = 1;
            _master_script._order1_s3 = 1;
            _master_script._order1_s4 = 1;
            _master_script._order1_v1 = 1;
            _master_script._order1_v2 = 1;
            _master_script._order1_v3 = 1;
            _master_script._order1_v4 = 1;
            _master_script._order1_v5 = 1;
            _master_script._order1_v6 = 1;
            _master_script._order1_v7 = 1;
            _master_script._order1_v8 = 1;
        }
        // Units digit 2 sets only the seafood and vegetable slots to 1; categories and meats keep
        // the 0 written above. Example: 152 gives sauce 6 with this pattern.
        if (_pizza1 == 102 || _pizza1 == 112 || _pizza1 == 122 || _pizza1 == 132 || _pizza1 == 142
            || _pizza1 == 152 || _pizza1 == 162 || _pizza1 == 172 || _pizza1 == 182)//魚介シーフード
        {
            _master_script._order1_s1 = 1;
            _master_script._order1_s2 = 1;
            _master_script._order1_s3 = 1;
            _master_script._order1_s4 = 1;
            _master_script._order1_v1 = 1;
            _master_script._order1_v2 = 1;
            _master_script._order1_v3 = 1;
            _master_script._order1_v4 = 1;
            _master_script._order1_v5 = 1;
            _master_script._order1_v6 = 1;
            _master_script._order1_v7 = 1;
            _master_script._order1_v8 = 1;
        }
        // Units digit 3 sets categories to -1 and all meat, seafood and vegetable slots to 1.
        // Units digits 4–9 match no pattern and leave every slot at 0.
        if (_pizza1 == 103 || _pizza1 == 113 || _pizza1 == 123 || _pizza1 == 133 || _pizza1 == 143
            || _pizza1 == 153 || _pizza1 == 163 || _pizza1 == 173 || _pizza1 == 183)//肉々しく
        {
            _master_script._order1_c1 = -1;
            _master_script._order1_c2 = -1;
            _master_script._order1_c3 = -1;
            _master_script._order1_c4 = -1;
            _master_script._order1_c5 = -1;
            _master_script._order1_m1 = 1;
            _master_script._order1_m2 = 1;
            _master_script._order1_m3 = 1;
            _master_script._order1_m4 = 1;
            _master_script._order1_m5 = 1;
            _master_script._order1_m6 = 1;
            _master_script._order1_s1 = 1;
            _master_script._order1_s2 = 1;
            _master_script._order1_s3 = 1;
            _master_script._order1_s4 = 1;
            _master_script._order1_v1 = 1;
            _master_script._order1_v2 = 1;
            _master_script._order1_v3 = 1;
            _master_script._order1_v4 = 1;
            _master_script._order1_v5 = 1;
            _master_script._order1_v6 = 1;
            _master_script._order1_v7 = 1;
            _master_script._order1_v8 = 1;
        }


    }
    /// <summary>
    /// Same expansion as _set_ordermade1, applied to _pizza2 and written to the _order2_ fields;
    /// the two methods must change together to keep both pizzas scored alike.
    /// </summary>
    private void _set_ordermade2()
    {
        // Cleared before the sauce and topping tests, because those tests only ever set slots to 1
        // or -1 and never back to 0.
        _master_script._order2_dough = 0;       //生地
        _master_script._order2_c1 = 0;  //カテゴリ
        _master_script._order2_c2 = 0;  //カテゴリ
        _master_script._order2_c3 = 0;  //カテゴリ
        _master_script._order2_c4 = 0;  //カテゴリ
        _master_script._order2_c5 = 0;  //カテゴリ
        _master_script._order2_m1 = 0;  //肉
        _master_script._order2_m2 = 0;  //肉
        _master_script._order2_m3 = 0;  //肉
        _master_script._order2_m4 = 0;  //肉
        _master_script._order2_m5 = 0;  //肉
        _master_script._order2_m6 = 0;  //肉
        _master_script._order2_s1 = 0;  //魚介
        _master_script._order2_s2 = 0;  //魚介
        _master_script._order2_s3 = 0;  //魚介
        _master_script._order2_s4 = 0;  //魚介
        _master_script._order2_v1 = 0;  //野菜
        _master_script._order2_v2 = 0;  //野菜
        _master_script._order2_v3 = 0;  //野菜
        _master_script._order2_v4 = 0;  //野菜
        _master_script._order2_v5 = 0;  //野菜
        _master_script._order2_v6 = 0;  //野菜
        _master_script._order2_v7 = 0;  //野菜
        _master_script._order2_v8 = 0;  //野菜
        //ソース
        if (_pizza2 > 100 && _pizza2 < 110) { _master_script._order2_sauce = 1; }   //ラユ
        if (_pizza2 > 110 && _pizza2 < 120) { _master_script._order2_sauce = 2; }   //山吹
        if (_pizza2 > 120 && _pizza2 < 130) { _master_script._order2_sauce = 3; }   //利休
        if (_pizza2 > 130 && _pizza2 < 140) { _master_script._order2_sauce = 4; }   //フレンチ
        if (_pizza2 > 140 && _pizza2 < 150) { _master_script._order2_sauce = 5; }   //イタリアン
        if (_pizza2 > 150 && _pizza2 < 160) { _master_script._order2_sauce = 6; }   //バジリコ
        if (_pizza2 > 160 && _pizza2 < 170) { _master_script._order2_sauce = 7; }   //陸奥
        if (_pizza2 > 170 && _pizza2 < 180) { _master_script._order2_sauce = 8; }   //土佐
        if (_pizza2 > 180 && _pizza2 < 190) { _master_script._order2_sauce = 9; }   //南蛮
        //具材
        if (_pizza2 == 101 || _pizza2 == 111 || _pizza2 == 121 || _pizza2 == 131 || _pizza2 == 141
            || _pizza2 == 151 || _pizza2 == 161 || _pizza2 == 171 || _pizza2 == 181)//店おすすめ
        {
            // The recommended-pattern values match the first pizza's exactly, so a second pizza of
            // the same code gets identical targets.
            _master_script._order2_c1 = 1;
            _master_script._order2_c2 = 1;
            _master_script._order2_c3 = 1;
            _master_script._order2_c4 = 1;
            _master_script._order2_c5 = 1;
            _master_script._order2_m1 = 1;
            _master_script._order2_m2 = 1;
            _master_script._order2_m3 = 1;
            _master_script._order2_m4 = 1;
            _master_script._order2_m5 = 1;
            _master_script._order2_m6 = 1;
            _master_script._order2_s1 = 1;
            _master_script._order2_s2 = 1;
            _master_script._order2_s3 = 1;
            _master_script._order2_s4 = 1;
            _master_script._order2_v1 = 1;
            _master_script._order2_v2 = 1;
            _master_script._order2_v3 = 1;
            _master_script._order2_v4 = 1;
            _master_script._order2_v5 = 1;
            _master_script._order2_v6 = 1;
            _master_script._order2_v7 = 1;
            _master_script._order2_v8 = 1;
        }
        if (_pizza2 == 102 || _pizza2 == 112 || _pizza2 == 122 || _pizza2 == 132 || _pizza2 == 142
            || _pizza2 == 152 || _pizza2 == 162 || _pizza2 == 172 || _pizza2 == 182)//魚介シーフード
        {
            _master_script._order2_s1 = 1;
            _master_script._order2_s2 = 1;
            _master_script._order2_s3 = 1;
            _master_script._order2_s4 = 1;
            _master_script._order2_v1 = 1;
            _master_script._order2_v2 = 1;
            _master_script._order2_v3 = 1;
            _master_script._order2_v4 = 1;
            _master_script._order2_v5 = 1;
            _master_script._order2_v6 = 1;
            _master_script._order2_v7 = 1;
            _master_script._order2_v8 = 1;
        }
        if (_pizza2 == 103 || _pizza2 == 113 || _pizza2 == 123 || _pizza2 == 133 || _pizza2 == 143
            || _pizza2 == 153 || _pizza2 == 163 || _pizza2 == 173 || _pizza2 == 183)//肉々しく
        {
            // Only this pattern writes -1, and only to the five category slots.
            _master_script._order2_c1 = -1;
            _master_script._order2_c2 = -1;
            _master_script._order2_c3 = -1;
            _master_script._order2_c4 = -1;
            _master_script._order2_c5 = -1;
            _master_script._order2_m1 = 1;
            _master_script._order2_m2 = 1;
            _master_script._order2_m3 = 1;
            _master_script._order2_m4 = 1;
            _master_script._order2_m5 = 1;
            _master_script._order2_m6 = 1;
            _master_script._order2_s1 = 1;
            _master_script._order2_s2 = 1;
            _master_script._order2_s3 = 1;
            _master_script._order2_s4 = 1;
            _master_script._order2_v1 = 1;
            _master_script._order2_v2 = 1;
            _master_script._order2_v3 = 1;
            _master_script._order2_v4 = 1;
            _master_script._order2_v5 = 1;
            _master_script._order2_v6 = 1;
            _master_script._order2_v7 = 1;
            _master_script._order2_v8 = 1;
        }
    }
}
