/*
 * Scores one delivered pizza and turns the result into a customer review and a star count. When
 * the object is enabled, OnEnable uses _number to pick which of two order slots it stands for. It
 * copies that slot's customer, accident values and pineapple amount from _master_script and
 * _UI_script, shows the matching customer and star-dish images, and picks a route time and
 * delivery rating from the master's recorded routes. It then calls _comment, which turns taste
 * rating, delivery rating, pineapple and time into review codes. _comment writes the text in the
 * master's language and adds the final stars to the master's per-day and total counters.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// _number selects the order slot this instance evaluates. When the order has a single destination,
/// the _number 2 instance moves itself out of view but still runs the whole evaluation, and it
/// contributes zero stars at the end of _comment.
/// </summary>
public class _hyoka : MonoBehaviour
{
    /// <summary>
    /// _master_script supplies order, route, rating, language, difficulty and day data, and it
    /// receives pineapple flags and star counts back. OnEnable reads both _master_script and
    /// _UI_script as soon as the object activates, so they must be assigned before then.
    /// </summary>
    public _master _master_script;
    public _UI_pizza _UI_script;
    public _black _black_script;

    /// <summary>
    /// OnEnable handles only 1 and 2. With any other value, the position, customer, accident values
    /// and pineapple amount are not assigned there, and the later steps use whatever those fields
    /// already hold.
    /// </summary>
    public int _number = 1; //1Pizza1 2Pizza2
    public int _customer; //Customer number
    /// <summary>
    /// Set from the customer table in OnEnable. It selects the taste thresholds in _comment, the
    /// wording of every review line, the phrase-type threshold, and which star reward applies at
    /// the end.
    /// </summary>
    public int _gourmet; //1Normal 2Gourmet 3Glutton
    public float _time1; //Time required (Pizza1)
    public float _time2; //Time required (Pizza2)
    /// <summary>
    /// This is the value compared against the per-customer speed bounds in _comment. It is a copy
    /// of _time1 or _time2, depending on _number and on whether the order has one or two
    /// destinations.
    /// </summary>
    public float _time; //Time required for this pizza
    public int _type_comment_time; //The nature of evaluation comments
    /// <summary>
    /// Copied from the master's rating for this slot and compared against 60, 80, 105 and 115 in
    /// _comment. When a believer receives pineapple, it is overwritten with 200.
    /// </summary>
    public float _hyoka_pizza;  //Evaluation of pizza
    /// <summary>
    /// Delivery rating after subtracting ten points per accident point on the chosen route. In
    /// _comment, a value below -12 forces taste code -2. A value from -12 up to but not including
    /// -7 forces taste code -1, unless the taste code is already 1.
    /// </summary>
    public int _haichi_pizza;  //Pizza delivery rating
    public int _haichi_pizza1;  //Pizza delivery rating       Pizza1
    public int _haichi_pizza2;  //Pizza delivery rating       Pizza2

    /// <summary>
    /// Set to 1 for customers 2, 6, 7 and 9 and to 0 for the other customers in the table. It
    /// decides whether pineapple earns the believer review or the outraged one.
    /// </summary>
    private int _pineapple_shinja; //If pineapple becomes a believer
    /// <summary>
    /// Any value above zero counts as pineapple on this pizza; the amount itself is not used.
    /// </summary>
    private int _pineapple; //Whether pineapple was added or reduced
    public int _comment_azi; //Nature of review comments (Taste)
    public int _comment_time; //Nature of review comments (Delivery Time)

    /// <summary>
    /// There is one accident value per recorded route, matching the master's route times: _ziko1
    /// goes with _time1_*, _ziko2 with _time2_*, and _ziko3 with _time3_*. Each point on the chosen
    /// route costs ten delivery-rating points.
    /// </summary>
    private int _ziko1; //Traffic accident value 1
    private int _ziko2; //Traffic accident value 2
    private int _ziko3; //Traffic accident value 3

    public TextMeshProUGUI _txt_comment; //evaluation comment txt
    public TextMeshProUGUI _txt_time; //Pizza time
    public TextMeshProUGUI _txt_hyoka_pizza; //Evaluation of pizza

    /// <summary>
    /// Japanese and English both use _font_jp. Every other language code falls through to _font_ch.
    /// </summary>
    public TMP_FontAsset _font_jp; //Font(Japanese)
    public TMP_FontAsset _font_ch; //Font(Chinese)

    /// <summary>
    /// At most one of these twelve is switched on per enable, chosen by _customer from 1 to 12. A
    /// _customer outside that range shows none of them.
    /// </summary>
    public GameObject _obj_customer1;  //Customer object
    public GameObject _obj_customer2;  //Customer object
    public GameObject _obj_customer3;  //Customer object
    public GameObject _obj_customer4;  //Customer object
    public GameObject _obj_customer5;  //Customer object
    public GameObject _obj_customer6;  //Customer object
    public GameObject _obj_customer7;  //Customer object
    public GameObject _obj_customer8;  //Customer object
    public GameObject _obj_customer9;  //Customer object
    public GameObject _obj_customer10;  //Customer object
    public GameObject _obj_customer11;  //Customer object
    public GameObject _obj_customer12;  //Customer object
    /// <summary>
    /// Dish images 2, 3 and 5 are shown for gourmet groups 1, 2 and 3 respectively. These numbers
    /// match the base star values that believers receive in each group.
    /// </summary>
    public GameObject _obj_star_utsuwa2; //Star and dish object
    public GameObject _obj_star_utsuwa3; //Star and dish object
    public GameObject _obj_star_utsuwa5; //Star and dish object

    /// <summary>
    /// Built up inside _comment from the taste code and the time code, clamped at zero, and
    /// replaced by a fixed reward once it reaches a group's threshold. It is then added to the
    /// master counters. OnEnable resets it to zero first.
    /// </summary>
    public int _star; //Number of stars(Add for one day,total)
    /// <summary>
    /// Copied from the master in OnEnable but used only for the font choice. The review texts in
    /// _comment read _master_script._gengo directly.
    /// </summary>
    private string _gengo = ""; //Language

    void OnEnable()
    {
        //Set the customer's image to OFF
        _obj_customer1.SetActive(false);
        // Everything is hidden first, so a re-enabled object shows only the current customer and
        // dish instead of leftovers from the previous evaluation.
        _obj_customer2.SetActive(false);
        _obj_customer3.SetActive(false);
        _obj_customer4.SetActive(false);
        _obj_customer5.SetActive(false);
        _obj_customer6.SetActive(false);
        _obj_customer7.SetActive(false);
        _obj_customer8.SetActive(false);
        _obj_customer9.SetActive(false);
        _obj_customer10.SetActive(false);
        _obj_customer11.SetActive(false);
        _obj_customer12.SetActive(false);
        //Turn off star and dish image
        _obj_star_utsuwa2.SetActive(false);
        _obj_star_utsuwa3.SetActive(false);
        _obj_star_utsuwa5.SetActive(false);

        //star
        this._star = 0;

        //---------------------------------------
        //Pizza1
        if (_number == 1)
        {
            //Set position
            if (_master_script._order_location2 == 0)
            {
                // _order_location2 of 0 means the order has a single destination, so pizza 1 takes
                // the centre of the panel.
                gameObject.transform.localPosition = new Vector3(0, 0, 0);
            }
            else
            {
                // With two destinations, pizza 1 is raised 250 units and pizza 2 is lowered 250,
                // stacking the two reviews one above the other.
                gameObject.transform.localPosition = new Vector3(0, 250, 0);
            }
            //customer
            _customer = _master_script._order_location1;
            //Traffic accident value
            _ziko1 = _master_script._ziko1_1;
            // These accident values line up with the route times _time1_1, _time2_1 and _time3_1
            // that the delivery-time step reads further down.
            _ziko2 = _master_script._ziko2_1;
            _ziko3 = _master_script._ziko3_1;
            //pineapple
            _pineapple = _UI_script._guzai1_vegetable8;
        }

        //---------------------------------------
        //Pizza2
        if (_number == 2)
        {
            //Set position
            if (_master_script._order_location2 == 0)
            {
                //If it deviates, hide it here
                gameObject.transform.localPosition = new Vector3(0, 10000, 0);
            }
            else
            {
                // On a single-destination order, pizza 2 is parked at y 10000, outside the view,
                // rather than disabled. This script therefore still runs for it, with _customer
                // set to 0.
                gameObject.transform.localPosition = new Vector3(0, -250, 0);
            }
            //customer
            _customer = _master_script._order_location2;
            //Traffic accident value
            _ziko1 = _master_script._ziko1_2;
            // Pizza 2 takes the _2 set of accident values and its own pineapple count. The route
            // choice below still compares both pizzas' times together.
            _ziko2 = _master_script._ziko2_2;
            _ziko3 = _master_script._ziko3_2;
            //pineapple
            _pineapple = _UI_script._guzai2_vegetable8;
        }

        //---------------------------------------
        //Turn on the customer's image
        if (_customer == 1)
        {
            // Customer table: 1 and 8 are normal, 2 and 7 normal believers, 3, 4 and 10 gourmet, 9
            // a gourmet believer, 5, 11 and 12 glutton, 6 a glutton believer. A _customer matching
            // none of these, such as 0 on the hidden pizza-2 instance, leaves _gourmet and
            // _pineapple_shinja with their previous values.
            _obj_customer1.SetActive(true);
            _gourmet = 1;
            _pineapple_shinja = 0;
            _obj_star_utsuwa2.SetActive(true);
        }
        if (_customer == 2)
        {
            _obj_customer2.SetActive(true);
            _gourmet = 1;
            _pineapple_shinja = 1;
            _obj_star_utsuwa2.SetActive(true);
        }
        if (_customer == 3)
        {
            _obj_customer3.SetActive(true);
            _gourmet = 2;
            _pineapple_shinja = 0;
            _obj_star_utsuwa3.SetActive(true);
        }
        if (_customer == 4)
        {
            _obj_customer4.SetActive(true);
            _gourmet = 2;
            _pineapple_shinja = 0;
            _obj_star_utsuwa3.SetActive(true);
        }
        if (_customer == 5)
        {
            _obj_customer5.SetActive(true);
            _gourmet = 3;
            _pineapple_shinja = 0;
            _obj_star_utsuwa5.SetActive(true);
        }
        if (_customer == 6)
        {
            _obj_customer6.SetActive(true);
            _gourmet = 3;
            _pineapple_shinja = 1;
            _obj_star_utsuwa5.SetActive(true);
        }
        if (_customer == 7)
        {
            _obj_customer7.SetActive(true);
            _gourmet = 1;
            _pineapple_shinja = 1;
            _obj_star_utsuwa2.SetActive(true);
        }
        if (_customer == 8)
        {
            _obj_customer8.SetActive(true);
            _gourmet = 1;
            _pineapple_shinja = 0;
            _obj_star_utsuwa2.SetActive(true);
        }
        if (_customer == 9)
        {
            _obj_customer9.SetActive(true);
            _gourmet = 2;
            _pineapple_shinja = 1;
            _obj_star_utsuwa3.SetActive(true);
        }
        if (_customer == 10)
        {
            _obj_customer10.SetActive(true);
            _gourmet = 2;
            _pineapple_shinja = 0;
            _obj_star_utsuwa3.SetActive(true);
        }
        if (_customer == 11)
        {
            _obj_customer11.SetActive(true);
            _gourmet = 3;
            _pineapple_shinja = 0;
            _obj_star_utsuwa5.SetActive(true);
        }
        if (_customer == 12)
        {
            _obj_customer12.SetActive(true);
            _gourmet = 3;
            _pineapple_shinja = 0;
            _obj_star_utsuwa5.SetActive(true);
        }

        // This must be read before the font choice just below, which branches on it.
        this._gengo = _master_script._gengo; //语言

        //---------------------------------------
        //Evaluation message
        _txt_comment.text = "";

        //Set the font
        if (_gengo == "jp" || _gengo == "en")
        {
            //Japanese
            _txt_comment.font = _font_jp;
        }
        else
        {
            //Chinese
            _txt_comment.font = _font_ch;
        }
        //---------------------------------------
        //Delivery time of pizza
        if (_master_script._order_location2 == 0)
        {
            // The first route is taken whenever it is recorded (above 0.1); the second and third
            // must also be strictly shorter than the current best. Example: times 25, 22 and 0
            // give 22 with _ziko2 deducted, and the 0 is ignored as unrecorded. If no route is
            // recorded, _time1 stays 600 and _haichi_pizza1 is not reassigned.
            _time1 = 600.0f;

            //If it hits a traffic accident, the time will change
            if (_master_script._time1_1 > 0.1f)
            {
                // Example: _hyoka_haichi1 of 5 with _ziko1 of 2 gives 5 - 20 = -15. That is below
                // -12, so _comment switches to the accident review.
                _time1 = _master_script._time1_1;
                _haichi_pizza1 = _master_script._hyoka_haichi1 - _ziko1 * 10;
            }
            // Strict less-than means a route tied with the current best does not replace it.
            if (_master_script._time2_1 > 0.1f && _master_script._time2_1 < _time1)
            {
                _time1 = _master_script._time2_1;
                _haichi_pizza1 = _master_script._hyoka_haichi1 - _ziko2 * 10;
            }
            if (_master_script._time3_1 > 0.1f && _master_script._time3_1 < _time1)
            {
                _time1 = _master_script._time3_1;
                _haichi_pizza1 = _master_script._hyoka_haichi1 - _ziko3 * 10;
            }

            //Time for this pizza
            _time = _time1;
        }
        else
        {
            // With two destinations, the route is picked by the sum of both pizzas' times, so both
            // pizzas take their times and accident penalty from the same route. Example: route 1
            // gives 20 and 18 (sum 38), route 2 gives 15 and 25 (sum 40); route 1 wins even though
            // pizza 1 alone is faster on route 2.
            _time1 = 600.0f;
            _time2 = 600.0f;

            //If it hits a traffic accident, the time will change
            if (_master_script._time1_1 > 0.1f && _master_script._time1_2 > 0.1f)
            {
                // The first route only needs both of its times recorded; it is not compared with
                // the 600 + 600 starting values.
                _time1 = _master_script._time1_1;
                _time2 = _master_script._time1_2;
                _haichi_pizza1 = _master_script._hyoka_haichi1 - _ziko1 * 10;
                _haichi_pizza2 = _master_script._hyoka_haichi2 - _ziko1 * 10;

            }
            // A later route replaces the current one only when both of its times are recorded and
            // its total is strictly smaller, so a tie keeps the earlier route.
            if ((_master_script._time2_1 > 0.1f && _master_script._time2_2 > 0.1f)
                && (_master_script._time2_1 + _master_script._time2_2 < _time1 + _time2))
            {
                _time1 = _master_script._time2_1;
                _time2 = _master_script._time2_2;
                _haichi_pizza1 = _master_script._hyoka_haichi1 - _ziko2 * 10;
                _haichi_pizza2 = _master_script._hyoka_haichi2 - _ziko2 * 10;
            }
            if ((_master_script._time3_1 > 0.1f && _master_script._time3_2 > 0.1f)
                && (_master_script._time3_1 + _master_script._time3_2 < _time1 + _time2))
            {
                _time1 = _master_script._time3_1;
                _time2 = _master_script._time3_2;
                _haichi_pizza1 = _master_script._hyoka_haichi1 - _ziko3 * 10;
                _haichi_pizza2 = _master_script._hyoka_haichi2 - _ziko3 * 10;
            }

            //Time for this pizza
            if (_number == 1)
                _time = _time1;
            else
                _time = _time2;
        }

        //Display of pizza time
        if (_number == 1)
        {
            // f1 prints one decimal place, so 21.26 shows as 21.3s. The speed bounds in _comment
            // compare the unrounded _time instead.
            _txt_time.text = _time1.ToString("f1") + "s";
            _hyoka_pizza = _master_script._hyoka_pizza1;
            // _hyoka_pizza and _haichi_pizza are the per-slot values that _comment reads, so they
            // must be set before the call at the end of OnEnable.
            _haichi_pizza = _haichi_pizza1;
        }
        if (_number == 2)
        {
            // For pizza 2 the displayed time is _time2, which only the two-destination branch
            // above computes.
            _txt_time.text = _time2.ToString("f1") + "s";
            _hyoka_pizza = _master_script._hyoka_pizza2;
            _haichi_pizza = _haichi_pizza2;
        }

        //Evaluation display of pizza
        _txt_hyoka_pizza.text = _hyoka_pizza.ToString("f1") + "p";

        //---------------------------------------
        //Message decision
        _comment();
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    ////Comment decision
    void _comment()
    {
        //Initialization
        _comment_azi = 0;
        // Both codes are reset, so a _gourmet outside 1 to 3 leaves the taste code at 0. Code 0
        // matches no review block, and the comment text stays empty as OnEnable set it. The taste
        // code is then decided in stages, each able to overwrite the one before: taste tier, then
        // the cooling penalty from _haichi_pizza, then pineapple.
        _comment_time = 0;

        //---------------------------------------
        //Comment determination

        //================================
        //Evaluation
        //Normal customers
        if (_gourmet == 1)
        {
            //Normal
            if (_hyoka_pizza >= 60.0f)
            {
                // Normal customers have only two tiers. Example: 59.9 gives 1 and 60.0 gives 2.
                _comment_azi = 2;
            }
            else
            {
                //Bad
                _comment_azi = 1;
            }
        }
        //Gourmet customers
        if (_gourmet == 2)
        {
            //Most delicious
            if (_hyoka_pizza >= 80.0f)
            {
                // Gourmets add tier 3 from 80. Example: 79.9 is still 2.
                _comment_azi = 3;
            }
            //Normal
            else if (_hyoka_pizza >= 60.0f)
            {
                _comment_azi = 2;
            }
            else
            {
                //Bad
                _comment_azi = 1;
            }
        }
        //gluttonous customers
        if (_gourmet == 3)
        {
            //taste remembers it
            if (_hyoka_pizza >= 115.0f)
            {
                // Gluttons use five tiers: 115 or more is 5, 105 or more is 4, 80 or more is 3, 60
                // or more is 2, otherwise 1. Example: 110 gives 4. Codes 4 and 5 are reachable
                // only by gluttons.
                _comment_azi = 5;
            }
            //Most delicious
            else if (_hyoka_pizza >= 105.0f)
            {
                _comment_azi = 4;
            }
            //Most delicious
            else if (_hyoka_pizza >= 80.0f)
            {
                _comment_azi = 3;
            }
            //Normal
            else if (_hyoka_pizza >= 60.0f)
            {
                _comment_azi = 2;
            }
            else
            {
                //Bad
                _comment_azi = 1;
            }
        }

        //---------------------------------------
        //Delivery time

        //Delivery time evaluation
        if (_haichi_pizza < -12)
        {
            //Delivery Time:Pizza has completely cooled
            //taste bad
            _comment_azi = -2;
        }
        else if (_haichi_pizza < -7 && _comment_azi != 1)
        {
            //Delivery time:Pizza has cooled down a lot
            //Subtract negative word once
            _comment_azi = -1;
        }

        //================================
        //For a pizza with pineapple
        if (_pineapple > 0)
        {
            // Any pineapple overrides both the taste tier and the cooling penalty. Believers get
            // code 10 and non-believers -10, and both codes later skip the delivery-time sentence.
            if (_pineapple_shinja == 1)
            {
                //If it becomes a believer, taste comments will not be affected
                _comment_azi = 10;

                //Forcibly set the evaluation value to 200
                _hyoka_pizza = 200.0f;
                // The rating text is rewritten here because OnEnable already displayed the earlier
                // rating.
                _txt_hyoka_pizza.text = _hyoka_pizza.ToString("f1") + "p";

                //Customer 2
                if (_customer == 2)
                {
                    // The conversion is recorded in the master per customer. Only the four
                    // believer customers 2, 6, 7 and 9 have such a flag, matching the table in
                    // OnEnable.
                    _master_script._pineapple_shinja2 = 1;
                }

                //Customer 6
                if (_customer == 6)
                {
                    _master_script._pineapple_shinja6 = 1;
                }

                //Customer 7
                if (_customer == 7)
                {
                    _master_script._pineapple_shinja7 = 1;
                }

                //Customer 9
                if (_customer == 9)
                {
                    _master_script._pineapple_shinja9 = 1;
                }
            }
            else
            {
                //Customers not easily converted to believers
                _comment_azi = -10;
            }
        }

        //================================
        //Customer-inspired delivery time determination

        //customer1 Click 1.5
        if (_customer == 1)
        {
            // Each customer has three speed bounds: under the first is code 4, under the second 3,
            // under the third 2, otherwise 1. Example for customer 1: 21.3 s is not under 20.5 but
            // is under 22.0, so code 3. A time left at 600 because no route was recorded always
            // gives code 1.
            if (_time < 20.5f)
            {
                _comment_time = 4; //A little quicker
            }
            else if (_time < 22.0f)
            {
                _comment_time = 3; //Normal
            }
            else if (_time < 24.0f)
            {
                _comment_time = 2; //Slow
            }
            else
            {
                _comment_time = 1; //very slow
            }
        }

        //customer2 Normal 3.5
        if (_customer == 2)
        {
            if (_time < 29.0f)
            {
                _comment_time = 4; //A little quicker
            }
            else if (_time < 31.5f)
            {
                _comment_time = 3; //Normal
            }
            else if (_time < 34.0f)
            {
                _comment_time = 2; //Slow
            }
            else
            {
                _comment_time = 1; //very slow
            }
        }

        //customer3 Normal 3
        if (_customer == 3)
        {
            // Customer 3 has a wide slow band: anything from 24 s up to just under 30 s is code 2,
            // which neither adds nor costs a star.
            if (_time < 22.0f)
            {
                _comment_time = 4; //A little quicker
            }
            else if (_time < 24.0f)
            {
                _comment_time = 3; //Normal
            }
            else if (_time < 30.0f)
            {
                _comment_time = 2; //Slow
            }
            else
            {
                _comment_time = 1; //very slow
            }
        }

        //customer4 quick 1
        if (_customer == 4)
        {
            if (_time < 18.5f)
            {
                _comment_time = 4; //A little quicker
            }
            else if (_time < 20.0f)
            {
                _comment_time = 3; //Normal
            }
            else if (_time < 22.0f)
            {
                _comment_time = 2; //Slow
            }
            else
            {
                _comment_time = 1; //very slow
            }
        }

        //customer5 Bad 2(pizza1 1,pizza2 0.5)
        if (_customer == 5)
        {
            if (_time < 19.0f)
            {
                _comment_time = 4; //A little quicker
            }
            else if (_time < 21.0f)
            {
                _comment_time = 3; //Normal
            }
            else if (_time < 23.0f)
            {
                _comment_time = 2; //Slow
            }
            else
            {
                _comment_time = 1; //very slow
            }
        }

        //customer6 a little quick 2.5
        if (_customer == 6)
        {
            if (_time < 20.5f)
            {
                _comment_time = 4; //A little quicker
            }
            else if (_time < 22.0f)
            {
                _comment_time = 3; //Normal
            }
            else if (_time < 26.0f)
            {
                _comment_time = 2; //Slow
            }
            else
            {
                _comment_time = 1; //very slow
            }
        }

        //customer7 Most quick 1 Noncolor
        if (_customer == 7)
        {
            // Customers 7, 8 and 9 share the tightest fast bound of 16 s. Example: 16.0 s is
            // already code 3, not 4.
            if (_time < 16.0f)
            {
                _comment_time = 4; //A little quicker
            }
            else if (_time < 17.5f)
            {
                _comment_time = 3; //Normal
            }
            else if (_time < 19.0f)
            {
                _comment_time = 2; //Slow
            }
            else
            {
                _comment_time = 1; //very slow
            }
        }

        //customer8 Most quick 1.5 Noncolor
        if (_customer == 8)
        {
            if (_time < 16.0f)
            {
                _comment_time = 4; //A little quicker
            }
            else if (_time < 18.0f)
            {
                _comment_time = 3; //Normal
            }
            else if (_time < 19.0f)
            {
                _comment_time = 2; //Slow
            }
            else
            {
                _comment_time = 1; //very slow
            }
        }

        //customer9 quick 1 Color
        if (_customer == 9)
        {
            if (_time < 16.0f)
            {
                _comment_time = 4; //A little quicker
            }
            else if (_time < 17.5f)
            {
                _comment_time = 3; //Normal
            }
            else if (_time < 35.5f)
            {
                _comment_time = 2; //Slow
            }
            else
            {
                _comment_time = 1; //very slow
            }
        }

        //customer10 Noncolor Normal 3
        if (_customer == 10)
        {
            if (_time < 20.5f)
            {
                _comment_time = 4; //A little quicker
            }
            else if (_time < 24.0f)
            {
                _comment_time = 3; //Normal
            }
            else if (_time < 28.5f)
            {
                _comment_time = 2; //Slow
            }
            else
            {
                _comment_time = 1; //very slow
            }
        }

        //customer11 Slow 2.5
        if (_customer == 11)
        {
            // Customer 11 tolerates up to just under 35 s before dropping to code 1 and losing a
            // star.
            if (_time < 24.0f)
            {
                _comment_time = 4; //A little quicker
            }
            else if (_time < 27.0f)
            {
                _comment_time = 3; //Normal
            }
            else if (_time < 35.0f)
            {
                _comment_time = 2; //Slow
            }
            else
            {
                _comment_time = 1; //very slow
            }
        }

        //customer12 Noncolor, little slow 3
        if (_customer == 12)
        {
            // Customer 12 has the widest fast bound, 27.5 s, so a delivery that is slow for most
            // other customers still earns code 4 here.
            if (_time < 27.5f)
            {
                _comment_time = 4; //A little quicker
            }
            else if (_time < 29.0f)
            {
                _comment_time = 3; //Normal
            }
            else if (_time < 35.0f)
            {
                _comment_time = 2; //Slow
            }
            else
            {
                _comment_time = 1; //very slow
            }
        }

        //---------------------------------------
        //Review comment text setting
        //Pineapple for a customer who hates it
        if (_comment_azi == -10)
        {
            // Each taste code sets a base star value and a sentence chosen by _gourmet and
            // language. Only one of these blocks runs, because the code holds a single value. A
            // pineapple-hater starts at -10, so even the +2 speed bonus leaves the stars negative,
            // and the clamp further down ends them at 0.
            this._star = -10;
            // Only the exact codes jp and en select those texts; any other value of _gengo uses
            // the Chinese texts.
            if (_master_script._gengo == "jp")
            {
                //Japanese
                if (_gourmet == 1) //_gourmet 1Normal 2Gourmet 3glutton
                    _txt_comment.text = "うっわ！パイナップルだ！";
                if (_gourmet == 2)
                    _txt_comment.text = "なんでパイナップルなんて入ってるの！？ 警察に通報しなきゃ！";
                if (_gourmet == 3)
                    _txt_comment.text = "狂ったパイナップル教信者め！生きてこの町を出られると思うなよ！";
            }
            else if (_master_script._gengo == "en")
            {
                //English
                if (_gourmet == 1) //_gourmet 1Normal 2Gourmet 3glutton
                    _txt_comment.text = "What the heck! Pineapple!";
                if (_gourmet == 2)
                    _txt_comment.text = "Why is there pineapple on this!? I need to call the police!";
                if (_gourmet == 3)
                    _txt_comment.text = "You crazy pineapple cultist! Don't think you can leave this town alive!";
            }
            else
            {
                //Chinese
                if (_gourmet == 1) //_gourmet 1Normal 2Gourmet 3glutton
                    _txt_comment.text = "什么鬼! 菠萝!";
                if (_gourmet == 2)
                    _txt_comment.text = "为什么这上面有菠萝!? 我要报警!";
                if (_gourmet == 3)
                    _txt_comment.text = "你这个疯狂的菠萝狂热分子! 别想活着离开这个镇!";
            }
        }

        //Believers in pineapple
        if (_comment_azi == 10)
        {
            // Believers get base stars 2, 3 or 5 by group, the same as each group's reward
            // threshold. With delivery code 2 or better they reach the fixed reward below, but a
            // code-1 delivery drops them one short.
            if (_master_script._gengo == "jp")
            {
                //Japanese
                if (_gourmet == 1)
                { 
                    this._star = 2;
                    _txt_comment.text = "Magnus Deus Ananas Pizzae! Magnus Deus Ananas Pizzae! Benedic nos! (パイナップルピザ神よ！我らに祝福を！)";
                }
                if (_gourmet == 2)
                {
                    this._star = 3;
                    _txt_comment.text = "Magnus Deus Ananas Pizzae! Magnus Deus Ananas Pizzae! Benedic nos! (パイナップルピザ神よ！我らに祝福を！)";
                }
                if (_gourmet == 3)
                {
                    this._star = 5;
                    _txt_comment.text = "Magnus Deus Ananas Pizzae! Magnus Deus Ananas Pizzae! Benedic nos! (パイナップルピザ神よ！我らに祝福を！)";
                }
            }
            else if (_master_script._gengo == "en")
            {
                //English
                if (_gourmet == 1)
                {
                    this._star = 2;
                    _txt_comment.text = "Magnus Deus Ananas Pizzae! Magnus Deus Ananas Pizzae! Benedic nos! (Great God of Pineapple Pizza! Bless us!)";
                }
                if (_gourmet == 2)
                {
                    this._star = 3;
                    _txt_comment.text = "Magnus Deus Ananas Pizzae! Magnus Deus Ananas Pizzae! Benedic nos! (Great God of Pineapple Pizza! Bless us!)";
                }
                if (_gourmet == 3)
                {
                    this._star = 5;
                    _txt_comment.text = "Magnus Deus Ananas Pizzae! Magnus Deus Ananas Pizzae! Benedic nos! (Great God of Pineapple Pizza! Bless us!)";
                }
            }
            else
            {
                //Chinese
                if (_gourmet == 1)
                {
                    this._star = 2;
                    _txt_comment.text = "Magnus Deus Ananas Pizzae! Magnus Deus Ananas Pizzae! Benedic nos! (菠萝披萨大神! 保佑我们吧!)";
                }
                if (_gourmet == 2)
                {
                    this._star = 3;
                    _txt_comment.text = "Magnus Deus Ananas Pizzae! Magnus Deus Ananas Pizzae! Benedic nos! (菠萝披萨大神! 保佑我们吧!)";
                }
                if (_gourmet == 3)
                {
                    this._star = 5;
                    _txt_comment.text = "Magnus Deus Ananas Pizzae! Magnus Deus Ananas Pizzae! Benedic nos! (菠萝披萨大神! 保佑我们吧!)";
                }
            }
        }

        //The taste is very bad pizza
        if (_comment_azi == -2)
        {
            // Cooling below -12 costs a star even when the pizza itself was rated highly, because
            // code -2 replaced the taste tier earlier.
            this._star = -1;
            if (_master_script._gengo == "jp")
            {
                //Japanese
                if (_gourmet == 1) //_gourmet 1Normal 2Gourmet 3glutton
                    _txt_comment.text = "途中で事故にあったようなピザだった。";
                if (_gourmet == 2)
                    _txt_comment.text = "箱の中身がめちゃくちゃだった。事故でも起こしたの？";
                if (_gourmet == 3)
                    _txt_comment.text = "配達員が事故を起こしたようなピザだった。";
            }
            else if (_master_script._gengo == "en")
            {
                //English
                if (_gourmet == 1)
                    _txt_comment.text = "It was like a pizza that got into an accident.";
                if (_gourmet == 2)
                    _txt_comment.text = "The contents in the box were a mess. Did you get into an accident or something?";
                if (_gourmet == 3)
                    _txt_comment.text = "The pizza looked like the delivery person had been in an accident.";
            }
            else
            {
                //Chinese
                if (_gourmet == 1)
                    _txt_comment.text = "这简直像是一场事故中的披萨";
                if (_gourmet == 2)
                    _txt_comment.text = "盒子里的东西一团糟. 你是不是出了什么事故?";
                if (_gourmet == 3)
                    _txt_comment.text = "披萨看起来就像送餐员出了事故一样";
            }
        }

        //Taste is a rough pizza
        if (_comment_azi == -1)
        {
            // Code -1 starts at zero stars. It replaces only taste codes other than 1 and is
            // checked after -2, so the stronger penalty wins.
            this._star = 0;
            if (_master_script._gengo == "jp")
            {
                //Japanese
                if (_gourmet == 1) //_gourmet 1Normal 2Gourmet 3glutton
                    _txt_comment.text = "雑なピザが届いた。";
                if (_gourmet == 2)
                    _txt_comment.text = "トッピングが雑だった。";
                if (_gourmet == 3)
                    _txt_comment.text = "トッピングが雑な担当に当たってしまった。";
            }
            else if (_master_script._gengo == "en")
            {
                //English
                if (_gourmet == 1)
                    _txt_comment.text = "A sloppy pizza was delivered.";
                if (_gourmet == 2)
                    _txt_comment.text = "The toppings were all messed up.";
                if (_gourmet == 3)
                    _txt_comment.text = "It seems like I got the pizza from the person who wasn’t careful with the toppings.";
            }
            else
            {
                //Chinese
                if (_gourmet == 1)
                    _txt_comment.text = "一份乱七八糟的披萨被送来了";
                if (_gourmet == 2)
                    _txt_comment.text = "所有的配料都搞得一团糟";
                if (_gourmet == 3)
                    _txt_comment.text = "感觉我拿到的披萨是从一个不小心弄乱了配料的人那儿来的";
            }
        }

        //Taste is strange pizza
        if (_comment_azi == 1)
        {
            // Code 1, the lowest taste tier, also starts at -1 star, the same as a pizza ruined by
            // cooling.
            this._star = -1;
            if (_master_script._gengo == "jp")
            {
                //Japanese
                if (_gourmet == 1) //_gourmet 1Normal 2Gourmet 3glutton
                    _txt_comment.text = "なんか違うピザだった。";
                if (_gourmet == 2)
                    _txt_comment.text = "写真と違うピザが届いた。";
                if (_gourmet == 3)
                    _txt_comment.text = "めちゃくちゃなピザが届いた！たまたま無能なバイトに当たっただけだと信じたい・・・。";
            }
            else if (_master_script._gengo == "en")
            {
                //English
                if (_gourmet == 1)
                    _txt_comment.text = "It was a completely different pizza.";
                if (_gourmet == 2)
                    _txt_comment.text = "The pizza that came was different from the picture.";
                if (_gourmet == 3)
                    _txt_comment.text = "The pizza was a complete disaster! I really hope it was just a careless part-timer this time...";
            }
            else
            {
                //Chinese
                if (_gourmet == 1)
                    _txt_comment.text = "这是一份完全不同的披萨.";
                if (_gourmet == 2)
                    _txt_comment.text = "送来的披萨和图片不一样.";
                if (_gourmet == 3)
                    _txt_comment.text = "这披萨简直是一场灾难! 我真的希望这次只是个粗心的临时工......";
            }
        }

        //Taste is delicious pizza
        if (_comment_azi == 2)
        {
            // Code 2 gives 2 stars, which already equals the normal customers' reward threshold.
            this._star = 2;
            if (_master_script._gengo == "jp")
            {
                //Japanese
                if (_gourmet == 1) //_gourmet 1Normal 2Gourmet 3glutton
                    _txt_comment.text = "おいしかった。";
                if (_gourmet == 2)
                    _txt_comment.text = "味はまあ、こんなとこかな。";
                if (_gourmet == 3)
                    _txt_comment.text = "冷凍食品でも出してるのか？この店は。";
            }
            else if (_master_script._gengo == "en")
            {
                //English
                if (_gourmet == 1)
                    _txt_comment.text = "It was tasty.";
                if (_gourmet == 2)
                    _txt_comment.text = "The taste was, well, just okay I guess.";
                if (_gourmet == 3)
                    _txt_comment.text = "Are they serving frozen food or something at this place?";
            }
            else
            {
                //Chinese
                if (_gourmet == 1)
                    _txt_comment.text = "味道很好.";
                if (_gourmet == 2)
                    _txt_comment.text = "味道嘛, 嗯, 就还行吧.";
                if (_gourmet == 3)
                    _txt_comment.text = "这家店是提供冷冻食品吗?";
            }
        }

        //Taste is more delicious pizza
        if (_comment_azi == 3)
        {
            // Code 3 has text only for gourmets and gluttons, because normal customers never
            // receive it.
            this._star = 3;
            if (_master_script._gengo == "jp")
            {
                //Japanese
                if (_gourmet == 2) //_gourmet 1Normal 2Gourmet 3glutton
                    _txt_comment.text = "美味しかった。";
                if (_gourmet == 3)
                    _txt_comment.text = "味はまあ、こんなもんだろうね。";
            }
            else if (_master_script._gengo == "en")
            {
                //English
                if (_gourmet == 2)
                    _txt_comment.text = "It was delicious.";
                if (_gourmet == 3)
                    _txt_comment.text = "The taste was, well, about what you'd expect.";
            }
            else
            {
                //Chinese
                if (_gourmet == 2)
                    _txt_comment.text = "味道很好.";
                if (_gourmet == 3)
                    _txt_comment.text = "味道嘛, 嗯, 大概就是你期待的那样.";
            }
        }

        //Taste is most delicious pizza
        if (_comment_azi == 4)
        {
            // Codes 4 and 5 only ever come from gluttons, so only the glutton line is filled.
            this._star = 4;
            if (_master_script._gengo == "jp")
            {
                //Japanese
                if (_gourmet == 3) //_gourmet 1Normal 2Gourmet 3glutton
                    _txt_comment.text = "素晴らしいピザだ！この店はもっと流行るべきだ！";
            }
            else if (_master_script._gengo == "en")
            {
                //English
                if (_gourmet == 3)
                    _txt_comment.text = "This pizza is amazing! This place deserves to be more popular!";
            }
            else
            {
                //Chinese
                if (_gourmet == 3)
                    _txt_comment.text = "这披萨太棒了! 这家店应该更受欢迎!";
            }
        }

        //Taste is most delicious pizza,MemoryIt is impossible to forget
        if (_comment_azi == 5)
        {
            this._star = 5;
            if (_master_script._gengo == "jp")
            {
                //Japanese
                if (_gourmet == 3) //_gourmet 1Normal 2Gourmet 3glutton
                    _txt_comment.text = "な、なんだ・・・！？それぞれの具材の味が口の中で豊かに広がるが、お互いにぶつかり合っていない！まるで、ドゥの上で奏でられる交響曲<シンフォニー>のようだ・・・！";
            }
            else if (_master_script._gengo == "en")
            {
                //English
                if (_gourmet == 3)
                    _txt_comment.text = "W-what is this...? Each ingredient’s flavor expands richly in my mouth, yet they don’t clash with one another! It’s like a symphony performed atop the dough!";
            }
            else
            {
                //Chinese
                if (_gourmet == 3)
                    _txt_comment.text = "这…这是怎么回事...? 每种配料的味道在我嘴里丰富地展开, 却又互不冲突! 就像在面团上演奏的一场交响乐!";
            }
        }

        //Slow delivery time
        if (_comment_time == 1)
        {
            // Time codes 1 to 4 change stars by -1, 0, +1 and +2 and pick a linking phrase type.
            // The type depends on whether the taste code is at or below the group's limit (1
            // normal, 2 gourmet, 3 glutton). Negative codes -1 and -2 always count as at or below.
            this._star -= 1; //-1
            if (_gourmet == 1) //_gourmet 1Normal 2Gourmet 3glutton
            {
                // Example: a gourmet with taste code 2 and a late delivery gets type 1; with taste
                // code 3 it gets type 2.
                if (_comment_azi <= 1)
                    _type_comment_time = 1;
                else
                    _type_comment_time = 2;
            }
            if (_gourmet == 2)
            {
                if (_comment_azi <= 2)
                    _type_comment_time = 1;
                else
                    _type_comment_time = 2;
            }
            if (_gourmet == 3)
            {
                if (_comment_azi <= 3)
                    _type_comment_time = 1;
                else
                    _type_comment_time = 2;
            }
        }

        //Delivery to normal delivery time
        if (_comment_time == 2)
        {
            this._star = this._star;
            // Code 2 maps to phrase type 3 with no star change.
            _type_comment_time = 3;
        }

        //Delivery time is quick delivery
        if (_comment_time == 3)
        {
            this._star += 1; //+1
            if (_gourmet == 1) //_gourmet 1Normal 2Gourmet 3glutton
            {
                // Example: a glutton with taste code 4 and code 3 delivery gets +1 star and phrase
                // type 5; with taste code 3 it gets type 4.
                if (_comment_azi <= 1)
                    _type_comment_time = 4;
                else
                    _type_comment_time = 5;
            }
            if (_gourmet == 2)
            {
                if (_comment_azi <= 2)
                    _type_comment_time = 4;
                else
                    _type_comment_time = 5;
            }
            if (_gourmet == 3)
            {
                if (_comment_azi <= 3)
                    _type_comment_time = 4;
                else
                    _type_comment_time = 5;
            }
        }

        //Delivery time is very fast delivery
        if (_comment_time == 4)
        {
            // Example: a normal customer with taste code 2 (2 stars) and a code 4 delivery reaches
            // 4 stars and phrase type 7, before the reward step below.
            this._star += 2; //+2
            if (_gourmet == 1) //_gourmet 1Normal 2Gourmet 3glutton
            {
                if (_comment_azi <= 1)
                    _type_comment_time = 6;
                else
                    _type_comment_time = 7;
            }
            if (_gourmet == 2)
            {
                if (_comment_azi <= 2)
                    _type_comment_time = 6;
                else
                    _type_comment_time = 7;
            }
            if (_gourmet == 3)
            {
                if (_comment_azi <= 3)
                    _type_comment_time = 6;
                else
                    _type_comment_time = 7;
            }
        }

        //// Set review text for delivery time evaluation

        //-------------------------------
        ////Japanese
        if (_master_script._gengo == "jp")
        {
            //If it is not a believer of pineapple
            if (_comment_azi != -10 && _comment_azi != 10)
            {
                //Add a word about delivery time
                if (_type_comment_time == 1)
                {
                    // The Japanese phrase is appended to the taste sentence with no leading space,
                    // and it is skipped entirely for the two pineapple codes.
                    _txt_comment.text += "しかも、来るのが遅かった。";
                }
                else if (_type_comment_time == 2)
                {
                    _txt_comment.text += "ただ、来るのは遅かった。";
                }
                else if (_type_comment_time == 3)
                {
                    _txt_comment.text += "配達時間は普通だった。";
                }
                else if (_type_comment_time == 4)
                {
                    _txt_comment.text += "ただ、来るのは速かった。";
                }
                else if (_type_comment_time == 5)
                {
                    _txt_comment.text += "さらに、配達も速かった。";
                }
                else if (_type_comment_time == 6)
                {
                    _txt_comment.text += "ただ、来るのは恐ろしく速かった。";
                }
                else if (_type_comment_time == 7)
                {
                    _txt_comment.text += "しかも、恐ろしく速く来た。";
                }
            }
        } //End Japanese

        //-------------------------------
        //English
        else if (_master_script._gengo == "en")
        {
            //If it is not a believer of pineapple
            if (_comment_azi != -10 && _comment_azi != 10)
            {
                //Add a word about delivery time
                if (_type_comment_time == 1)
                {
                    // The English phrases start with a space, because they are appended directly
                    // after the taste sentence.
                    _txt_comment.text += " And on top of that, it arrived late.";
                }
                else if (_type_comment_time == 2)
                {
                    _txt_comment.text += " However, it arrived late.";
                }
                else if (_type_comment_time == 3)
                {
                    _txt_comment.text += " The delivery time was normal.";
                }
                else if (_type_comment_time == 4)
                {
                    _txt_comment.text += " However, it arrived quickly.";
                }
                else if (_type_comment_time == 5)
                {
                    _txt_comment.text += " Additionally, the delivery was fast.";
                }
                else if (_type_comment_time == 6)
                {
                    _txt_comment.text += " However, it arrived incredibly fast.";
                }
                else if (_type_comment_time == 7)
                {
                    _txt_comment.text += " And on top of that, it came frighteningly fast.";
                }
            } //End if
        } //End english

        //-------------------------------
        //Chinese
        else
        {
            //If it is not a believer of pineapple
            if (_comment_azi != -10 && _comment_azi != 10)
            {
                //Add a word about delivery time
                if (_type_comment_time == 1)
                {
                    _txt_comment.text += " 而且, 它还晚到了";
                }
                else if (_type_comment_time == 2)
                {
                    _txt_comment.text += " 然而, 它晚到了";
                }
                else if (_type_comment_time == 3)
                {
                    _txt_comment.text += " 送达时间是正常的";
                }
                else if (_type_comment_time == 4)
                {
                    _txt_comment.text += " 然而, 它很快就送到了";
                }
                else if (_type_comment_time == 5)
                {
                    _txt_comment.text += " 此外, 送货速度很快";
                }
                else if (_type_comment_time == 6)
                {
                    _txt_comment.text += " 然而, 它送达得非常快";
                }
                else if (_type_comment_time == 7)
                {
                    _txt_comment.text += " 而且, 它送达得惊人地快";
                }
            }
        } //End chinese
        //-------------------------------

        //------------------------------------------------

        //Processing if the number of stars is less than 0
        if (this._star < 0)
        {
            // The clamp keeps a single pizza from lowering the day or total counters.
            this._star = 0;
        }

        ////Processing according to customer type
        //Normal 3 or 4
        if (_gourmet == 1)
        {
            // Reaching a group's threshold (2, 3 or 5 stars) replaces the value with a fixed
            // reward: the lower one when _master_script._nannido is 1, otherwise the higher. Below
            // the threshold the raw value is kept. Example: a normal customer with 4 stars becomes
            // 3 or 4; with 1 star it stays 1.
            if (this._star >= 2)
            {
                if (_master_script._nannido == 1)
                {
                    this._star = 3;
                }
                else
                {
                    this._star = 4;
                }
            }
        }
        //Gourmet 5 or 6
        if (_gourmet == 2)
        {
            // Gourmet example: 3 base stars plus 1 for a code 3 delivery gives 4, which becomes 5
            // or 6. Code 2 taste with a code 2 delivery stays at 2.
            if (this._star >= 3) 
            {
                if (_master_script._nannido == 1)
                {
                    this._star = 5;
                }
                else
                {
                    this._star = 6;
                }
            }
        }
        //Glutton 8 or 10
        if (_gourmet == 3)
        {
            // Glutton example: a believer with base 5 and a code 1 delivery has 4 and keeps 4;
            // with code 2 or faster the stars become 8 or 10.
            if (this._star >= 5) 
            {
                if (_master_script._nannido == 1)
                {
                    this._star = 8;
                }
                else
                {
                    this._star = 10;
                }
            }
        }

        //If you have only one pizza, set the star to 0.
        if (_number == 2 && _master_script._order_pizza2 == 0)
        {
            // When _master_script._order_pizza2 is 0, the pizza-2 instance adds nothing, even
            // though it ran the full evaluation above.
            this._star = 0;
        }

        ////Add the number of stars
        ////Day
        if (_master_script._day == 1)
        {
            // Days 1 to 5 each have their own counter, and any other day value only reaches the
            // total. Because this runs from OnEnable, every activation of the object adds its
            // stars again.
            _master_script._star_day1 += this._star; //Add stars to this day
        }
        if (_master_script._day == 2)
        {
            _master_script._star_day2 += this._star; //Add stars to this day
        }
        if (_master_script._day == 3)
        {
            _master_script._star_day3 += this._star; //Add stars to this day
        }
        if (_master_script._day == 4)
        {
            _master_script._star_day4 += this._star; //Add stars to this day
        }
        if (_master_script._day == 5)
        {
            _master_script._star_day5 += this._star; //Add stars to this day
        }

        //total
        _master_script._star_total += this._star; //Add to total stars

    } //END void
}
