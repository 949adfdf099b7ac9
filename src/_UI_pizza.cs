/*
 * Runs one pizza-making round as a frame-driven state machine. Update counts _time down at 60
 * units per second, and each time it reaches zero it moves _state to the next step: camera intro,
 * order message, 3-2-1 countdown, timed recipe view, budget message, dough, sauce and ingredient
 * menus, then the oven animation. Button presses become single-fire calls to _action, _cancel or
 * _koukyu, which act on the menu code in _sousa and write choices into the fields of the pizza
 * selected by _phase (1 or 2). _finish settles money against the budget from _start_msg3, and
 * _hyoka with _keisan scores both pizzas against the order held in _master_script. Message text
 * goes into _msg_script slots in one of three languages picked by _master_script._gengo.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System.Runtime.CompilerServices;

/// <summary>
/// Scene objects, scripts and sounds are public fields set in the inspector. Fields ending in 1
/// belong to the first pizza and fields ending in 2 to the second, and _phase chooses which pair a
/// handler writes.
/// </summary>
public class _UI_pizza : MonoBehaviour
{
    //マスター
    public _master _master_script;
    /// <summary>
    /// Used only to turn an order number into a display name: _start_msg1 writes _pizza, calls
    /// _get_pizza_name and reads back _name_pizza.
    /// </summary>
    public _UI_action _UI_script;

    //各オブジェクト
    public _dough _dough_script1;
    public _dough _dough_script2;
    public _sauce _sauce_script1;
    public _sauce _sauce_script2;
    public _hand_guzai _guzai_script1;
    public _hand_guzai _guzai_script2;
    public _black _black_script;
    public _money _money_script;
    public _koukyuu_kirikae _text_koukyuu_script;
    /// <summary>
    /// Message panel that each _start_msg method switches on before filling _msg_script; the state
    /// 20 step moves _tr_msg to y 300 for the baked message, while the state 1 step puts it at y 0
    /// for the order message.
    /// </summary>
    public GameObject _obj_msg1;
    public Transform _tr_msg;
    public _message _msg_script;
    public GameObject _obj_countdown;
    public GameObject _obj_kadai;
    public GameObject _obj_skip;
    public GameObject _obj_timer;
    public GameObject _obj_menu_dough;
    public GameObject _obj_menu_sauce;
    public GameObject _obj_menu_guzai;
    public GameObject _obj_name;
    public GameObject _obj_menu_cheese;
    public GameObject _obj_menu_meat;
    public GameObject _obj_menu_seafood;
    public GameObject _obj_menu_vegetable;
    public GameObject _obj_sousa;
    public GameObject _obj_camera1;
    public GameObject _obj_camera2;
    public GameObject _obj_camera3;
    public GameObject _obj_keikoku_bake;
    public GameObject _obj_keikoku_sauce;
    public GameObject _obj_money;
    public GameObject _obj_pizza_set1;
    public GameObject _obj_pizza_set2;

    //制御系
    public int _state = 0;
    /// <summary>
    /// 1 while the bake confirmation window is open. A confirm press then calls _finish, and a
    /// cancel press closes the window and shows the ingredient menu again.
    /// </summary>
    int _state_keikoku_bake = 0;
    /// <summary>
    /// 1 while the sauce confirmation window is open. This window opens instead of the bake window
    /// when the current pizza's dough type is 3, and confirming it reopens the sauce menu.
    /// </summary>
    int _state_keikoku_sauce = 0;
    /// <summary>
    /// Ingredient menu depth: 0 is the top ingredient menu, 1 is a category submenu, and 2 means an
    /// ingredient is being placed. At 2, _action ignores every menu code, and _cancel steps back to
    /// 1.
    /// </summary>
    public int _state_guzai = 0;
    public Transform _tr_camera;
    /// <summary>
    /// Countdown shared by every step. Update subtracts deltaTime*60, so 60 units last about one
    /// second. Each transition that sets _time makes the next step wait that long.
    /// </summary>
    public float _time = 0;
    public RectTransform _tr_timer;
    public Transform _tr_timer_circle;
    public GameObject _obj_timer_circle_left;
    public GameObject _obj_timer_circle_right;
    /// <summary>
    /// Code of the menu item under confirmation: 1-3 dough, 4-12 sauce, 13-16 ingredient category,
    /// 17 back, 18-57 ingredient, 58 bake. _action zeroes it after handling, except for ingredient
    /// codes, which _koukyu and _start_guzai still read later.
    /// </summary>
    public int _sousa = 0;
    /// <summary>
    /// Press state for each of the three buttons: 0 released, 1 pressed this frame and not yet
    /// handled, 2 handled but still held. Only state 1 fires a handler, so a held button acts once
    /// until it is released.
    /// </summary>
    public int _pressed_submit = 0;
    public int _pressed_cancel = 0;
    public int _pressed_tokusyu = 0;
    public Transform _tr_parent;
    public Transform _tr_pizza1;
    public Transform _tr_pizza2;

    //タイマー
    public TextMeshProUGUI _text_timer;
    /// <summary>
    /// Length of the timed recipe view in _time units. The state 2 step replaces it with 800 for
    /// one pizza or 1700 for two before the timer starts.
    /// </summary>
    float _time_max = 300;

    //ピール操作
    public GameObject _obj_peel;
    public Animator _anim_grill_lock;
    public Animator _anim_grill_door;
    public Animator _anim_grill_peel;
    public Transform _tr_peel;
    public Transform _tr_dish;
    public Transform _tr_grill;
    public Transform _tr_guzai1;
    public Transform _tr_guzai2;
    /// <summary>
    /// Set to 1 when the peel starts to move in, so the insert sound in state 18 plays once only.
    /// </summary>
    int _state_insert_se = 0;
    
    //タイマースタート
    Vector3 _pos_camera1 = new Vector3(0, 0.95f, -3.4f);
    /// <summary>
    /// Intro camera path: pose 1 (_pos_camera1 with _rot_camera1) is where _syokika puts the
    /// camera, and pose 2 is where the state 1 move ends and the state 2 step places it.
    /// </summary>
    public Vector3 _pos_camera2 = new Vector3(0, 1.419f, 0.024f);
    Vector3 _rot_camera1 = new Vector3(0, 0, 0);
    Vector3 _rot_camera2 = new Vector3(70, 10, 0);

    //オーブンのオーブン排気エフェクト
    public ParticleSystem _pa_grill;

    //ピールの煙
    public ParticleSystem _pa_peel;

    //収支
    public int _yosan1;
    /// <summary>
    /// Per-pizza budgets filled by _start_msg3 from the order. _finish adds the current pizza's
    /// budget to the master's money, subtracts _shiyoukingaku, then zeroes _shiyoukingaku.
    /// </summary>
    public int _yosan2;
    public int _shiyoukingaku;

    //オーダー
    public string _name_pizza1;
    /// <summary>
    /// Display names fetched by _start_msg1. The second name is empty when only one pizza is
    /// ordered.
    /// </summary>
    public string _name_pizza2;
    /// <summary>
    /// Name of whichever pizza the current phase is on, chosen in _start_msg3 for the budget
    /// message.
    /// </summary>
    public string _name_pizza;
    int _number_pizza = 0;

    //GO
    public int _phase = 1;

    //サウンド
    public AudioSource _as;
    public AudioClip _se_confirm;
    public AudioClip _se_cash;
    public AudioClip _se_grill_bake;
    public AudioClip _se_grill_lock;
    public AudioClip _se_grill_door;
    public AudioClip _se_grill_vapor;
    public AudioClip _se_grill_peel_in;
    public AudioClip _se_grill_peel_sashikomi;
    public AudioClip _se_grill_finish;
    public AudioClip _se_timer_countdown;
    public AudioClip _se_koukyuu;
    public AudioClip _se_cancel;

    // サブメッセージ用
    string _message1 = "";
    /// <summary>
    /// Two text lines built by _start_msg3 before they are copied into the message's first slot
    /// pair.
    /// </summary>
    string _message2 = "";

    //評価用
    int _gourmet = 0;
    int _gourmet1 = 0;
    int _gourmet2 = 0;

    /// <summary>
    /// Dough and sauce types chosen for each pizza: dough 1-3 and sauce 1-9. _hyoka compares them
    /// with the order. A dough type of 3 also changes the menu path in Update and _action.
    /// </summary>
    public int _type_dough1;
    public int _type_dough2;
    public int _type_sauce1;
    public int _type_sauce2;
    /// <summary>
    /// Premium toggles, one per ingredient (23 in all). _koukyu flips one only while the master
    /// holds at least one of that ingredient, and _syokika_koukyuu clears all of them.
    /// </summary>
    public int _use_koukyuu_cheese1 = 0;
    public int _use_koukyuu_cheese2 = 0;
    public int _use_koukyuu_cheese3 = 0;
    public int _use_koukyuu_cheese4 = 0;
    public int _use_koukyuu_cheese5 = 0;
    public int _use_koukyuu_meat1 = 0;
    public int _use_koukyuu_meat2 = 0;
    public int _use_koukyuu_meat3 = 0;
    public int _use_koukyuu_meat4 = 0;
    public int _use_koukyuu_meat5 = 0;
    public int _use_koukyuu_meat6 = 0;
    public int _use_koukyuu_seafood1 = 0;
    public int _use_koukyuu_seafood2 = 0;
    public int _use_koukyuu_seafood3 = 0;
    public int _use_koukyuu_seafood4 = 0;
    public int _use_koukyuu_vegetable1 = 0;
    public int _use_koukyuu_vegetable2 = 0;
    public int _use_koukyuu_vegetable3 = 0;
    public int _use_koukyuu_vegetable4 = 0;
    public int _use_koukyuu_vegetable5 = 0;
    public int _use_koukyuu_vegetable6 = 0;
    public int _use_koukyuu_vegetable7 = 0;
    public int _use_koukyuu_vegetable8 = 0;

    /// <summary>
    /// Amount of each ingredient placed on pizza 1. _hyoka reads these for scoring, and nothing in
    /// this class assigns them.
    /// </summary>
    public int _guzai1_cheese1;
    public int _guzai1_cheese2;
    public int _guzai1_cheese3;
    public int _guzai1_cheese4;
    public int _guzai1_cheese5;
    public int _guzai1_meat1;
    public int _guzai1_meat2;
    public int _guzai1_meat3;
    public int _guzai1_meat4;
    public int _guzai1_meat5;
    public int _guzai1_meat6;
    public int _guzai1_seafood1;
    public int _guzai1_seafood2;
    public int _guzai1_seafood3;
    public int _guzai1_seafood4;
    public int _guzai1_vegetable1;
    public int _guzai1_vegetable2;
    public int _guzai1_vegetable3;
    public int _guzai1_vegetable4;
    public int _guzai1_vegetable5;
    public int _guzai1_vegetable6;
    public int _guzai1_vegetable7;
    public int _guzai1_vegetable8;

    /// <summary>
    /// Amount of each ingredient placed on pizza 2, read by _hyoka in the same way as the pizza 1
    /// set.
    /// </summary>
    public int _guzai2_cheese1;
    public int _guzai2_cheese2;
    public int _guzai2_cheese3;
    public int _guzai2_cheese4;
    public int _guzai2_cheese5;
    public int _guzai2_meat1;
    public int _guzai2_meat2;
    public int _guzai2_meat3;
    public int _guzai2_meat4;
    public int _guzai2_meat5;
    public int _guzai2_meat6;
    public int _guzai2_seafood1;
    public int _guzai2_seafood2;
    public int _guzai2_seafood3;
    public int _guzai2_seafood4;
    public int _guzai2_vegetable1;
    public int _guzai2_vegetable2;
    public int _guzai2_vegetable3;
    public int _guzai2_vegetable4;
    public int _guzai2_vegetable5;
    public int _guzai2_vegetable6;
    public int _guzai2_vegetable7;
    public int _guzai2_vegetable8;
    /// <summary>
    /// Placement count and overlap count for each pizza, zeroed by _syokika. _hyoka lowers the
    /// master's placement score when five times the overlaps exceeds the count.
    /// </summary>
    public int _haichi_kosuu1;
    public int _haichi_kaburi1;
    public int _haichi_kosuu2;
    public int _haichi_kaburi2;

    float _kosuu;
    int _kosuu_order;
    /// <summary>
    /// Amount of the pairing partner on the pizza. Any positive value lights a glow in _keisan,
    /// adds 1.5 points per unit and lets _hyoka set an unlock flag.
    /// </summary>
    public int _mariage;
    float _kasamashi;
    /// <summary>
    /// Glow objects for pizza 1 and pizza 2. _hyoka hides each one before scoring that pizza, and
    /// _keisan shows it when a pairing partner is present.
    /// </summary>
    public GameObject _obj_kagayaki1;
    public GameObject _obj_kagayaki2;
    public GameObject _obj_name_finish;
    public GameObject _obj_hyoki_mariage;

    void Start()
    {

    }

    /// <summary>
    /// Each activation restarts the round. Both pizza sets are switched on before _syokika resets
    /// transforms and animators, and set 2 is switched off again afterwards, so only the first
    /// pizza shows at the start.
    /// </summary>
    void OnEnable()
    {
        _obj_pizza_set1.SetActive(true);
        _obj_pizza_set2.SetActive(true);

        // _syokika leaves _state and _time at 0, so the first Update runs the state 0 step at
        // once.
        _syokika();

        _obj_peel.SetActive(false);
        _obj_pizza_set2.SetActive(false);
        _obj_timer_circle_left.SetActive(true);
        _obj_timer_circle_right.SetActive(true);
        _obj_name.SetActive(false);
        // Clearing the timer text is what lets the state 3 countdown show "3" on its first frame,
        // because that step tests for an empty string.
        _text_timer.text = "";
        _master_script._pi.SwitchCurrentActionMap("UI");
        _obj_name_finish.SetActive(true);
        _obj_hyoki_mariage.SetActive(true);
    }

    /// <summary>
    /// Each frame: tick _time, run at most one timeout transition from the else-if chain, run the
    /// per-state animation blocks, then turn button input into at most one handler call. _state
    /// steps are 0 wait, 1 camera move, 2 order message, 3 countdown, 4 recipe timer, 5 time-up
    /// message, 6 budget message, 7-11 menus, 12 pizza lift, 13-19 oven, 20-22 finish. The chain
    /// has no case for 7, 9, 11, 13 or 100, so those values hold until something else writes the
    /// public _state.
    /// </summary>
    void Update()
    {
        //カウントダウン
        if (_time > 0)
        {
            // Example: at 60 frames per second deltaTime is about 0.0167, so _time falls by about
            // 1 each frame, and a value of 120 lasts about two seconds.
            _time = _time - Time.deltaTime * 60;
        }

        // Steps that wait for a message also require _msg_script._state to be 3. Until then this
        // block is checked again every frame with _time at or below zero.
        if (_time <= 0)
        {
            if (_state == 0)
            {
                // State 0 lasts a single frame after a reset, then the 120-unit camera move
                // starts.
                _state = 1;
                _time = 120;
            }
            else if (_state == 1)
            {
                _state = 2;
                // The order message is placed at the panel origin, and the state 20 step raises it
                // to y 300 for the baked message.
                _tr_msg.localPosition = new Vector3(0f, 0f, 0f);
                _start_msg1();

                // Snaps the camera to pose 2. The interpolation block runs only while _state is 1,
                // so the last interpolated frame may stop just short of the end pose.
                _tr_camera.localPosition = _pos_camera2;
                _tr_camera.localEulerAngles = _rot_camera2;
            }
            else if (_state == 2 && _msg_script._state == 3)
            {
                // The message is closed here, after it reports 3, and before the next step starts.
                _msg_script._end();

                //タイマー
                if (_master_script._order_pizza2 == 0)
                {
                    // A single pizza gets 800 units (about 13 seconds) of recipe view, and two
                    // pizzas get 1700 units (about 28 seconds).
                    _time_max = 800f;
                }
                else
                {
                    _time_max = 1700f;
                }

                // An order number of 100 or more on either pizza skips the countdown and the timed
                // view and goes straight to the budget message in state 6.
                if (_master_script._order_pizza1 < 100 && _master_script._order_pizza2 < 100)
                {
                    _state = 3;
                    _obj_countdown.SetActive(true);
                    // Ninety units gives three 30-unit beats for the digits 3, 2 and 1 drawn by
                    // the state 3 block.
                    _time = 90;
                }
                else
                {
                    _state = 6;
                    _start_msg3();
                }

                if (_phase == 2)
                {
                    _obj_name.SetActive(true);
                }
            }
            else if (_state == 3)
            {
                _state = 4;
                // The bar starts full because _time equals _time_max at this point.
                _time = _time_max;
                _obj_countdown.SetActive(false);
                _obj_kadai.SetActive(true);
                _obj_timer.SetActive(true);
            }
            else if (_state == 4)
            {
                //タイマー終了
                _state = 5;
                // Sets the bar and hides the marker halves explicitly, because the state 4 drawing
                // block stops running once _state leaves 4 and may have left a sliver showing.
                _tr_timer.sizeDelta = new Vector2(0, 100);
                _obj_timer_circle_left.SetActive(false);
                _obj_timer_circle_right.SetActive(false);
                _start_msg2();

                _obj_kadai.SetActive(false);
            }
            else if (_state == 5 && _msg_script._state == 3)
            {
                // Time-up message acknowledged: the timer UI is hidden and the budget message
                // replaces it.
                _state = 6;
                _obj_timer.SetActive(false);
                _msg_script._end();
                _start_msg3();
            }
            else if (_state == 6 && _msg_script._state == 3)
            {
                // Budget message acknowledged: the dough menu, money panel and name banner appear.
                // State 7 then holds, because no timeout branch handles it.
                _state = 7;
                _msg_script._end();
                _obj_menu_dough.SetActive(true);
                _obj_money.SetActive(true);
                _obj_name.SetActive(true);
            }
            else if (_state == 8)
            {
                //ピザ生地作成
                _state = 9;

                //作成済みの分岐
                if (_phase == 1 && _type_dough1 == 3)
                {
                    // A dough of type 3 on the current pizza skips the sauce menu and opens the
                    // ingredient menu directly; any other dough opens the sauce menu.
                    _obj_menu_guzai.SetActive(true);
                }
                else if (_phase == 2 && _type_dough2 == 3)
                {
                    _obj_menu_guzai.SetActive(true);
                }
                else
                {
                    _obj_menu_sauce.SetActive(true);
                }
            }
            else if (_state == 10)
            {
                //ソース作成
                if (_phase == 1 && _type_dough1 == 3)
                {
                    // With a type 3 dough the current pizza is finished here without an ingredient
                    // step. With any other dough, state 11 opens the ingredient menu.
                    _finish();

                }
                else if (_phase == 2 && _type_dough2 == 3)
                {
                    _finish();

                }
                else
                {
                    _state = 11;
                    _obj_menu_guzai.SetActive(true);

                }
            }
            else if (_state == 12)
            {
                //phase_1で_order_pizza2が入っていたら、吹き出し開始
                if (_phase == 1 && _master_script._order_pizza2 != 0)
                {
                    // Reached 30 units after _finish. For the first of two ordered pizzas, the
                    // warning flags are cleared, the overlay script gets state 10 and _state
                    // becomes 100, which no branch here handles.
                    _state_keikoku_bake = 0;
                    _state_keikoku_sauce = 0;
                    _black_script._state = 10;
                    _state = 100;
                    _obj_name.SetActive(false);
                }
                else
                {
                    // For the last pizza, the oven sequence starts: the overlay script gets state
                    // 6, the money and name panels hide, and the bake sound plays. State 13 then
                    // holds until _state is set to 14.
                    _state = 13;
                    _black_script._state = 6;
                    _obj_money.SetActive(false);
                    _obj_name.SetActive(false);
                    _as.PlayOneShot(_se_grill_bake);
                }
            }
            else if (_state == 14)
            {
                _state = 15;
                // Switches to the oven camera and shows the peel; 17 units later the grill lock
                // animation starts.
                _obj_camera3.SetActive(true);
                _obj_camera1.SetActive(false);
                _obj_camera2.SetActive(false);
                _obj_peel.SetActive(true);

                _time = 17;
            }
            else if (_state == 15)
            {
                _state = 16;
                _anim_grill_lock.SetInteger("_state", 1);
                _time = 60;
                _as.PlayOneShot(_se_grill_lock);
                // Both pizzas are scored at this moment, as the grill lock animation starts,
                // before the door opens.
                _hyoka();
            }
            else if (_state == 16)
            {
                _state = 17;
                _anim_grill_door.SetInteger("_state", 1);
                _time = 120;

                // Door-open step: the exhaust particles and the door and vapor sounds start
                // together, and the peel moves in 120 units later.
                _pa_grill.Play();
                _as.PlayOneShot(_se_grill_door);
                _as.PlayOneShot(_se_grill_vapor);
            }
            else if (_state == 17)
            {
                _state = 18;
                _anim_grill_peel.SetInteger("_state", 1);
                _time = 120;
                _as.PlayOneShot(_se_grill_peel_in);
                // Arms the one-shot insert sound that the state 18 block plays.
                _state_insert_se = 1;
            }
            else if (_state == 18)
            {
                _state = 19;
                _anim_grill_peel.SetInteger("_state", 2);
                // Re-parenting the dish to the peel makes the dish, and any pizza _move_pizza
                // attached to it, follow the peel animation.
                _tr_dish.parent = _tr_peel;
                _pa_peel.Play();
                // 180 units of which the state 19 block uses the first 40; the rest pass in state
                // 20 before the baked message.
                _time = 180;
            }

            else if (_state == 20)
            {
                _state = 21;
                // The baked message sits 300 units higher than the order message.
                _tr_msg.localPosition = new Vector3(0f, 300f, 0f);
                _start_msg4();
            }
            else if (_state == 21 && _msg_script._state == 3)
            {
                _state = 22;
                _msg_script._end();
                // Round complete: the message closes, the overlay script gets state 8, and the
                // finish name, pairing label and both glows are hidden.
                _black_script._state = 8;
                _obj_name_finish.SetActive(false);
                _obj_hyoki_mariage.SetActive(false);
                _obj_kagayaki1.SetActive(false);
                _obj_kagayaki2.SetActive(false);

            }
        }

        //カメラが戻る動き
        if (_state == 1)
        {
            // Linear blend from pose 1 at _time 120 to pose 2 at _time 0; at _time 60 the position
            // is the midpoint, for example y = 1.419 - (1.419 - 0.95) * 0.5, which is about 1.185.
            _tr_camera.localPosition = new Vector3(_pos_camera2.x - (_pos_camera2.x - _pos_camera1.x) * _time / 120, _pos_camera2.y - (_pos_camera2.y - _pos_camera1.y) * _time / 120, _pos_camera2.z - (_pos_camera2.z - _pos_camera1.z) * _time / 120);
            // Pitch uses (_time/120)^0.7, so it turns sooner than the other axes. At _time 60 the
            // factor is about 0.616, which gives a pitch of about 26.9 degrees instead of the
            // linear 35.
            _tr_camera.localEulerAngles = new Vector3(_rot_camera2.x - (_rot_camera2.x - _rot_camera1.x) * Mathf.Pow(_time / 120, 0.7f), _rot_camera2.y - (_rot_camera2.y - _rot_camera1.y) * _time / 120, _rot_camera2.z - (_rot_camera2.z - _rot_camera1.z) * _time / 120);
        }

        //タイマー数値表記
        if (_state == 3)
        {
            // Digits change at 90 ("3"), below 60 ("2") and below 30 ("1"), each with a tick
            // sound. Each test also checks the digit already shown, so every digit and sound
            // happens once.
            if (_text_timer.text == "")
            {
                _text_timer.text = "3";
                _as.PlayOneShot(_se_timer_countdown);
            }
            else if (_time < 60 && _text_timer.text == "3")
            {
                _text_timer.text = "2";
                _as.PlayOneShot(_se_timer_countdown);
            }
            else if (_time < 30 && _text_timer.text == "2")
            {
                _text_timer.text = "1";
                _as.PlayOneShot(_se_timer_countdown);
            }
        }

        //制限時間作動
        if (_state == 4)
        {
            // The bar width goes from 2800 at the start to 0 at time-up; at half time it is 1400.
            _tr_timer.sizeDelta = new Vector2(2800 * _time / _time_max, 100f);
            // The marker x goes from -800 at full time to 600 at zero, so at half time it sits at
            // -100.
            _tr_timer_circle.localPosition = new Vector3(600 - _time / _time_max * 1400, 0.0f, 0.0f);
        }

        //ピザロボットアーム動作④
        if (_state == 12)
        {
            if (_phase == 1)
            {
                // Lifts the current pizza from 0 to 0.2 over the 30 units after _finish; at _time
                // 15 it is at 0.1.
                _tr_pizza1.localPosition = new Vector3(0, (30 - _time) / 30 * 0.2f, 0);
            }
            else
            {
                _tr_pizza2.localPosition = new Vector3(0, (30 - _time) / 30 * 0.2f, 0);
            }
        }

        //ピール動作⑦
        if (_state == 18)
        {
            // The insert sound plays on the first frame _time drops below 55 after the peel starts
            // to move in.
            if (_state_insert_se == 1 && _time < 55)
            {
                _state_insert_se = 0;
                _as.PlayOneShot(_se_grill_peel_sashikomi);
            }

            if (_time > 45 && _time < 55)
            {
                // Between _time 55 and 45 the dish rises 0.001 per unit above its rest height of
                // 1.126; at _time 50 it is at 1.131.
                _tr_dish.localPosition = new Vector3(0, (1.126f + (55 - _time) / 1000), 0);
            }
        }

        if (_state == 19)
        {
            // Forty units after the peel turns back (180 down to 140), the finish sound plays and
            // _state becomes 20. State 20 then waits for the remaining 140 units before the baked
            // message.
            if (_time <= 140)
            {
                _as.PlayOneShot(_se_grill_finish);
                _state = 20;
            }
        }


        // ボタンが押された時に_actionを実行 Keyboard space == Gamepad south
        if (_pressed_submit == 0 && _master_script._input_submit.IsPressed())
        {
            // Button polling uses level checks, not events: 0 becomes 1 on the first held frame
            // and returns to 0 on release, so a press that the dispatch below has moved to 2
            // cannot fire again until released.
            _pressed_submit = 1;
        }
        else if (_pressed_submit != 0 && !_master_script._input_submit.IsPressed())
        {
            _pressed_submit = 0;
        }

        // ボタンが押された時に_cancelを実行 Keyboard backspace == Gamepad east
        if (_pressed_cancel == 0 && _master_script._input_cancel.IsPressed())
        {
            _pressed_cancel = 1;
        }
        else if (_pressed_cancel != 0 && !_master_script._input_cancel.IsPressed())
        {
            _pressed_cancel = 0;
        }

        // ボタンが押された時に_tokusyuを実行 Keyboard esc == Gamepad north
        if (_pressed_tokusyu == 0 && _master_script._input_tokusyu.IsPressed())
        {
            _pressed_tokusyu = 1;
        }
        else if (_pressed_tokusyu != 0 && !_master_script._input_tokusyu.IsPressed())
        {
            _pressed_tokusyu = 0;
        }

        // Submit wins over cancel, and cancel wins over the special button, when several go down
        // in the same frame. The others are set to 2, so they do not fire on a later frame while
        // still held.
        if (_pressed_submit == 1)
        {
            _pressed_submit = 2;
            _action();
            if (_pressed_cancel == 1) { _pressed_cancel = 2; }
            if (_pressed_tokusyu == 1) { _pressed_tokusyu = 2; return; }
        }
        else if (_pressed_cancel == 1)
        {
            _pressed_cancel = 2;
            _cancel();
            if (_pressed_submit == 1) { _pressed_submit = 2; }
            if (_pressed_tokusyu == 1) { _pressed_tokusyu = 2; return; }
        }
        else if (_pressed_tokusyu == 1)
        {
            _pressed_tokusyu = 2;
            _koukyu();
            if (_pressed_cancel == 1) { _pressed_cancel = 2; }
            if (_pressed_submit == 1) { _pressed_submit = 2; }
        }
    }

    //UI操作
    void _action()
    {
        // Handles a confirm press: an open bake window finishes the pizza, an open sauce window
        // reopens the sauce menu, and otherwise the code in _sousa picks a handler unless an
        // ingredient is being placed. The confirm sound plays only when a menu code is set.
        if (_sousa != 0) { _as.PlayOneShot(_se_confirm); }


        //作る作らない選択肢
        if (_state_keikoku_bake == 1)
        {
            // Confirming the bake window settles money and moves to the pizza lift in state 12.
            _finish();
        }
        else if (_state_keikoku_sauce == 1)
        {
            // Confirming the sauce window hides it and shows the sauce menu rather than finishing.
            _state_keikoku_sauce = 0;
            _obj_keikoku_sauce.SetActive(false);
            _obj_menu_sauce.SetActive(true);
        }

        else if (_state_guzai != 2)
        {
            //生地メニュー
            if (_sousa == 1)
            {
                // The menu codes are checked with independent ifs. Each handler leaves _sousa
                // unchanged, so exactly one of them matches.
                _dough_italian();
            }
            if (_sousa == 2)
            {
                _dough_american();
            }
            if (_sousa == 3)
            {
                _dough_chicago();
            }

            //ソースメニュー
            if (_sousa == 4)
            {
                _sauce_tomato();
            }
            if (_sousa == 5)
            {
                _sauce_salsa();
            }
            if (_sousa == 6)
            {
                _sauce_bbq();
            }
            if (_sousa == 7)
            {
                _sauce_white();
            }
            if (_sousa == 8)
            {
                _sauce_genovese();
            }
            if (_sousa == 9)
            {
                _sauce_garlic();
            }
            if (_sousa == 10)
            {
                _sauce_tapenade();
            }
            if (_sousa == 11)
            {
                _sauce_aioli();
            }
            if (_sousa == 12)
            {
                _sauce_teriyaki();
            }

            //具材メニュー
            if (_sousa == 13)
            {
                _open_cheese();
            }
            if (_sousa == 14)
            {
                _open_meat();
            }
            if (_sousa == 15)
            {
                _open_seafood();
            }
            if (_sousa == 16)
            {
                _open_vegetable();
            }

            //メニューオブジェ特殊機能
            if (_sousa == 17)
            {
                _close_menu();
            }

            //GuzaiScript起動
            if (_sousa >= 18 && _sousa <= 57)
            {
                // Any code from 18 to 57 starts placement. _start_guzai assigns an ingredient type
                // only for the codes it lists.
                _start_guzai();
            }

            //焼成キャンセル
            if (_sousa == 58)
            {
                //ピザ生地が廃棄そのままは製造中止に入る
                if (_phase == 1 && _type_dough1 == 3)
                {
                    // Code 58 on a type 3 dough opens the sauce window, and on any other dough it
                    // opens the bake window. Either window hides the ingredient menu until it is
                    // confirmed or cancelled.
                    _open_keikoku_sauce();
                }
                else if (_phase == 2 && _type_dough2 == 3)
                {
                    _open_keikoku_sauce();
                }
                //それ以外の時は焼きを進める
                else
                {
                    _open_keikoku_bake();
                }
            }
        }

        // Ingredient codes are kept, so _koukyu can still see which ingredient is active. Every
        // other code is cleared, so the same menu action cannot repeat.
        if (_sousa < 18 || _sousa > 57)
        {
            _sousa = 0;
        }
    }

    //キャンセル
    void _cancel()
    {
        //焼成キャンセルウィンドウを元に戻す
        if (_state_keikoku_bake == 1)
        {
            // Cancel handling: the window checks and the menu-depth checks are separate ifs, so
            // one press can close a window and also step back a menu level when both conditions
            // hold. Each action plays its own cancel sound.
            _close_keikoku_bake();
            _as.PlayOneShot(_se_cancel);
        }
        if (_state_keikoku_sauce == 1)
        {
            _close_keikoku_sauce();
            _as.PlayOneShot(_se_cancel);
        }

        //個別具材メニューから具材メニューに戻る
        if (_state_guzai == 1)
        {
            // From a category submenu, back to the top ingredient menu with depth 0.
            _close_menu();
            _as.PlayOneShot(_se_cancel);
        }
        //具材操作から個別具材メニューに戻る
        else if (_state_guzai == 2)
        {
            // From placement, back to depth 1. _close_guzai also clears premium flags and the
            // selected code.
            _close_guzai();
            _as.PlayOneShot(_se_cancel);
        }
    }

    /// <summary>
    /// Dough type 1 for the current pizza: the dough script starts, the ingredient anchor is set to
    /// height 1.125, and 30 is charged, matching the 30 that _start_msg3 budgets for dough 1.
    /// </summary>
    void _dough_italian()
    {
        if (_phase == 1)
        {
            _type_dough1 = 1;
            _dough_script1._state = 1;
            _tr_guzai1.localPosition = new Vector3(0, 1.125f, 0.1286f);
        }
        else
        {
            _type_dough2 = 1;
            _dough_script2._state = 1;
            _tr_guzai2.localPosition = new Vector3(0, 1.125f, 0.1286f);
        }

        _obj_menu_dough.SetActive(false);
        // Both dough scripts get their own pizza's stored type on every choice, so the pizza not
        // being built keeps its earlier value.
        _dough_script1._type = _type_dough1;
        _dough_script2._type = _type_dough2;
        _money_script._30();
    }

    /// <summary>
    /// Dough type 2: same steps as dough 1, with an anchor height of 1.130 and a charge of 40,
    /// matching its budget of 40.
    /// </summary>
    void _dough_american()
    {
        if (_phase == 1)
        {
            _type_dough1 = 2;
            _dough_script1._state = 1;
            _tr_guzai1.localPosition = new Vector3(0, 1.130f, 0.1286f);
        }
        else
        {
            _type_dough2 = 2;
            _dough_script2._state = 1;
            _tr_guzai2.localPosition = new Vector3(0, 1.130f, 0.1286f);
        }

        _obj_menu_dough.SetActive(false);
        _dough_script1._type = _type_dough1;
        _dough_script2._type = _type_dough2;
        _money_script._40();
    }

    /// <summary>
    /// Dough type 3: the ingredient anchor is moved to y -10000, far from the pizza, and 70 is
    /// charged, matching its budget of 70. Type 3 also reroutes the menu flow in Update and
    /// _action.
    /// </summary>
    void _dough_chicago()
    {
        if (_phase == 1)
        {
            _type_dough1 = 3;
            _dough_script1._state = 1;
            _tr_guzai1.localPosition = new Vector3(0, -10000, 0);
        }
        else
        {
            _type_dough2 = 3;
            _dough_script2._state = 1;
            _tr_guzai2.localPosition = new Vector3(0, -10000, 0);
        }

        _obj_menu_dough.SetActive(false);
        _dough_script1._type = _type_dough1;
        _dough_script2._type = _type_dough2;
        _money_script._70();
    }

    /// <summary>
    /// Sauce choice for the current pizza. The nine sauce handlers differ only in the type number,
    /// 1 to 9. Each starts that pizza's sauce script, hides the sauce menu, copies both stored
    /// types to both sauce scripts and charges 30, the flat sauce amount in the budget.
    /// </summary>
    void _sauce_tomato()
    {
        if (_phase == 1)
        {
            _type_sauce1 = 1;
            _sauce_script1._state = 1;
        }
        else
        {
            _type_sauce2 = 1;
            _sauce_script2._state = 1;
        }

        _obj_menu_sauce.SetActive(false);
        _sauce_script1._type = _type_sauce1;
        _sauce_script2._type = _type_sauce2;
        _money_script._30();
    }

    /// <summary>
    /// Sauce type 2, following the same steps as _sauce_tomato.
    /// </summary>
    void _sauce_salsa()
    {
        if (_phase == 1)
        {
            _type_sauce1 = 2;
            _sauce_script1._state = 1;
        }
        else
        {
            _type_sauce2 = 2;
            _sauce_script2._state = 1;
        }

        _obj_menu_sauce.SetActive(false);
        _sauce_script1._type = _type_sauce1;
        _sauce_script2._type = _type_sauce2;
        _money_script._30();
    }

    /// <summary>
    /// Sauce type 3, following the same steps as _sauce_tomato.
    /// </summary>
    void _sauce_bbq()
    {
        if (_phase == 1)
        {
            _type_sauce1 = 3;
            _sauce_script1._state = 1;
        }
        else
        {
            _type_sauce2 = 3;
            _sauce_script2._state = 1;
        }

        _obj_menu_sauce.SetActive(false);
        _sauce_script1._type = _type_sauce1;
        _sauce_script2._type = _type_sauce2;
        _money_script._30();
    }

    /// <summary>
    /// Sauce type 4, following the same steps as _sauce_tomato.
    /// </summary>
    void _sauce_white()
    {
        if (_phase == 1)
        {
            _type_sauce1 = 4;
            _sauce_script1._state = 1;
        }

        else
        {
            _type_sauce2 = 4;
            _sauce_script2._state = 1;
        }

        _obj_menu_sauce.SetActive(false);
        _sauce_script1._type = _type_sauce1;
        _sauce_script2._type = _type_sauce2;
        _money_script._30();
    }

    /// <summary>
    /// Sauce type 5, following the same steps as _sauce_tomato.
    /// </summary>
    void _sauce_genovese()
    {
        if (_phase == 1)
        {
            _type_sauce1 = 5;
            _sauce_script1._state = 1;
        }

        else
        {
            _type_sauce2 = 5;
            _sauce_script2._state = 1;
        }

        _obj_menu_sauce.SetActive(false);
        _sauce_script1._type = _type_sauce1;
        _sauce_script2._type = _type_sauce2;
        _money_script._30();
    }

    /// <summary>
    /// Sauce type 6, following the same steps as _sauce_tomato.
    /// </summary>
    void _sauce_garlic()
    {
        if (_phase == 1)
        {
            _type_sauce1 = 6;
            _sauce_script1._state = 1;
        }

        else
        {
            _type_sauce2 = 6;
            _sauce_script2._state = 1;
        }

        _obj_menu_sauce.SetActive(false);
        _sauce_script1._type = _type_sauce1;
        _sauce_script2._type = _type_sauce2;
        _money_script._30();
    }

    /// <summary>
    /// Sauce type 7, following the same steps as _sauce_tomato.
    /// </summary>
    void _sauce_tapenade()
    {
        if (_phase == 1)
        {
            _type_sauce1 = 7;
            _sauce_script1._state = 1;
        }

        else
        {
            _type_sauce2 = 7;
            _sauce_script2._state = 1;
        }

        _obj_menu_sauce.SetActive(false);
        _sauce_script1._type = _type_sauce1;
        _sauce_script2._type = _type_sauce2;
        _money_script._30();
    }

    /// <summary>
    /// Sauce type 8, following the same steps as _sauce_tomato.
    /// </summary>
    void _sauce_aioli()
    {
        if (_phase == 1)
        {
            _type_sauce1 = 8;
            _sauce_script1._state = 1;
        }

        else
        {
            _type_sauce2 = 8;
            _sauce_script2._state = 1;
        }

        _obj_menu_sauce.SetActive(false);
        _sauce_script1._type = _type_sauce1;
        _sauce_script2._type = _type_sauce2;
        _money_script._30();
    }

    /// <summary>
    /// Sauce type 9, following the same steps as _sauce_tomato.
    /// </summary>
    void _sauce_teriyaki()
    {
        if (_phase == 1)
        {
            _type_sauce1 = 9;
            _sauce_script1._state = 1;
        }

        else
        {
            _type_sauce2 = 9;
            _sauce_script2._state = 1;
        }

        _obj_menu_sauce.SetActive(false);
        _sauce_script1._type = _type_sauce1;
        _sauce_script2._type = _type_sauce2;
        _money_script._30();
    }

    //具材が選ばれていて変わるパーティクルの準備
    public void _koukyu()
    {
        // Special-button handler. It acts only while the ingredient operation panel is shown,
        // which _start_guzai turns on and _open_* turns off. Both premium particle systems stop
        // first, then at most one flag flips for the ingredient code in _sousa.
        if (_obj_sousa.activeSelf)
        {
            _guzai_script1._pa_koukyuu.Stop();
            _guzai_script2._pa_koukyuu.Stop();

            // Code mapping: 18-22 are cheeses 1-5, 28-33 meats 1-6, 38-41 seafoods 1-4 and 48-55
            // vegetables 1-8. With none of that item held, the flag stays as it is and no sound
            // plays, although the particles have already been stopped.
            if (_sousa == 18) { if (_master_script._mochimono_cheese1 >= 1) { if (_use_koukyuu_cheese1 == 1) { _use_koukyuu_cheese1 = 0; _effect_koukyu_off(); } else { _use_koukyuu_cheese1 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 19) { if (_master_script._mochimono_cheese2 >= 1) { if (_use_koukyuu_cheese2 == 1) { _use_koukyuu_cheese2 = 0; _effect_koukyu_off(); } else { _use_koukyuu_cheese2 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 20) { if (_master_script._mochimono_cheese3 >= 1) { if (_use_koukyuu_cheese3 == 1) { _use_koukyuu_cheese3 = 0; _effect_koukyu_off(); } else { _use_koukyuu_cheese3 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 21) { if (_master_script._mochimono_cheese4 >= 1) { if (_use_koukyuu_cheese4 == 1) { _use_koukyuu_cheese4 = 0; _effect_koukyu_off(); } else { _use_koukyuu_cheese4 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 22) { if (_master_script._mochimono_cheese5 >= 1) { if (_use_koukyuu_cheese5 == 1) { _use_koukyuu_cheese5 = 0; _effect_koukyu_off(); } else { _use_koukyuu_cheese5 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 28) { if (_master_script._mochimono_meat1 >= 1) { if (_use_koukyuu_meat1 == 1) { _use_koukyuu_meat1 = 0; _effect_koukyu_off(); } else { _use_koukyuu_meat1 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 29) { if (_master_script._mochimono_meat2 >= 1) { if (_use_koukyuu_meat2 == 1) { _use_koukyuu_meat2 = 0; _effect_koukyu_off(); } else { _use_koukyuu_meat2 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 30) { if (_master_script._mochimono_meat3 >= 1) { if (_use_koukyuu_meat3 == 1) { _use_koukyuu_meat3 = 0; _effect_koukyu_off(); } else { _use_koukyuu_meat3 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 31) { if (_master_script._mochimono_meat4 >= 1) { if (_use_koukyuu_meat4 == 1) { _use_koukyuu_meat4 = 0; _effect_koukyu_off(); } else { _use_koukyuu_meat4 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 32) { if (_master_script._mochimono_meat5 >= 1) { if (_use_koukyuu_meat5 == 1) { _use_koukyuu_meat5 = 0; _effect_koukyu_off(); } else { _use_koukyuu_meat5 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 33) { if (_master_script._mochimono_meat6 >= 1) { if (_use_koukyuu_meat6 == 1) { _use_koukyuu_meat6 = 0; _effect_koukyu_off(); } else { _use_koukyuu_meat6 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 38) { if (_master_script._mochimono_seafood1 >= 1) { if (_use_koukyuu_seafood1 == 1) { _use_koukyuu_seafood1 = 0; _effect_koukyu_off(); } else { _use_koukyuu_seafood1 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 39) { if (_master_script._mochimono_seafood2 >= 1) { if (_use_koukyuu_seafood2 == 1) { _use_koukyuu_seafood2 = 0; _effect_koukyu_off(); } else { _use_koukyuu_seafood2 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 40) { if (_master_script._mochimono_seafood3 >= 1) { if (_use_koukyuu_seafood3 == 1) { _use_koukyuu_seafood3 = 0; _effect_koukyu_off(); } else { _use_koukyuu_seafood3 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 41) { if (_master_script._mochimono_seafood4 >= 1) { if (_use_koukyuu_seafood4 == 1) { _use_koukyuu_seafood4 = 0; _effect_koukyu_off(); } else { _use_koukyuu_seafood4 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 48) { if (_master_script._mochimono_vegetable1 >= 1) { if (_use_koukyuu_vegetable1 == 1) { _use_koukyuu_vegetable1 = 0; _effect_koukyu_off(); } else { _use_koukyuu_vegetable1 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 49) { if (_master_script._mochimono_vegetable2 >= 1) { if (_use_koukyuu_vegetable2 == 1) { _use_koukyuu_vegetable2 = 0; _effect_koukyu_off(); } else { _use_koukyuu_vegetable2 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 50) { if (_master_script._mochimono_vegetable3 >= 1) { if (_use_koukyuu_vegetable3 == 1) { _use_koukyuu_vegetable3 = 0; _effect_koukyu_off(); } else { _use_koukyuu_vegetable3 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 51) { if (_master_script._mochimono_vegetable4 >= 1) { if (_use_koukyuu_vegetable4 == 1) { _use_koukyuu_vegetable4 = 0; _effect_koukyu_off(); } else { _use_koukyuu_vegetable4 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 52) { if (_master_script._mochimono_vegetable5 >= 1) { if (_use_koukyuu_vegetable5 == 1) { _use_koukyuu_vegetable5 = 0; _effect_koukyu_off(); } else { _use_koukyuu_vegetable5 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 53) { if (_master_script._mochimono_vegetable6 >= 1) { if (_use_koukyuu_vegetable6 == 1) { _use_koukyuu_vegetable6 = 0; _effect_koukyu_off(); } else { _use_koukyuu_vegetable6 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 54) { if (_master_script._mochimono_vegetable7 >= 1) { if (_use_koukyuu_vegetable7 == 1) { _use_koukyuu_vegetable7 = 0; _effect_koukyu_off(); } else { _use_koukyuu_vegetable7 = 1; _effect_koukyu_on(); } } }
            if (_sousa == 55) { if (_master_script._mochimono_vegetable8 >= 1) { if (_use_koukyuu_vegetable8 == 1) { _use_koukyuu_vegetable8 = 0; _effect_koukyu_off(); } else { _use_koukyuu_vegetable8 = 1; _effect_koukyu_on(); } } }

            // Refreshes the premium text after any toggle, and also when no flag changed.
            _text_koukyuu_script._set();
        }
    }

    /// <summary>
    /// Starts the premium particles on the current pizza's ingredient script and plays the premium
    /// sound.
    /// </summary>
    void _effect_koukyu_on()
    {
        if (_phase == 1)
        {
            _guzai_script1._pa_koukyuu.Play();
        }
        else
        {
            _guzai_script2._pa_koukyuu.Play();
        }

        _as.PlayOneShot(_se_koukyuu);
    }

    /// <summary>
    /// Stops the current pizza's premium particles and plays the cancel sound.
    /// </summary>
    void _effect_koukyu_off()
    {
        if (_phase == 1)
        {
            _guzai_script1._pa_koukyuu.Stop();
        }
        else
        {
            _guzai_script2._pa_koukyuu.Stop();
        }

        _as.PlayOneShot(_se_cancel);
    }

    /// <summary>
    /// The four category openers set depth 1, hide the top ingredient menu and the operation panel,
    /// and show one submenu. _close_menu undoes all four.
    /// </summary>
    public void _open_cheese()
    {
        _state_guzai = 1;

        _obj_menu_guzai.SetActive(false);
        _obj_sousa.SetActive(false);
        _obj_menu_cheese.SetActive(true);
    }

    /// <summary>
    /// Meat submenu; same steps as _open_cheese.
    /// </summary>
    public void _open_meat()
    {
        _state_guzai = 1;

        _obj_menu_guzai.SetActive(false);
        _obj_sousa.SetActive(false);
        _obj_menu_meat.SetActive(true);
    }

    /// <summary>
    /// Seafood submenu; same steps as _open_cheese.
    /// </summary>
    public void _open_seafood()
    {
        _state_guzai = 1;

        _obj_menu_guzai.SetActive(false);
        _obj_sousa.SetActive(false);
        _obj_menu_seafood.SetActive(true);
    }

    /// <summary>
    /// Vegetable submenu; same steps as _open_cheese.
    /// </summary>
    public void _open_vegetable()
    {
        _state_guzai = 1;

        _obj_menu_guzai.SetActive(false);
        _obj_sousa.SetActive(false);
        _obj_menu_vegetable.SetActive(true);
    }

    void _close_guzai()
    {
        _state_guzai = 1;

        //チーズグラタンのようにシークエンスが必要な物は、
        //キャンセル時に自身を戻す
        //操作メニューが未展開で具材メニューに戻ろうとすると、
        //以前展開していたオブジェが立ち上がってしまうため
        if (_phase == 1)
        {
            // Only the current pizza's ingredient script is cancelled; the other pizza's script is
            // left as it is.
            _guzai_script1._cancel();
        }
        else
        {
            _guzai_script2._cancel();
        }

        // Leaving placement drops every premium toggle, and zeroing _sousa keeps _koukyu from
        // acting on the ingredient just left.
        _syokika_koukyuu();
        _sousa = 0;
    }

    /// <summary>
    /// Clears all 23 premium flags: five cheeses, six meats, four seafoods and eight vegetables.
    /// </summary>
    void _syokika_koukyuu()
    {
        _use_koukyuu_cheese1 = 0;
        _use_koukyuu_cheese2 = 0;
        _use_koukyuu_cheese3 = 0;
        _use_koukyuu_cheese4 = 0;
        _use_koukyuu_cheese5 = 0;
        _use_koukyuu_meat1 = 0;
        _use_koukyuu_meat2 = 0;
        _use_koukyuu_meat3 = 0;
        _use_koukyuu_meat4 = 0;
        _use_koukyuu_meat5 = 0;
        _use_koukyuu_meat6 = 0;
        _use_koukyuu_seafood1 = 0;
        _use_koukyuu_seafood2 = 0;
        _use_koukyuu_seafood3 = 0;
        _use_koukyuu_seafood4 = 0;
        _use_koukyuu_vegetable1 = 0;
        _use_koukyuu_vegetable2 = 0;
        _use_koukyuu_vegetable3 = 0;
        _use_koukyuu_vegetable4 = 0;
        _use_koukyuu_vegetable5 = 0;
        _use_koukyuu_vegetable6 = 0;
        _use_koukyuu_vegetable7 = 0;
        _use_koukyuu_vegetable8 = 0;
     }

    /// <summary>
    /// Returns to the top ingredient menu: depth 0, every submenu hidden and the selected code
    /// cleared.
    /// </summary>
    void _close_menu()
    {
        _state_guzai = 0;

        _obj_menu_guzai.SetActive(true);
        _obj_menu_cheese.SetActive(false);
        _obj_menu_meat.SetActive(false);
        _obj_menu_seafood.SetActive(false);
        _obj_menu_vegetable.SetActive(false);
        _sousa = 0;
    }

    /// <summary>
    /// Enters placement at depth 2: all four submenus close, the operation panel shows, and the
    /// current pizza's ingredient script gets a type.
    /// </summary>
    void _start_guzai()
    {
        _state_guzai = 2;
        _obj_menu_cheese.SetActive(false);
        _obj_menu_meat.SetActive(false);
        _obj_menu_seafood.SetActive(false);
        _obj_menu_vegetable.SetActive(false);
        _obj_sousa.SetActive(true);

        if (_phase == 1)
        {
            // The type is always _sousa - 17: 18 gives 1, 28 gives 11, 38 gives 21 and 48 gives
            // 31. Codes 23-27, 34-37, 42-47 and 56-57 leave the type unchanged.
            if (_sousa == 18) { _guzai_script1._type = 1; }
            if (_sousa == 19) { _guzai_script1._type = 2; }
            if (_sousa == 20) { _guzai_script1._type = 3; }
            if (_sousa == 21) { _guzai_script1._type = 4; }
            if (_sousa == 22) { _guzai_script1._type = 5; }
            if (_sousa == 28) { _guzai_script1._type = 11; }
            if (_sousa == 29) { _guzai_script1._type = 12; }
            if (_sousa == 30) { _guzai_script1._type = 13; }
            if (_sousa == 31) { _guzai_script1._type = 14; }
            if (_sousa == 32) { _guzai_script1._type = 15; }
            if (_sousa == 33) { _guzai_script1._type = 16; }
            if (_sousa == 38) { _guzai_script1._type = 21; }
            if (_sousa == 39) { _guzai_script1._type = 22; }
            if (_sousa == 40) { _guzai_script1._type = 23; }
            if (_sousa == 41) { _guzai_script1._type = 24; }
            if (_sousa == 48) { _guzai_script1._type = 31; }
            if (_sousa == 49) { _guzai_script1._type = 32; }
            if (_sousa == 50) { _guzai_script1._type = 33; }
            if (_sousa == 51) { _guzai_script1._type = 34; }
            if (_sousa == 52) { _guzai_script1._type = 35; }
            if (_sousa == 53) { _guzai_script1._type = 36; }
            if (_sousa == 54) { _guzai_script1._type = 37; }
            if (_sousa == 55) { _guzai_script1._type = 38; }

            
        }
        else
        {
            // Same mapping for the second pizza's ingredient script.
            if (_sousa == 18) { _guzai_script2._type = 1; }
            if (_sousa == 19) { _guzai_script2._type = 2; }
            if (_sousa == 20) { _guzai_script2._type = 3; }
            if (_sousa == 21) { _guzai_script2._type = 4; }
            if (_sousa == 22) { _guzai_script2._type = 5; }
            if (_sousa == 28) { _guzai_script2._type = 11; }
            if (_sousa == 29) { _guzai_script2._type = 12; }
            if (_sousa == 30) { _guzai_script2._type = 13; }
            if (_sousa == 31) { _guzai_script2._type = 14; }
            if (_sousa == 32) { _guzai_script2._type = 15; }
            if (_sousa == 33) { _guzai_script2._type = 16; }
            if (_sousa == 38) { _guzai_script2._type = 21; }
            if (_sousa == 39) { _guzai_script2._type = 22; }
            if (_sousa == 40) { _guzai_script2._type = 23; }
            if (_sousa == 41) { _guzai_script2._type = 24; }
            if (_sousa == 48) { _guzai_script2._type = 31; }
            if (_sousa == 49) { _guzai_script2._type = 32; }
            if (_sousa == 50) { _guzai_script2._type = 33; }
            if (_sousa == 51) { _guzai_script2._type = 34; }
            if (_sousa == 52) { _guzai_script2._type = 35; }
            if (_sousa == 53) { _guzai_script2._type = 36; }
            if (_sousa == 54) { _guzai_script2._type = 37; }
            if (_sousa == 55) { _guzai_script2._type = 38; }
        }


    }

    /// <summary>
    /// Opens the bake confirmation and hides the ingredient menu. _close_keikoku_bake reverses
    /// both.
    /// </summary>
    void _open_keikoku_bake()
    {
        _state_keikoku_bake = 1;
        _obj_keikoku_bake.SetActive(true);
        _obj_menu_guzai.SetActive(false);
    }
    void _close_keikoku_bake()
    {
        _state_keikoku_bake = 0;
        _obj_keikoku_bake.SetActive(false);
        _obj_menu_guzai.SetActive(true);
    }

    /// <summary>
    /// Opens the sauce confirmation and hides the ingredient menu. _close_keikoku_sauce reverses
    /// both.
    /// </summary>
    void _open_keikoku_sauce()
    {
        _state_keikoku_sauce = 1;
        _obj_keikoku_sauce.SetActive(true);
        _obj_menu_guzai.SetActive(false);
    }
    void _close_keikoku_sauce()
    {
        _state_keikoku_sauce = 0;
        _obj_keikoku_sauce.SetActive(false);
        _obj_menu_guzai.SetActive(true);
    }

    /// <summary>
    /// Ends building the current pizza: warning flags cleared, camera 2 active, _state 12 with a
    /// 30-unit wait for the lift animation, music stopped, and money settled.
    /// </summary>
    void _finish()
    {
        _state_keikoku_bake = 0;
        _state_keikoku_sauce = 0;
        _obj_keikoku_bake.SetActive(false);
        _obj_camera2.SetActive(true);
        _obj_camera1.SetActive(false);
        _obj_camera3.SetActive(false);
        _state = 12;
        _time = 30;

        _master_script._music_stop();

        //収支計算
        if (_phase == 1)
        {
            // Settlement is budget minus spend. For example, a budget of 180 with 150 spent adds
            // 30 to the master's money, and 200 spent takes 20 away.
            _master_script._money = _master_script._money + _yosan1 - _shiyoukingaku;
        }
        else
        {
            _master_script._money = _master_script._money + _yosan2 - _shiyoukingaku;
        }

        _as.PlayOneShot(_se_cash);
        _money_script._coin();
        // Zeroing the spend lets the next pizza start its account from nothing.
        _shiyoukingaku = 0;
    }

    //ピザロボットアーム動作
    public void _move_pizza()
    {
        // Attaches the finished pizza to the oven dish at a fixed offset: first of two at (+0.08,
        // -1.1, +0.22), a single pizza at (0, -1.1, +0.12), and the second at (-0.15, -1.1,
        // +0.02). As the dish's child, the pizza follows the dish when the state 18 step parents
        // it to the peel.
        if (_phase == 1)
        {
            if (_master_script._order_pizza2 != 0)
            {
                _tr_pizza1.position = new Vector3(_tr_dish.position.x + 0.08f, _tr_dish.position.y - 1.1f, _tr_dish.position.z + 0.22f);
                // Only this case advances _phase to 2; every later handler then writes the second
                // pizza's fields.
                _tr_pizza1.parent = _tr_dish;
                _phase = 2;
            }
            else
            {
                _tr_pizza1.position = new Vector3(_tr_dish.position.x, _tr_dish.position.y - 1.1f, _tr_dish.position.z + 0.12f);
                _tr_pizza1.parent = _tr_dish;
            }
        }
        else
        {
            _tr_pizza2.position = new Vector3(_tr_dish.position.x - 0.15f, _tr_dish.position.y - 1.1f, _tr_dish.position.z + 0.02f);
            _tr_pizza2.parent = _tr_dish;
        }
    }

    /// <summary>
    /// Puts back everything a round moves so that OnEnable can restart at state 0. This includes
    /// both pizzas, which go back under _tr_parent, and the dish, which goes back under the grill.
    /// </summary>
    public void _syokika()
    {
        // With _time at 0, the next Update runs the state 0 step immediately.
        _state = 0;
        _time = 0;

        //カメラ
        _tr_camera.localPosition = _pos_camera1;
        _tr_camera.localEulerAngles = _rot_camera1;

        //BGM制御
        _master_script._music_pizza();

        //ピール操作
        _anim_grill_lock.SetInteger("_state", 0);
        _anim_grill_door.SetInteger("_state", 0);
        _anim_grill_peel.SetInteger("_state", 0);
        _obj_countdown.SetActive(false);

        //ゲーム画面
        _obj_kadai.SetActive(false);
        _obj_skip.SetActive(true);
        _obj_menu_dough.SetActive(false);
        _obj_menu_sauce.SetActive(false);
        _obj_sousa.SetActive(false);

        //カメラ
        _obj_camera1.SetActive(true);
        _obj_camera2.SetActive(false);
        _obj_camera3.SetActive(false);

        //収支
        _obj_money.SetActive(false);

        //ピルサーの皿
        _tr_dish.parent = _tr_grill;
        // The dish returns to its rest height of 1.126, the same base that the state 18 rise
        // starts from.
        _tr_dish.localPosition = new Vector3(0, 1.126f, 0);
        // Undoes the parenting done by _move_pizza, so both pizzas start at _tr_parent's origin.
        _tr_pizza1.parent = _tr_parent;
        _tr_pizza1.localPosition = new Vector3(0, 0, 0);
        _tr_pizza2.parent = _tr_parent;
        _tr_pizza2.localPosition = new Vector3(0, 0, 0);

        //焼成キャンセルオブジェ
        _state_keikoku_bake = 0;

        //メニューの表示対象
        _state_guzai = 0;

        //GO
        _phase = 1;

        //評価用
        _haichi_kaburi1 = 0;
        _haichi_kaburi2 = 0;
        _haichi_kosuu1 = 0;
        _haichi_kosuu2 = 0;
    }

    /// <summary>
    /// Scores both pizzas into the master's _hyoka_pizza1 and _hyoka_pizza2 on every call. Each
    /// score starts at 100, loses 20 for a wrong dough (unless the ordered dough is 0) and 30 for a
    /// wrong sauce. Then each ingredient with a nonzero ordered count goes through _keisan.
    /// </summary>
    public void _hyoka()
    {
        //配置回数調整
        if (_haichi_kaburi1 * 5 > _haichi_kosuu1)
        {
            // Placement penalty: with 3 overlaps and 10 placements, 3*5 = 15 exceeds 10, so 5 is
            // subtracted; with 2 overlaps and 10 placements nothing changes.
            _master_script._hyoka_haichi1 = _master_script._hyoka_haichi1 - (_haichi_kaburi1 * 5 - _haichi_kosuu1);
        }
        if (_haichi_kaburi2 * 5 > _haichi_kosuu2)
        {
            _master_script._hyoka_haichi2 = _master_script._hyoka_haichi2 - (_haichi_kaburi2 * 5 - _haichi_kosuu2);
        }

        //点数付けスタート
        _master_script._hyoka_pizza1 = 100;
        // Both scores are reset here, so any earlier value is discarded.
        _master_script._hyoka_pizza2 = 100;

        //美食家判定
        if (_master_script._order_location1 == 1 || _master_script._order_location1 == 2 || _master_script._order_location1 == 7 || _master_script._order_location1 == 8) { _gourmet1 = 1; }
        else if (_master_script._order_location1 == 3 || _master_script._order_location1 == 4 || _master_script._order_location1 == 9 || _master_script._order_location1 == 10) { _gourmet1 = 2; }
        else { _gourmet1 = 3; }
        // Order locations 1, 2, 7 and 8 give class 1; 3, 4, 9 and 10 give class 2; any other
        // value, 0 included, gives class 3.
        if (_master_script._order_location2 == 1 || _master_script._order_location2 == 2 || _master_script._order_location2 == 7 || _master_script._order_location2 == 8) { _gourmet2 = 1; }
        else if (_master_script._order_location2 == 3 || _master_script._order_location2 == 4 || _master_script._order_location2 == 9 || _master_script._order_location2 == 10) { _gourmet2 = 2; }
        else { _gourmet2 = 3; }

        //生地
        _phase_keisan = 1;
        // The glow starts hidden. _keisan shows it if any checked ingredient has its pairing
        // partner on the pizza. _phase_keisan is 1 here so _keisan updates pizza 1's score.
        _obj_kagayaki1.SetActive(false);
        // An ordered dough of 0 is never penalised; a sauce mismatch has no such exception.
        if (_master_script._order1_dough != _type_dough1 && _master_script._order1_dough != 0)
        {
            _master_script._hyoka_pizza1 = _master_script._hyoka_pizza1 - 20;
        }
        if (_master_script._order1_sauce != _type_sauce1)
        {
            _master_script._hyoka_pizza1 = _master_script._hyoka_pizza1 - 30;
        }

        //具材
        //cheese
        if (_master_script._order1_c1 != 0)
        {
            // Each block sets up one ingredient: placed amount, ordered amount, its pairing
            // partner's amount (0 when it has none), and the sum of the other items in its
            // category, which can stand in for it.
            _kosuu = _guzai1_cheese1;
            _kosuu_order = _master_script._order1_c1;
            _mariage = _guzai1_vegetable6;
            _kasamashi = _guzai1_cheese2 + _guzai1_cheese3 + _guzai1_cheese4 + _guzai1_cheese5;
            _keisan();
            // Pairings are cheese 1 with vegetable 6, cheese 2 with meat 4, cheese 3 with seafood
            // 4, cheese 4 with vegetable 1, and cheese 5 with seafood 3. Either side of a pair
            // sets the same unlock flag, whatever the score.
            if (_mariage > 0) { _master_script._mariage1_unlock = 1; }
        }
        if (_master_script._order1_c2 != 0)
        {
            _kosuu = _guzai1_cheese2;
            _kosuu_order = _master_script._order1_c2;
            _mariage = _guzai1_meat4;
            _kasamashi = _guzai1_cheese1 + _guzai1_cheese3 + _guzai1_cheese4 + _guzai1_cheese5;
            _keisan();
            if (_mariage > 0) { _master_script._mariage2_unlock = 1; }
        }
        if (_master_script._order1_c3 != 0)
        {
            _kosuu = _guzai1_cheese3;
            _kosuu_order = _master_script._order1_c3;
            _mariage = _guzai1_seafood4;
            _kasamashi = _guzai1_cheese1 + _guzai1_cheese2 + _guzai1_cheese4 + _guzai1_cheese5;
            _keisan();
            if (_mariage > 0) { _master_script._mariage3_unlock = 1; }
        }
        if (_master_script._order1_c4 != 0)
        {
            _kosuu = _guzai1_cheese4;
            _kosuu_order = _master_script._order1_c4;
            _mariage = _guzai1_vegetable1;
            _kasamashi = _guzai1_cheese1 + _guzai1_cheese2 + _guzai1_cheese3 + _guzai1_cheese5;
            _keisan();
            if (_mariage > 0) { _master_script._mariage4_unlock = 1; }
        }
        if (_master_script._order1_c5 != 0)
        {
            _kosuu = _guzai1_cheese5;
            _kosuu_order = _master_script._order1_c5;
            _mariage = _guzai1_seafood3;
            _kasamashi = _guzai1_cheese1 + _guzai1_cheese2 + _guzai1_cheese3 + _guzai1_cheese4;
            _keisan();
            if (_mariage > 0) { _master_script._mariage5_unlock = 1; }
        }

        //meat
        if (_master_script._order1_m1 != 0)
        {
            // Meats other than meat 4 have no pairing partner and pass 0, so they never light the
            // glow or earn a pairing bonus.
            _kosuu = _guzai1_meat1;
            _kosuu_order = _master_script._order1_m1;
            _mariage = 0;
            _kasamashi = _guzai1_meat2 + _guzai1_meat3 + _guzai1_meat4 + _guzai1_meat5 + _guzai1_meat6;
            _keisan();
        }
        if (_master_script._order1_m2 != 0)
        {
            _kosuu = _guzai1_meat2;
            _kosuu_order = _master_script._order1_m2;
            _mariage = 0;
            _kasamashi = _guzai1_meat1 + _guzai1_meat3 + _guzai1_meat4 + _guzai1_meat5 + _guzai1_meat6;
            _keisan();
        }
        if (_master_script._order1_m3 != 0)
        {
            _kosuu = _guzai1_meat3;
            _kosuu_order = _master_script._order1_m3;
            _mariage = 0;
            _kasamashi = _guzai1_meat1 + _guzai1_meat2 + _guzai1_meat4 + _guzai1_meat5 + _guzai1_meat6;
            _keisan();
        }
        if (_master_script._order1_m4 != 0)
        {
            _kosuu = _guzai1_meat4;
            _kosuu_order = _master_script._order1_m4;
            // Meat 4 pairs with cheese 2 and sets the same unlock flag as the cheese 2 block.
            _mariage = _guzai1_cheese2;
            _kasamashi = _guzai1_meat1 + _guzai1_meat2 + _guzai1_meat3 + _guzai1_meat5 + _guzai1_meat6;
            _keisan();
            if (_mariage > 0) { _master_script._mariage2_unlock = 1; }
        }
        if (_master_script._order1_m5 != 0)
        {
            _kosuu = _guzai1_meat5;
            _kosuu_order = _master_script._order1_m5;
            _mariage = 0;
            _kasamashi = _guzai1_meat1 + _guzai1_meat2 + _guzai1_meat3 + _guzai1_meat4 + _guzai1_meat6;
            _keisan();
        }
        if (_master_script._order1_m6 != 0)
        {
            _kosuu = _guzai1_meat6;
            _kosuu_order = _master_script._order1_m6;
            _mariage = 0;
            _kasamashi = _guzai1_meat1 + _guzai1_meat2 + _guzai1_meat3 + _guzai1_meat4 + _guzai1_meat5;
            _keisan();
        }

        //seafood
        if (_master_script._order1_s1 != 0)
        {
            // Seafoods 1 and 2 have no partner; seafoods 3 and 4 pair with cheeses 5 and 3.
            _kosuu = _guzai1_seafood1;
            _kosuu_order = _master_script._order1_s1;
            _mariage = 0;
            _kasamashi = _guzai1_seafood2 + _guzai1_seafood3 + _guzai1_seafood4;
            _keisan();
        }
        if (_master_script._order1_s2 != 0)
        {
            _kosuu = _guzai1_seafood2;
            _kosuu_order = _master_script._order1_s2;
            _mariage = 0;
            _kasamashi = _guzai1_seafood1 + _guzai1_seafood3 + _guzai1_seafood4;
            _keisan();
        }
        if (_master_script._order1_s3 != 0)
        {
            _kosuu = _guzai1_seafood3;
            _kosuu_order = _master_script._order1_s3;
            _mariage = _guzai1_cheese5;
            _kasamashi = _guzai1_seafood1 + _guzai1_seafood2 + _guzai1_seafood4;
            _keisan();
            if (_mariage > 0) { _master_script._mariage5_unlock = 1; }
        }
        if (_master_script._order1_s4 != 0)
        {
            _kosuu = _guzai1_seafood4;
            _kosuu_order = _master_script._order1_s4;
            _mariage = _guzai1_cheese3;
            _kasamashi = _guzai1_seafood1 + _guzai1_seafood2 + _guzai1_seafood3;
            _keisan();
            if (_mariage > 0) { _master_script._mariage3_unlock = 1; }
        }

        //vegetable
        if (_master_script._order1_v1 != 0)
        {
            _kosuu = _guzai1_vegetable1;
            _kosuu_order = _master_script._order1_v1;
            _mariage = _guzai1_cheese4;
            _kasamashi = _guzai1_vegetable2 + _guzai1_vegetable3 + _guzai1_vegetable4 + _guzai1_vegetable5 + _guzai1_vegetable6 + _guzai1_vegetable7;
            _keisan();
            if (_mariage > 0) { _master_script._mariage4_unlock = 1; }
        }
        if (_master_script._order1_v2 != 0)
        {
            _kosuu = _guzai1_vegetable2;
            _kosuu_order = _master_script._order1_v2;
            _mariage = 0;
            _kasamashi = _guzai1_vegetable1 + _guzai1_vegetable3 + _guzai1_vegetable4 + _guzai1_vegetable5 + _guzai1_vegetable6 + _guzai1_vegetable7;
            _keisan();
        }
        if (_master_script._order1_v3 != 0)
        {
            _kosuu = _guzai1_vegetable3;
            _kosuu_order = _master_script._order1_v3;
            _mariage = 0;
            _kasamashi = _guzai1_vegetable1 + _guzai1_vegetable2 + _guzai1_vegetable4 + _guzai1_vegetable5 + _guzai1_vegetable6 + _guzai1_vegetable7;
            _keisan();
        }
        if (_master_script._order1_v4 != 0)
        {
            _kosuu = _guzai1_vegetable4;
            _kosuu_order = _master_script._order1_v4;
            _mariage = 0;
            _kasamashi = _guzai1_vegetable1 + _guzai1_vegetable2 + _guzai1_vegetable3 + _guzai1_vegetable5 + _guzai1_vegetable6 + _guzai1_vegetable7;
            _keisan();
        }
        if (_master_script._order1_v5 != 0)
        {
            _kosuu = _guzai1_vegetable5;
            _kosuu_order = _master_script._order1_v5;
            _mariage = 0;
            _kasamashi = _guzai1_vegetable1 + _guzai1_vegetable2 + _guzai1_vegetable3 + _guzai1_vegetable4 + _guzai1_vegetable6 + _guzai1_vegetable7;
            _keisan();
        }
        if (_master_script._order1_v6 != 0)
        {
            _kosuu = _guzai1_vegetable6;
            _kosuu_order = _master_script._order1_v6;
            _mariage = _guzai1_cheese1;
            _kasamashi = _guzai1_vegetable1 + _guzai1_vegetable2 + _guzai1_vegetable3 + _guzai1_vegetable4 + _guzai1_vegetable5 + _guzai1_vegetable7;
            _keisan();
            if (_mariage > 0) { _master_script._mariage1_unlock = 1; }
        }
        if (_master_script._order1_v7 != 0)
        {
            _kosuu = _guzai1_vegetable7;
            _kosuu_order = _master_script._order1_v7;
            _mariage = 0;
            _kasamashi = _guzai1_vegetable1 + _guzai1_vegetable2 + _guzai1_vegetable3 + _guzai1_vegetable4 + _guzai1_vegetable5 + _guzai1_vegetable6;
            _keisan();
        }
        /////////////////////ここから 2枚目ピザ
        //2枚目

        //phase切替（2枚目ピザ開始）
        _phase_keisan = 2;
        // _phase_keisan is set to 2 before this point, so the following _keisan calls update pizza
        // 2's score and glow.
        _obj_kagayaki2.SetActive(false);
        // Pizza 2 uses the same penalties and per-ingredient steps as pizza 1, read from the
        // second order and the _guzai2 amounts.
        if (_master_script._order2_dough != _type_dough2 && _master_script._order2_dough != 0)
        {
            _master_script._hyoka_pizza2 = _master_script._hyoka_pizza2 - 20;
        }
        if (_master_script._order2_sauce != _type_sauce2)
        {
            _master_script._hyoka_pizza2 = _master_script._hyoka_pizza2 - 30;
        }

        //具材
        //cheese
        if (_master_script._order2_c1 != 0)
        {
            // Same pairings as pizza 1, using the second pizza's amounts and the same unlock
            // flags.
            _kosuu = _guzai2_cheese1;
            _kosuu_order = _master_script._order2_c1;
            _mariage = _guzai2_vegetable6;
            _kasamashi = _guzai2_cheese2 + _guzai2_cheese3 + _guzai2_cheese4 + _guzai2_cheese5;
            _keisan();
            if (_mariage > 0) { _master_script._mariage1_unlock = 1; }
        }
        if (_master_script._order2_c2 != 0)
        {
            _kosuu = _guzai2_cheese2;
            _kosuu_order = _master_script._order2_c2;
            _mariage = _guzai2_meat4;
            _kasamashi = _guzai2_cheese1 + _guzai2_cheese3 + _guzai2_cheese4 + _guzai2_cheese5;
            _keisan();
            if (_mariage > 0) { _master_script._mariage2_unlock = 1; }
        }
        if (_master_script._order2_c3 != 0)
        {
            _kosuu = _guzai2_cheese3;
            _kosuu_order = _master_script._order2_c3;
            _mariage = _guzai2_seafood4;
            _kasamashi = _guzai2_cheese1 + _guzai2_cheese2 + _guzai2_cheese4 + _guzai2_cheese5;
            _keisan();
            if (_mariage > 0) { _master_script._mariage3_unlock = 1; }
        }
        if (_master_script._order2_c4 != 0)
        {
            _kosuu = _guzai2_cheese4;
            _kosuu_order = _master_script._order2_c4;
            _mariage = _guzai2_vegetable1;
            _kasamashi = _guzai2_cheese1 + _guzai2_cheese2 + _guzai2_cheese3 + _guzai2_cheese5;
            _keisan();
            if (_mariage > 0) { _master_script._mariage4_unlock = 1; }
        }
        if (_master_script._order2_c5 != 0)
        {
            _kosuu = _guzai2_cheese5;
            _kosuu_order = _master_script._order2_c5;
            _mariage = _guzai2_seafood3;
            _kasamashi = _guzai2_cheese1 + _guzai2_cheese2 + _guzai2_cheese3 + _guzai2_cheese4;
            _keisan();
            if (_mariage > 0) { _master_script._mariage5_unlock = 1; }
        }

        //meat
        if (_master_script._order2_m1 != 0)
        {
            _kosuu = _guzai2_meat1;
            _kosuu_order = _master_script._order2_m1;
            _mariage = 0;
            _kasamashi = _guzai2_meat2 + _guzai2_meat3 + _guzai2_meat4 + _guzai2_meat5 + _guzai2_meat6;
            _keisan();
        }
        if (_master_script._order2_m2 != 0)
        {
            _kosuu = _guzai2_meat2;
            _kosuu_order = _master_script._order2_m2;
            _mariage = 0;
            _kasamashi = _guzai2_meat1 + _guzai2_meat3 + _guzai2_meat4 + _guzai2_meat5 + _guzai2_meat6;
            _keisan();
        }
        if (_master_script._order2_m3 != 0)
        {
            _kosuu = _guzai2_meat3;
            _kosuu_order = _master_script._order2_m3;
            _mariage = 0;
            _kasamashi = _guzai2_meat1 + _guzai2_meat2 + _guzai2_meat4 + _guzai2_meat5 + _guzai2_meat6;
            _keisan();
        }
        if (_master_script._order2_m4 != 0)
        {
            _kosuu = _guzai2_meat4;
            _kosuu_order = _master_script._order2_m4;
            _mariage = _guzai2_cheese2;
            _kasamashi = _guzai2_meat1 + _guzai2_meat2 + _guzai2_meat3 + _guzai2_meat5 + _guzai2_meat6;
            _keisan();
            if (_mariage > 0) { _master_script._mariage2_unlock = 1; }
        }
        if (_master_script._order2_m5 != 0)
        {
            _kosuu = _guzai2_meat5;
            _kosuu_order = _master_script._order2_m5;
            _mariage = 0;
            _kasamashi = _guzai2_meat1 + _guzai2_meat2 + _guzai2_meat3 + _guzai2_meat4 + _guzai2_meat6;
            _keisan();
        }
        if (_master_script._order2_m6 != 0)
        {
            _kosuu = _guzai2_meat6;
            _kosuu_order = _master_script._order2_m6;
            _mariage = 0;
            _kasamashi = _guzai2_meat1 + _guzai2_meat2 + _guzai2_meat3 + _guzai2_meat4 + _guzai2_meat5;
            _keisan();
        }

        //seafood
        if (_master_script._order2_s1 != 0)
        {
            _kosuu = _guzai2_seafood1;
            _kosuu_order = _master_script._order2_s1;
            _mariage = 0;
            _kasamashi = _guzai2_seafood2 + _guzai2_seafood3 + _guzai2_seafood4;
            _keisan();
        }
        if (_master_script._order2_s2 != 0)
        {
            _kosuu = _guzai2_seafood2;
            _kosuu_order = _master_script._order2_s2;
            _mariage = 0;
            _kasamashi = _guzai2_seafood1 + _guzai2_seafood3 + _guzai2_seafood4;
            _keisan();
        }
        if (_master_script._order2_s3 != 0)
        {
            _kosuu = _guzai2_seafood3;
            _kosuu_order = _master_script._order2_s3;
            _mariage = _guzai2_cheese5;
            _kasamashi = _guzai2_seafood1 + _guzai2_seafood2 + _guzai2_seafood4;
            _keisan();
            if (_mariage > 0) { _master_script._mariage5_unlock = 1; }
        }
        if (_master_script._order2_s4 != 0)
        {
            _kosuu = _guzai2_seafood4;
            _kosuu_order = _master_script._order2_s4;
            _mariage = _guzai2_cheese3;
            _kasamashi = _guzai2_seafood1 + _guzai2_seafood2 + _guzai2_seafood3;
            _keisan();
            if (_mariage > 0) { _master_script._mariage3_unlock = 1; }
        }

        //vegetable
        if (_master_script._order2_v1 != 0)
        {
            _kosuu = _guzai2_vegetable1;
            _kosuu_order = _master_script._order2_v1;
            _mariage = _guzai2_cheese4;
            _kasamashi = _guzai2_vegetable2 + _guzai2_vegetable3 + _guzai2_vegetable4 + _guzai2_vegetable5 + _guzai2_vegetable6 + _guzai2_vegetable7;
            _keisan();
            if (_mariage > 0) { _master_script._mariage4_unlock = 1; }
        }
        if (_master_script._order2_v2 != 0)
        {
            _kosuu = _guzai2_vegetable2;
            _kosuu_order = _master_script._order2_v2;
            _mariage = 0;
            _kasamashi = _guzai2_vegetable1 + _guzai2_vegetable3 + _guzai2_vegetable4 + _guzai2_vegetable5 + _guzai2_vegetable6 + _guzai2_vegetable7;
            _keisan();
        }
        if (_master_script._order2_v3 != 0)
        {
            _kosuu = _guzai2_vegetable3;
            _kosuu_order = _master_script._order2_v3;
            _mariage = 0;
            _kasamashi = _guzai2_vegetable1 + _guzai2_vegetable2 + _guzai2_vegetable4 + _guzai2_vegetable5 + _guzai2_vegetable6 + _guzai2_vegetable7;
            _keisan();
        }
        if (_master_script._order2_v4 != 0)
        {
            _kosuu = _guzai2_vegetable4;
            _kosuu_order = _master_script._order2_v4;
            _mariage = 0;
            _kasamashi = _guzai2_vegetable1 + _guzai2_vegetable2 + _guzai2_vegetable3 + _guzai2_vegetable5 + _guzai2_vegetable6 + _guzai2_vegetable7;
            _keisan();
        }
        if (_master_script._order2_v5 != 0)
        {
            _kosuu = _guzai2_vegetable5;
            _kosuu_order = _master_script._order2_v5;
            _mariage = 0;
            _kasamashi = _guzai2_vegetable1 + _guzai2_vegetable2 + _guzai2_vegetable3 + _guzai2_vegetable4 + _guzai2_vegetable6 + _guzai2_vegetable7;
            _keisan();
        }
        if (_master_script._order2_v6 != 0)
        {
            _kosuu = _guzai2_vegetable6;
            _kosuu_order = _master_script._order2_v6;
            _mariage = _guzai2_cheese1;
            _kasamashi = _guzai2_vegetable1 + _guzai2_vegetable2 + _guzai2_vegetable3 + _guzai2_vegetable4 + _guzai2_vegetable5 + _guzai2_vegetable7;
            _keisan();
            if (_mariage > 0) { _master_script._mariage1_unlock = 1; }
        }
        if (_master_script._order2_v7 != 0)
        {
            _kosuu = _guzai2_vegetable7;
            _kosuu_order = _master_script._order2_v7;
            _mariage = 0;
            _kasamashi = _guzai2_vegetable1 + _guzai2_vegetable2 + _guzai2_vegetable3 + _guzai2_vegetable4 + _guzai2_vegetable5 + _guzai2_vegetable6;
            _keisan();
        }
    }

    //具材ごとの評価計算
    float _keisuu = 1;
    /// <summary>
    /// Selects which pizza _keisan scores and lights: 1 or 2, set by _hyoka before each half of its
    /// checks.
    /// </summary>
    int _phase_keisan = 1;
    void _keisan()
    {
        // Also picks the customer class and lights the glow for the pizza being scored.
        if (_phase_keisan == 1)
        {
            _gourmet = _gourmet1;
            if (_mariage > 0)
            {
                _obj_kagayaki1.SetActive(true);
            }
        }
        else
        {
            _gourmet = _gourmet2;
            if (_mariage > 0)
            {
                _obj_kagayaki2.SetActive(true);
            }
        }

        //投入量計　各料理人調整済み
        if (_gourmet == 1)
        {
            if (_kosuu + _kasamashi < _kosuu_order)
            {
                _kosuu = _kosuu + _kasamashi;
            }
            else
            {
                _kosuu = _kosuu_order;
            }
        }
        else if (_gourmet == 2)
        {
            if (_kasamashi >= _kosuu_order / 2f)
            {
                _kasamashi = _kosuu_order / 2f;
            }

            if (_kosuu + _kasamashi < _kosuu_order)
            {
                _kosuu = _kosuu + _kasamashi;
            }
            else
            {
                _kosuu = _kosuu_order;
            }
        }

        //係数補正
        if (_kosuu_order / 2f > _kosuu)
        {
            // Coefficient: 7 when the amount is under half the order, 5 when it is under the full
            // order, and 0.7 otherwise. With 4 ordered, an amount of 1 gives 7, 3 gives 5, and 4
            // or more gives 0.7.
            _keisuu = 7f;
        }
        else if (_kosuu_order > _kosuu)
        {
            _keisuu = 5f;
        }
        else
        {
            _keisuu = 0.7f;
        }

        //マリアージュ補正
        if (_mariage > 4)
        {
            _mariage = 3;
        }

        //基礎点に投入値を加減
        if (_phase_keisan == 1)
        {
            // Example: 4 ordered, 3 counted and 2 partner units gives (3-4)*5 + 1.5*2 = -2. A
            // class 3 customer with 6 placed and no partner gives (6-4)*0.7 = +1.4.
            _master_script._hyoka_pizza1 = _master_script._hyoka_pizza1 + (_kosuu - _kosuu_order) * _keisuu + 1.5f * _mariage;
        }
        else
        {
            _master_script._hyoka_pizza2 = _master_script._hyoka_pizza2 + (_kosuu - _kosuu_order) * _keisuu + 1.5f * _mariage;
        }

    }

    //orderメッセージ
    void _start_msg1()
    {
        // Order message. Both pizza names are fetched first, then the wording depends on whether
        // both orders are the same, two different pizzas are ordered, or there is only one. The
        // language is Japanese for "jp", English for "en" and Chinese for any other value.
        _obj_msg1.SetActive(true);

        // _UI_script is used as a converter: set _pizza, call _get_pizza_name, read _name_pizza.
        // The second name is fetched only when a second order exists.
        _UI_script._pizza = _master_script._order_pizza1;
        _UI_script._get_pizza_name();
        _name_pizza1 = _UI_script._name_pizza;

        if (_master_script._order_pizza2 != 0)
        {
            _UI_script._pizza = _master_script._order_pizza2;
            _UI_script._get_pizza_name();
            _name_pizza2 = _UI_script._name_pizza;
        }
        else
        {
            _name_pizza2 = "";
        }

        // Tested before the second-order check, so two identical orders use the "both" wording.
        if (_master_script._order_pizza1 == _master_script._order_pizza2)
        {
            _msg_script._amount = 2;

            if (_master_script._gengo == "jp")
            {
                _msg_script._string1_1 = "オーダーは両方<color=red>" + _name_pizza1 + "</color>だ！";
                _msg_script._string1_2 = "良かったな覚えやすくて！";
                _msg_script._string2_1 = "それじゃ、お手本を覚えろ！";
            }
            else if (_master_script._gengo == "en")
            {
                _msg_script._string1_1 = "Both orders are <color=red>" + _name_pizza1 + "</color>!";
                _msg_script._string1_2 = "Lucky you, easy to remember!";
                _msg_script._string2_1 = "Then, memorize the recipe!";
            }
            else
            {
                _msg_script._string1_1 = "两个订单都是<color=red>" + _name_pizza1 + "</color>!";
                _msg_script._string1_2 = "你真幸运, 容易记住!";
                _msg_script._string2_1 = "那么, 记住这个配方吧!";
            }
            
            // Every unused slot is set to empty, so text from an earlier message cannot remain in
            // the panel.
            _msg_script._string2_2 = "";
            _msg_script._string3_1 = "";
            _msg_script._string3_2 = "";
            _msg_script._string4_1 = "";
            _msg_script._string4_2 = "";
            _msg_script._string5_1 = "";
            _msg_script._string5_2 = "";
            _msg_script._string6_1 = "";
            _msg_script._string6_2 = "";
            _msg_script._string7_1 = "";
            _msg_script._string7_2 = "";
            _msg_script._string8_1 = "";
            _msg_script._string8_2 = "";
            _msg_script._string9_1 = "";
            _msg_script._string9_2 = "";
        }
        else if (_master_script._order_pizza2 != 0)
        {
            _msg_script._amount = 2;

            if (_master_script._gengo == "jp")
            {
                _msg_script._string1_1 = "オーダーは<color=red>" + _name_pizza1 + "</color>と";
                _msg_script._string1_2 = "<color=red>" + _name_pizza2 + "</color>だ！";
                _msg_script._string2_1 = "まずはお手本を覚えろ！";
            }
            else if (_master_script._gengo == "en")
            {
                _msg_script._string1_1 = "Orders are <color=red>" + _name_pizza1 + "</color> and ";
                _msg_script._string1_2 = "<color=red>" + _name_pizza2 + "</color>！";
                _msg_script._string2_1 = "Memorize the recipe first!";
            }
            else
            {
                _msg_script._string1_1 = "订单是<color=red>" + _name_pizza1 + "</color>和";
                _msg_script._string1_2 = "<color=red>" + _name_pizza2 + "</color>!";
                _msg_script._string2_1 = "先记住食谱! ";
            }

            _msg_script._string2_2 = "";
            _msg_script._string3_1 = "";
            _msg_script._string3_2 = "";
            _msg_script._string4_1 = "";
            _msg_script._string4_2 = "";
            _msg_script._string5_1 = "";
            _msg_script._string5_2 = "";
            _msg_script._string6_1 = "";
            _msg_script._string6_2 = "";
            _msg_script._string7_1 = "";
            _msg_script._string7_2 = "";
            _msg_script._string8_1 = "";
            _msg_script._string8_2 = "";
            _msg_script._string9_1 = "";
            _msg_script._string9_2 = "";
        }
        else
        {
            _msg_script._amount = 2;

            if (_master_script._gengo == "jp")
            {
                _msg_script._string1_1 = "オーダーは<color=red>" + _name_pizza1 + "</color>だ！";
                _msg_script._string1_2 = "";
                _msg_script._string2_1 = "まずはお手本を覚えろ！";
            }
            else if (_master_script._gengo == "en")
            {
                _msg_script._string1_1 = "The order is <color=red>" + _name_pizza1 + "</color>！";
                _msg_script._string1_2 = "";
                _msg_script._string2_1 = "Memorize the recipe first!";
            }
            else
            {
                _msg_script._string1_1 = "订单是<color=red>" + _name_pizza1 + "</color>! ";
                _msg_script._string1_2 = "";
                _msg_script._string2_1 = "先记住食谱! ";
            }
             
            _msg_script._string2_2 = "";
            _msg_script._string3_1 = "";
            _msg_script._string3_2 = "";
            _msg_script._string4_1 = "";
            _msg_script._string4_2 = "";
            _msg_script._string5_1 = "";
            _msg_script._string5_2 = "";
            _msg_script._string6_1 = "";
            _msg_script._string6_2 = "";
            _msg_script._string7_1 = "";
            _msg_script._string7_2 = "";
            _msg_script._string8_1 = "";
            _msg_script._string8_2 = "";
            _msg_script._string9_1 = "";
            _msg_script._string9_2 = "";
        }

        // Hands the filled slots to the message script. Update later waits for its _state to reach
        // 3 before moving on.
        _msg_script._get_text();
    }

    //制限時間が終わった後の一言
    void _start_msg2()
    {
        // Time-up message: a single line in the selected language, with every other slot cleared.
        _obj_msg1.SetActive(true);

        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "はい終わり終わり！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "It's Over! Over!";
        }
        else
        {
            _msg_script._string1_1 = "结束了! 结束了! ";
        }
        
        _msg_script._string1_2 = "";
        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
        _msg_script._string4_1 = "";
        _msg_script._string4_2 = "";
        _msg_script._string5_1 = "";
        _msg_script._string5_2 = "";
        _msg_script._string6_1 = "";
        _msg_script._string6_2 = "";
        _msg_script._string7_1 = "";
        _msg_script._string7_2 = "";
        _msg_script._string8_1 = "";
        _msg_script._string8_2 = "";
        _msg_script._string9_1 = "";
        _msg_script._string9_2 = "";

        _msg_script._get_text();
    }

    //予算サジェスト
    void _start_msg3()
    {
        // Budget message. Both budgets are computed from the order, then one line names the pizza
        // to build now and the second line states that pizza's budget.
        _obj_msg1.SetActive(true);

        //1枚目予算算出
        _yosan1 = 0;
        // Dough budget is 30, 40 or 70 for types 1-3, matching the dough charges; any other type
        // adds nothing here.
        if (_master_script._order1_dough == 1) { _yosan1 = 30; }
        if (_master_script._order1_dough == 2) { _yosan1 = 40; }
        if (_master_script._order1_dough == 3) { _yosan1 = 70; }

        // A flat 30 for sauce, the charge of every sauce handler, then a fixed price per ordered
        // unit of each ingredient. For example, dough 2 with two of cheese 1 and one of meat 3
        // gives 40 + 30 + 40 + 70 = 180.
        _yosan1 = _yosan1 + 30;
        _yosan1 = _yosan1 + _master_script._order1_c1 * 20 + _master_script._order1_c2 * 10 + _master_script._order1_c3 * 15 + _master_script._order1_c4 * 15 + _master_script._order1_c5 * 10;
        _yosan1 = _yosan1 + _master_script._order1_m1 * 15 + _master_script._order1_m2 * 20 + _master_script._order1_m3 * 70 + _master_script._order1_m4 * 15 + _master_script._order1_m5 * 30 + _master_script._order1_m6 * 30;
        _yosan1 = _yosan1 + _master_script._order1_s1 * 40 + _master_script._order1_s2 * 20 + _master_script._order1_s3 * 30 + _master_script._order1_s4 * 30;
        _yosan1 = _yosan1 + _master_script._order1_v1 * 20 + _master_script._order1_v2 * 20 + _master_script._order1_v3 * 10 + _master_script._order1_v4 * 20 + _master_script._order1_v5 * 15 + _master_script._order1_v6 * 10 + _master_script._order1_v7 * 10 + _master_script._order1_v8 * 50;

        //2枚目予算算出
        _yosan2 = 0;
        // The second budget uses the same prices. With no second order, it still includes the flat
        // 30 for sauce.
        if (_master_script._order2_dough == 1) { _yosan2 = 30; }
        if (_master_script._order2_dough == 2) { _yosan2 = 40; }
        if (_master_script._order2_dough == 3) { _yosan2 = 70; }

        _yosan2 = _yosan2 + 30;
        _yosan2 = _yosan2 + _master_script._order2_c1 * 20 + _master_script._order2_c2 * 10 + _master_script._order2_c3 * 15 + _master_script._order2_c4 * 15 + _master_script._order2_c5 * 10;
        _yosan2 = _yosan2 + _master_script._order2_m1 * 15 + _master_script._order2_m2 * 20 + _master_script._order2_m3 * 70 + _master_script._order2_m4 * 15 + _master_script._order2_m5 * 30 + _master_script._order2_m6 * 30;
        _yosan2 = _yosan2 + _master_script._order2_s1 * 40 + _master_script._order2_s2 * 20 + _master_script._order2_s3 * 30 + _master_script._order2_s4 * 30;
        _yosan2 = _yosan2 + _master_script._order2_v1 * 20 + _master_script._order2_v2 * 20 + _master_script._order2_v3 * 10 + _master_script._order2_v4 * 20 + _master_script._order2_v5 * 15 + _master_script._order2_v6 * 10 + _master_script._order2_v7 * 10 + _master_script._order2_v8 * 50;

        //メッセージ生成
        if (_phase == 1)//phase1でのmessage
        {
            // Picks the order number and name for the pizza currently being built.
            _number_pizza = _master_script._order_pizza1;
            _name_pizza = _name_pizza1;
        }
        else//phase2でのmessage
        {
            _number_pizza = _master_script._order_pizza2;
            _name_pizza = _name_pizza2;
        }

        //メッセージ生成
        if (_master_script._order_pizza2 != 0)
        {
            // With two orders, the first line says whether this is the first or the next pizza.
            // With one order, it is a fixed remark instead.
            if (_master_script._gengo == "jp")
            {
                if (_phase == 1)
                {
                    _message1 = "まず<color=red>";
                }
                else
                {
                    _message1 = "次に<color=red>";
                }

                _message1 = _message1 + _name_pizza + "</color>だ！";
            }
            else if (_master_script._gengo == "en")
            {
                if (_phase == 1)
                {
                    _message1 = "First, make <color=red>";
                }
                else
                {
                    _message1 = "Next, make <color=red>";
                }

                _message1 = _message1 + _name_pizza + "</color>！";
            }
            else
            {
                if (_phase == 1)
                {
                    _message1 = "首先, 做<color=red>";
                }
                else
                {
                    _message1 = "接着, 做<color=red>";
                }

                _message1 = _message1 + _name_pizza + "</color>! ";
            }
        }
        else
        {
            if (_master_script._gengo == "jp")
            {
                _message1 = "よしもう覚えたな！";
            }
            else if (_master_script._gengo == "en")
            {
                _message1 = "Okey, it's enough, right!?";
            }
            else
            {
                _message1 = "好了, 够了吧, 对吧!?";
            }
        }

        // The second line always starts with the same warning and then gets the current pizza's
        // budget appended, followed by "G".
        if (_master_script._gengo == "jp")
        {
            _message2 = "<color=red>余計な事</color>はするなよ！";
        }
        else if (_master_script._gengo == "en")
        {
            _message2 = "DON'T DO ANITHING <color=red>UNNECESSARY</color>！";
        }
        else
        {
            _message2 = "不要做任何<color=red>多余的事</color>!";
        }

        if (_phase == 1)
        {
            if (_master_script._gengo == "jp")
            {
                // ToString("f0") on the integer budget writes whole digits, for example 180
                // becomes "180".
                _message2 = _message2 + "予算は<color=red>" + _yosan1.ToString("f0") + "G</color>！";
            }
            else if (_master_script._gengo == "en")
            {
                _message2 = _message2 + "The budget is <color=red>" + _yosan1.ToString("f0") + "G</color>！";
            }
            else
            {
                _message2 = _message2 + "预算是<color=red>" + _yosan1.ToString("f0") + "G</color>! ";
            }
        }
        else
        {
            if (_master_script._gengo == "jp")
            {
                _message2 = _message2 + "予算は<color=red>" + _yosan2.ToString("f0") + "G</color>！";
            }
            else if (_master_script._gengo == "en")
            {
                _message2 = _message2 + "The budget is <color=red>" + _yosan2.ToString("f0") + "G</color>！";
            }
            else
            {
                _message2 = _message2 + "预算是<color=red>" + _yosan2.ToString("f0") + "G</color>! ";
            }
        }

        // Both lines go into the first slot pair of a one-page message, and every later slot is
        // cleared.
        _msg_script._amount = 1;
        _msg_script._string1_1 = _message1;
        _msg_script._string1_2 = _message2;
        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
        _msg_script._string4_1 = "";
        _msg_script._string4_2 = "";
        _msg_script._string5_1 = "";
        _msg_script._string5_2 = "";
        _msg_script._string6_1 = "";
        _msg_script._string6_2 = "";
        _msg_script._string7_1 = "";
        _msg_script._string7_2 = "";
        _msg_script._string8_1 = "";
        _msg_script._string8_2 = "";
        _msg_script._string9_1 = "";
        _msg_script._string9_2 = "";

        _msg_script._get_text();
    }

    //ピザ焼けた後の一言
    void _start_msg4()
    {
        // Baked message shown in state 20: one line in the selected language. After it is
        // acknowledged, the state 21 step ends the round.
        _obj_msg1.SetActive(true);

        _msg_script._amount = 1;
        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "よし！焼けたな！  行ってこい！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "OK! It's baked perfectly! Time to Deliver!";
        }
        else
        {
            _msg_script._string1_1 = "好的! 烘焙得刚刚好! 现在是时候送货了! ";
        }
        
        _msg_script._string1_2 = "";
        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
        _msg_script._string4_1 = "";
        _msg_script._string4_2 = "";
        _msg_script._string5_1 = "";
        _msg_script._string5_2 = "";
        _msg_script._string6_1 = "";
        _msg_script._string6_2 = "";
        _msg_script._string7_1 = "";
        _msg_script._string7_2 = "";
        _msg_script._string8_1 = "";
        _msg_script._string8_2 = "";
        _msg_script._string9_1 = "";
        _msg_script._string9_2 = "";

        _msg_script._get_text();
    }
}
