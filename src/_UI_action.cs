/*
 * Runs the menu and dialog layer for one scene. Update turns four inputs read from _master_script
 * into one-shot presses, then sends confirm to _action, cancel to _cancel and pause to _open_menu,
 * and plays a frame-counted departure slide. _action dispatches on the public command code _sousa
 * and on a set of 0/1 state flags. Each handler toggles GameObjects, sets Time.timeScale, switches
 * the input action map and writes shared fields on _master_script, _black_script and the tutorial
 * script. _crash scores a failed run by writing negative markers into the per-try times, then
 * picks between the crash menu and _finish_game. _start_msg fills the message script's strings by
 * _t_shinkou, week, day and language, and _close_msg reopens the shop menus once that script
 * reports state 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// None of the public references below is null-checked anywhere in this class, so a reference left
/// unassigned throws on the first frame or call that uses it rather than at start-up.
/// </summary>
public class _UI_action : MonoBehaviour
{
    /// <summary>
    /// _master_script is the shared hub: input actions, run state (_state, _pause, _t_drive,
    /// _t_shinkou, _try, _day, _week, _time_table), the per-try times, the order fields and saving
    /// are all read or written through it.
    /// </summary>
    public _master _master_script;
    /// <summary>
    /// _bike_script._dead is 0 while the run is live. This class treats 1 and 2 alike, and gives 3
    /// and 4 each their own time marker in _crash. Any nonzero value also opens confirm and cancel
    /// handling in Update.
    /// </summary>
    public _bike _bike_script;
    /// <summary>
    /// _black_script._state is written as a hand-off signal: 1 from _finish_game and _day_time, 3
    /// from _close_hyoka, 4 from _accept_order, 20 from _open_foodshop and 100 from _close_msg.
    /// When it reads 2, the next confirm goes only to _close_hyoka.
    /// </summary>
    public _black _black_script;
    public _goal _goal_script1;//orderの地点。受け渡し時はgoal1を使う
    public _goal _goal_script2;//orderの地点。受け渡し時はgoal1を使う
    /// <summary>
    /// _look_order and _free_drive call _get_order on this script and on both goal scripts right
    /// after _master_script._set() in the same call, so all three read whatever _set left in place.
    /// </summary>
    public _arrow_kanri _arrow_script;
    /// <summary>
    /// _start_msg fills this script's strings, and Update polls it every frame. Its state 3
    /// triggers _close_msg.
    /// </summary>
    public _message _msg_script;
    /// <summary>
    /// Used here for _start_msg_keikoku from _action, for clearing _goal_script._state in _retry,
    /// and for _msg_keikoku_script._end in _close_menu.
    /// </summary>
    public _tutorial_drive _tutorial_drive_script;
    public _opening _opening_script;
    public _option _option_script;
    public _shop _shop_script;

    //入力checkのみ
    public int _pressed_submit;
    /// <summary>
    /// Each _pressed_ field is a three-state latch: 0 released, 1 pressed and not yet handled, 2
    /// handled and still held. Update sets 1 only from 0 and clears to 0 on release, so one press
    /// fires at most once however long it is held.
    /// </summary>
    public int _pressed_cancel;
    /// <summary>
    /// _pressed_pause opens the menu while _pause is 0, and _pressed_pauseUI closes it through
    /// _cancel while _pause is nonzero. Both are checked only in run state 2 with a live bike.
    /// </summary>
    public int _pressed_pause;
    public int _pressed_pauseUI;
    //状態
    public int _sousa;
    
    //UI
    public GameObject _menu;
    public GameObject _menu_crash;
    public GameObject _menu_map;
    public GameObject _menu_t;
    public GameObject _menu_t_crash;
    public GameObject _menu_t_clear;
    public GameObject _menu_t_finish;
    public GameObject _menu_haitatsu;
    public GameObject _menu_haitatsu_end;
    public GameObject _keikoku;
    public GameObject _keikoku_giveup;
    public GameObject _shop;
    public GameObject _shop_menu_order;
    public GameObject _shop_menu_main;
    public GameObject _shop_menu_main2;
    public GameObject _inventory;

    /// <summary>
    /// _ready_drive shows _obj_ready while _state_ready is 1, and _ready_start hides it when the
    /// slide begins.
    /// </summary>
    public GameObject _obj_ready;
    /// <summary>
    /// _obj_kirikae is the logo that Update slides through _tr_kirikae while _state_ready is 2.
    /// Start and the end of the slide hide it.
    /// </summary>
    public GameObject _obj_kirikae;
    public GameObject _obj_msg;
    public GameObject _obj_staffcard;
    public GameObject _obj_menu_freedrive;
    public GameObject _obj_menu_t_drive_pause;
    public GameObject _obj_menu_t_drive_crash;

    /// <summary>
    /// _t_drive_next shows these three in turn as _t_drive enters the 11, 21 and 31 blocks, hiding
    /// the previous one each time. _finish_game hides all three.
    /// </summary>
    public GameObject _obj_t2;
    public GameObject _obj_t3;
    public GameObject _obj_t4;

    //仕事開始時のヒント
    public GameObject _obj_tips1;//初日 
    /// <summary>
    /// _retry and _t_drive_next hide all six tip objects. Nothing in this class shows them.
    /// </summary>
    public GameObject _obj_tips2;//台風
    public GameObject _obj_tips3;//坂
    public GameObject _obj_tips4;//踏切
    public GameObject _obj_tips5;//雪
    public GameObject _obj_tips6;//夜

    /// <summary>
    /// _obj_nannido_set is hidden when the _nannido choice is confirmed. _keikoku_nannido is the
    /// confirmation panel that _nannido shows and _close_keikoku_nannido hides.
    /// </summary>
    public GameObject _obj_nannido_set;
    public GameObject _keikoku_nannido;

    public GameObject _obj_demo;

    public GameObject _obj_option;

    /// <summary>
    /// On week 1 day 1, _open_keikoku_giveup shows _obj_tencho_ikari instead of the give-up panel.
    /// _close_menu and _retry hide it.
    /// </summary>
    public GameObject _obj_tencho_ikari;

    /// <summary>
    /// _close_msg shows _obj_kyuryo when _start_msg set _kyuryo and _time_table is below 1.
    /// _free_drive and _day_time hide it.
    /// </summary>
    public GameObject _obj_kyuryo;

    //nagasugi
    public GameObject _result;
    /// <summary>
    /// The result panel's Transform is moved to three fixed spots: (0,400,0) as the default in
    /// _retry, _close_order and _t_drive_next; (-550,400,0) while the map view is open; and
    /// (600,0,0) when the map closes with _master_script._target at 0.
    /// </summary>
    public Transform _tr_result;

    /// <summary>
    /// Most _state_ flags are 0 or 1 and mark which modal panel owns the next confirm or cancel.
    /// _action and _cancel test them before looking at _sousa, so an open modal shadows the menu
    /// command under it.
    /// </summary>
    public int _state_keikoku;
    public int _state_keikoku_giveup;
    public int _state_camera;
    public int _state_crash;
    /// <summary>
    /// _state_ready: 0 idle, 1 ready screen waiting for confirm, 2 departure slide counting down in
    /// Update.
    /// </summary>
    public int _state_ready;
    public int _state_freedrive;
    public int _state_lookorder;
    public int _state_keikoku_nannido;
    public int _state_opening_option;
    public int _state_orderlist;
    /// <summary>
    /// _state_inventory is private and set only by _open_inventory. It is the first check in both
    /// _action and _cancel, so either button just closes the inventory.
    /// </summary>
    int _state_inventory;

    /// <summary>
    /// _time_ready counts frames of the departure slide from 60 down to 0. It drops by one per
    /// Update call, so the slide's length in seconds depends on frame rate, and Time.timeScale does
    /// not affect it.
    /// </summary>
    int _time_ready;
    public Transform _tr_kirikae;
    /// <summary>
    /// _start_msg sets _kyuryo to 1 for the week 2, week 3 and later day-1 messages. _close_msg
    /// consumes and clears it, and _t_drive_next also clears it.
    /// </summary>
    int _kyuryo;
    /// <summary>
    /// _lisa_morning is recomputed only in the _start_msg branch for _time_table values other than
    /// 1. The later _time_table 1 branch reads whatever value an earlier call left here.
    /// </summary>
    public int _lisa_morning;

    //camera
    public Transform _tr_menu;

    //audio clip
    public AudioSource _as;
    public AudioClip _se_confirm;//Ok 
    public AudioClip _se_fukashi_dai;//仕事へ行きましょう、店員さん・・・``
    public AudioClip _se_man_start;//スタート`
    public AudioClip _se_chalk;
    public AudioClip _se_ng;
    public AudioClip _se_star;
    public AudioClip _voice_tencho;//てんちょうの怒りボイス

    //checker
    public int _pizza;
    public string _name_pizza="";
    /// <summary>
    /// _random holds 0–9 from Random.Range(0,10) in _start_msg. Values 0–2, 3–5 and 6–9 pick the
    /// three standard greetings, so they come up 3, 3 and 4 times in ten.
    /// </summary>
    int _random;
    /// <summary>
    /// Computed in _crash: 1 when the current order counts as a success in some try, otherwise 0.
    /// It only decides whether week 1 day 1 pulls _try back.
    /// </summary>
    int _seikou_haitatsu;
    // Start is called before the first frame update
    void Start()
    {
        // _syokika runs first so every panel it covers starts hidden. The logo is hidden
        // separately because _syokika does not touch it.
        _syokika();
        _obj_kirikae.SetActive(false);
    }
    void OnEnable()
    {
        // The message object is hidden whenever this component is enabled, and only _start_msg
        // shows it again.
        _obj_msg.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        //入力
        if (_pressed_submit == 0 && _master_script._input_submit.IsPressed())
        {
            // Rising edge only: a latch that is still 2 from a handled press cannot become 1 until
            // the button has been released.
            _pressed_submit = 1;
        }else if(_pressed_submit != 0 && _master_script._input_submit.IsPressed() == false)
        {
            // Release resets the latch from 1 or 2. A 1 that was never handled, because its
            // condition below stayed false, is dropped here.
            _pressed_submit = 0;
        }
        if (_pressed_cancel == 0 && _master_script._input_cancel.IsPressed())
        {
            _pressed_cancel = 1;
        }else if (_pressed_cancel != 0 && _master_script._input_cancel.IsPressed() == false)
        {
            _pressed_cancel = 0;
        }
        if (_pressed_pause == 0 && _master_script._input_pause.IsPressed())
        {
            _pressed_pause = 1;
        }
        else if (_pressed_pause != 0 && _master_script._input_pause.IsPressed() == false)
        {
            _pressed_pause = 0;
        }
        if (_pressed_pauseUI == 0 && _master_script._input_pauseUI.IsPressed())
        {
            _pressed_pauseUI = 1;
        }
        else if (_pressed_pauseUI != 0 && _master_script._input_pauseUI.IsPressed() == false)
        {
            _pressed_pauseUI = 0;
        }

        //アクション
        if(_master_script._state == 0 || _master_script._pause==1 || _bike_script._dead != 0)
        {
            // Confirm is taken in run state 0, in the pause state, or after a crash. An unhandled
            // 1 stays 1 while the button is held, so it fires as soon as one of these conditions
            // becomes true.
            if(_pressed_submit == 1)
            {
                _pressed_submit = 2;
                // The press is marked handled before _action runs, so it is spent whichever branch
                // _action takes.
                _action();
            }
        }
        // Outside state 0, cancel works only while paused or crashed. In state 0 it always reaches
        // _cancel.
        if(_master_script._state != 0)
        {
            if ((_master_script._pause == 1 || _bike_script._dead != 0) && _pressed_cancel == 1)
            {
                _pressed_cancel = 2;
                _cancel();
            }
        }else if(_pressed_cancel == 1)
        {
            _pressed_cancel = 2;
            _cancel();
        }

        //pauseとread
        if(_master_script._state == 2 && _bike_script._dead == 0)
        {
            // Opening and closing use separate actions. Closing goes through _cancel, so the modal
            // priorities there still apply and an open option or inventory panel closes before the
            // pause menu does.
            if(_master_script._pause == 0)
            {
                if(_pressed_pause == 1)
                {
                    _pressed_pause = 2;
                    _open_menu();
                }
            }
            else
            {
                if(_pressed_pauseUI == 1)
                {
                    _pressed_pauseUI = 2;
                    _cancel();
                }
            }
        }

        //_obj_kirikae　出発時のロゴ
        if(_state_ready == 2)
        {
            // Slide timeline from _time_ready 60: at 50 the _se_fukashi_dai clip plays, at 30 the
            // drive starts, and at 0 the logo hides and _state_ready returns to 0.
            _time_ready--;
            if(_time_ready == 50)
            {
                _as.PlayOneShot(_se_fukashi_dai);
            }
            if(_time_ready == 30)
            {
                // At frame 30 the formula below puts the logo at x = 0, so the drive starts while
                // the logo is centred.
                _master_script._start_drive();
            }
            if(_time_ready == 0)
            {
                _obj_kirikae.SetActive(false);
                _state_ready = 0;
            }
            // x = 5760*t/60 - 2880 in integer math, which is exactly 96*t - 2880. t=60 gives 2880,
            // t=30 gives 0 and t=0 gives -2880, so the logo crosses right to left at 96 units per
            // frame.
            _tr_kirikae.localPosition = new Vector3(5760*_time_ready/60-2880,0,0);
        }

        // Polled every frame, so _close_msg runs on each frame that _msg_script._state reads 3.
        if(_msg_script._state == 3)
        {
            _close_msg();
        }
    }

    /// <summary>
    /// Clears _state_crash and hides the main, crash, map, _keikoku, result, shop, order, shop-main
    /// and staff-card panels. Callers that need the shop visible show it again after this call.
    /// </summary>
    public void _syokika()//shoptimeの状態にする  
    {
        _state_crash = 0;
        _menu.SetActive(false);
        _menu_crash.SetActive(false);
        _menu_map.SetActive(false);
        _keikoku.SetActive(false);
        _result.SetActive(false);
        _shop.SetActive(false);
        _shop_menu_order.SetActive(false);
        _shop_menu_main.SetActive(false);
        _obj_staffcard.SetActive(false);
    }
    //入力時アクション
    public void _action()//OKやYesのボタンが押された時Enter+ゲームパッドのボタン(例E)
    {
        // First chain: a pending modal takes this press. The chain has no return, so the
        // _black_script check and the _sousa dispatch below still run in the same call.
        if (_state_inventory == 1)
        {
            _close_inventory();
        }
        else if(_state_keikoku_nannido == 1)
        {
            // Confirming the _keikoku_nannido panel finishes the game with the level _nannido
            // already stored in _master_script.
            _state_keikoku_nannido = 0;
            _obj_nannido_set.SetActive(false);
            _finish_game();
            _as.PlayOneShot(_se_star);
        }else if(_state_ready == 1)
        {
            _ready_start();
            _as.PlayOneShot(_se_man_start);
        }
        else if(_state_keikoku == 1)
        {
            // Confirming the _keikoku panel writes -10 into both times of the current try (1–3)
            // before _retry moves on to the next try. A _try outside 1–3 leaves every time
            // unchanged.
            if(_master_script._try == 1)
            {
                _master_script._time1_1 = -10;
                _master_script._time1_2 = -10;
            }
            if(_master_script._try == 2)
            {
                _master_script._time2_1 = -10;
                _master_script._time2_2 = -10;
            }
            if(_master_script._try == 3)
            {
                _master_script._time3_1 = -10;
                _master_script._time3_2 = -10;
            }
            _retry();
            _as.PlayOneShot(_se_confirm);
        }else if(_state_keikoku_giveup == 1)
        {
            // _sousa is cleared before _finish_game, so the dispatch below finds nothing to run
            // for this press.
            _sousa = 0;
            _finish_game();
            _as.PlayOneShot(_se_confirm);
        }
        // Black-screen state 2 overrides every command: the press goes only to _close_hyoka and
        // returns before _sousa is read.
        if(_black_script._state == 2)
        {
            _sousa = 0;
            _close_hyoka();
            _as.PlayOneShot(_se_confirm);
            return;
        }

        // One shared confirm sound for every nonzero code except 3, 4, 8, 10 and 17. Code 3 plays
        // its own sound in _open_keikoku, 4 and 10 play the NG sound, 8 plays the star sound, and
        // 17 quits without a sound.
        if(_sousa != 0 && _sousa != 3 && _sousa != 4 && _sousa != 8 && _sousa != 10 && _sousa != 17)
        {
            _as.PlayOneShot(_se_confirm);
        }
        // _sousa is the command code a confirm runs: 1–36 are single actions, 61–63 are shop
        // actions, and 101 or above opens the order view. The checks are separate ifs, so a
        // handler that changes _sousa could match a later check in the same call. _close_keikoku
        // sets 3 from 4, but 3 is tested earlier, so it does not chain.
        if (_sousa == 1)//微差
        {
            _open_menu();
        }
        if (_sousa == 2)//微差
        {
            _close_menu();
        }
        if(_sousa == 3)
        {
            _open_keikoku();
        }
        if(_sousa == 4)
        {
            _close_keikoku();
            _as.PlayOneShot(_se_ng);
        }
        if(_sousa == 5)
        {
            _retry();
        }
        if(_sousa == 6)//微差
        {
            _camera_kirikae();
        }
        if(_sousa == 8)
        {
            _accept_order();
            _as.PlayOneShot(_se_star);
        }
        if(_sousa == 10)
        {
            _close_order();
            _as.PlayOneShot(_se_ng);
        }
        if(_sousa == 11)
        {
            // When _t_drive is nonzero and _t_shinkou is below 2, the tutorial script shows its
            // own warning. Otherwise the game finishes at once.
            if(_master_script._t_drive > 0 && _master_script._t_shinkou < 2)
            {
                _tutorial_drive_script._start_msg_keikoku();
            }
            else
            {
                _finish_game();
            }
        }
        if(_sousa == 12)
        {
            _open_keikoku_giveup();
        }
        if(_sousa == 13)
        {
            _open_orderlist();
        }
        if(_sousa == 14)
        {
            _close_orderlist();
        }
        // Any code of 101 or above opens the order view. In this class the number itself is not
        // read again: _look_order uses whatever _master_script._set() prepares.
        if(_sousa >= 101)
        {
            _look_order();
        }
        if(_sousa == 15)
        {
            _free_drive();
        }
        if(_sousa == 16)
        {
            _day_time();
        }
        if(_sousa == 17)
        {
            _quit();
        }
        if(_sousa == 18)
        {
            _open_menu_freedrive();
        }
        if(_sousa == 19)
        {
            _close_menu_freedrive();
        }
        if(_sousa == 20)
        {
            _t_drive();
        }
        if(_sousa == 21)
        {
            _t_drive_next();
        }
        // 22, 23 and 24 store _nannido levels 3, 2 and 1 in _nannido and open the confirmation
        // panel.
        if(_sousa >= 22 && _sousa <= 24)
        {
            _nannido();
        }
        if(_sousa >= 25 && _sousa <= 26)
        {
            _kaitou();
        }
        if(_sousa == 29)
        {
            _open_option();
        }
        if(_sousa == 30)
        {
            _close_option();
        }
        if(_sousa == 36)
        {
            _apply_screen();
        }
        if(_sousa == 61)
        {
            _back_title();
        }
        if (_sousa == 62)
        {
            _open_foodshop();
        }
        if(_sousa == 63)
        {
            _open_inventory();
        }
        
    }
    public void _cancel()//cancel ボタンが押された時Backspace+ゲームパッドのselectボタン（缶やとばの）
    {
        // Cancel checks modals in a fixed priority and returns after closing one: inventory, order
        // list, options, then the _nannido panel. The checks after these apply only when _t_drive
        // is 0.
        if (_state_inventory == 1)
        {
            _close_inventory();
            return;
        }
        if (_state_orderlist == 1)
        {
            _close_orderlist();
             _as.PlayOneShot(_se_ng);
            return;
        }
        if (_state_opening_option == 1)
        {
            _close_option();
            _as.PlayOneShot(_se_ng);
            return;
        }
        if (_state_keikoku_nannido == 1)
        {
            _close_keikoku_nannido();
            _as.PlayOneShot(_se_ng);
            return;
        }

        // While _t_drive is nonzero, only the four modals above respond to cancel. The order view,
        // free-drive menu, both _keikoku panels and the pause menu ignore it.
        if(_master_script._t_drive == 0)
        {
            if(_state_lookorder == 1)
            {
                _close_order();
                _as.PlayOneShot(_se_ng);
                return;
            }
            if(_state_freedrive == 1)
            {
                _close_menu_freedrive();
                _as.PlayOneShot(_se_ng);
                return;
            }
            if(_state_keikoku == 1)
            {
                _close_keikoku();
                _as.PlayOneShot(_se_ng);
                return;
            }
            if(_state_keikoku_giveup == 1)
            {
                _close_keikoku_giveup();
                _as.PlayOneShot(_se_ng);
                return;
            }
            // Closing the pause menu by cancel plays the confirm sound, not the NG sound used for
            // the other closes.
            if(_master_script._pause == 1 && _master_script._state == 2)
            {
                _close_menu();
                _as.PlayOneShot(_se_confirm);
            }
        }
    }
    //入力時アクション本体
    public void _open_menu()//ゲームパッドのstartボタン（US版で言う三に＋）こと Esc
    {
        // _t_drive values 1–99 get their own pause panel and set _pause to 1 here. The normal menu
        // branch does not write _pause.
        if(_master_script._t_drive > 0 && _master_script._t_drive < 100)//太郎ドライブ時
        {
            _master_script._pause = 1;
            _obj_menu_t_drive_pause.SetActive(true);
        }
        else
        {
            _menu.SetActive(true);
        }
        // The result panel is shown only when an order exists, that is when _order_pizza1 is
        // nonzero.
        if (_master_script._order_pizza1 != 0)
        {
            _result.SetActive(true);
        }

        // Input moves to the UI map and game time stops. _close_menu and _retry undo both.
        _master_script._pi.SwitchCurrentActionMap("UI");
        _master_script._music_pause();
        Time.timeScale = 0;
    }
    void _close_menu()//微差
    {
        // If _camera_kirikae left the map view open, it is closed first so the menu returns to its
        // origin.
        if(_state_camera == 1)
        {
            _state_camera = 0;
            _tr_menu.localPosition = new Vector3(0,0,0);
            _master_script._close_map();
        }
        if(_master_script._t_drive > 0)
        {
            _obj_menu_t_drive_pause.SetActive(false);
            _master_script._pause = 0;
            _tutorial_drive_script._msg_keikoku_script._end();
        }
        else
        {
            _menu.SetActive(false);
        }

        // The _keikoku panels, _obj_tencho_ikari and the result panel are hidden whichever menu
        // was open, so none of them outlives the pause.
        _obj_tencho_ikari.SetActive(false);
        _keikoku_giveup.SetActive(false);
        _keikoku.SetActive(false);
        _result.SetActive(false);

        _master_script._pi.SwitchCurrentActionMap("Player");
        _master_script._music_unpause();
        Time.timeScale = 1;
    }
    void _open_keikoku()
    {
        // With no order there is nothing to score, so the game retries at once without the
        // _keikoku panel.
        if(_master_script._order_pizza1 == 0)
        {
            _retry();
            _sousa = 0;
            _as.PlayOneShot(_se_confirm);
            return;
        }
        // While tries remain, the panel is shown and its flag makes the next confirm take the -10
        // marking and _retry branch at the top of _action.
        if(_master_script._try < 3)
        {
            _keikoku.SetActive(true);
            _state_keikoku = 1;
            _sousa = 0;
            _as.PlayOneShot(_se_confirm);
        }else
        {
            // Once _try has reached 3, only week 1 day 1 still allows a retry. Any other day plays
            // the NG sound and changes nothing.
            if(_master_script._day == 1 && _master_script._week == 1)
            {
                _retry();
                _sousa = 0;
                _as.PlayOneShot(_se_confirm);
            }else
            {
                _as.PlayOneShot(_se_ng);
            }
        }
        
        
    }
    void _close_keikoku()
    {
        _keikoku.SetActive(false);
        _state_keikoku = 0;
        // _sousa goes back to 3, so the next confirm reopens this panel.
        _sousa = 3;
    }
    /// <summary>
    /// Sets up a fresh attempt: it closes every panel and the map view, restores Player input and
    /// time, calls _master_script._reset, and moves _try to the next try without going past 3.
    /// </summary>
    public void _retry()
    {
        _syokika();//menuを閉じる
        //camera_kirikaeでモニター見てたら
        if(_state_camera == 1)
        {
            _state_camera = 0;
            _tr_menu.localPosition = new Vector3(0,0,0);
            _master_script._close_map();
        }
        // The Player map is set here. When _t_drive is nonzero, the branch below switches to UI
        // again, and that later call is the one in effect.
        _master_script._pi.SwitchCurrentActionMap("Player");
        Time.timeScale = 1;
        _state_keikoku = 0;
        _state_keikoku_giveup = 0;
        _state_ready = 0;
        _menu.SetActive(false);
        _obj_menu_t_drive_pause.SetActive(false);
        _obj_menu_t_drive_crash.SetActive(false);
        _obj_tips1.SetActive(false);
        _obj_tips2.SetActive(false);
        _obj_tips3.SetActive(false);
        _obj_tips4.SetActive(false);
        _obj_tips5.SetActive(false);
        _obj_tips6.SetActive(false);
        _keikoku.SetActive(false);
        _obj_tencho_ikari.SetActive(false);
        _tr_result.localPosition = new Vector3(0, 400, 0);
        _result.SetActive(false);
        _master_script._reset();
        // Example: _try 2 becomes 3, while _try 3 becomes 4 and is clamped back to 3, so the last
        // try repeats.
        _master_script._try++;
        if(_master_script._try > 3)
        {
            _master_script._try = 3;
        }
        // A _t_drive retry waits in _pause 2 on the UI map and clears the tutorial goal state.
        if(_master_script._t_drive > 0)
        {
            _master_script._pi.SwitchCurrentActionMap("UI");
            _master_script._pause = 2;
            _tutorial_drive_script._goal_script._state = 0;
        }
        // Each block of ten _t_drive values is rewound to its first value plus 3: 1–10 become 4,
        // 11–20 become 14, and so on up to 51–60 becoming 54. Example: 17 becomes 14. Values above
        // 60 stay as they are.
        if(_master_script._t_drive > 0 && _master_script._t_drive < 11)
        {
            _master_script._t_drive = 1 + 3;
        }
        if(_master_script._t_drive > 10 && _master_script._t_drive < 21)
        {
            _master_script._t_drive = 11 + 3;
        }
        if(_master_script._t_drive > 20 && _master_script._t_drive < 31)
        {
            _master_script._t_drive = 21 + 3;
        }
        if(_master_script._t_drive > 30 && _master_script._t_drive < 41)
        {
            _master_script._t_drive = 31 + 3;
        }
        if(_master_script._t_drive > 40 && _master_script._t_drive < 51)
        {
            _master_script._t_drive = 41 + 3;
        }
        if(_master_script._t_drive > 50 && _master_script._t_drive < 61)
        {
            _master_script._t_drive = 51 + 3;
        }
    }
    //定食屋から外に出す
    void _camera_kirikae()//微差
    {
        // Toggles the map view. Opening it moves the menu to (-600,-300,0) and the result panel
        // aside. Closing it returns the menu to the origin and puts the result panel at (600,0,0)
        // only when _master_script._target is 0.
        if(_state_camera == 0)
        {
            _state_camera = 1;
            _tr_menu.localPosition = new Vector3(-600,-300,0);
            _tr_result.localPosition = new Vector3(-550, 400, 0);
            _master_script._open_map();
        }else
        {
            _state_camera = 0;
            _tr_menu.localPosition = new Vector3(0,0,0);
            if(_master_script._target == 0)
            {
                _tr_result.localPosition = new Vector3(600, 0, 0);
            }else
            {
                _tr_result.localPosition = new Vector3(0, 400, 0);
            }
            _master_script._close_map();
        }
        
    }
    //危ない
    public void _crash()//クラッシュ時の共通処理
    {
        // _state_crash marks that crash handling has run. _syokika clears it.
        _state_crash = 1;

        //バイク状態判定
        if(_bike_script._dead == 1 || _bike_script._dead == 2)
        {
            // Crash types 1 and 2 only fill times still near zero (|t| < 0.1) with -100, leaving
            // earlier markers and positive times alone. Example: try 1 times 0 and 45.2 become
            // -100 and 45.2.
            if(_master_script._try == 1)
            {
                if(Mathf.Abs(_master_script._time1_1) < 0.1f)
                {
                    _master_script._time1_1 = -100;
                }
                if(Mathf.Abs(_master_script._time1_2) < 0.1f)
                {
                    _master_script._time1_2 = -100;
                }
            }
            if(_master_script._try == 2)
            {
                if(Mathf.Abs(_master_script._time2_1) < 0.1f)
                {
                    _master_script._time2_1 = -100;
                }
                if(Mathf.Abs(_master_script._time2_2) < 0.1f)
                {
                    _master_script._time2_2 = -100;
                }
            }
            if(_master_script._try == 3)
            {
                if(Mathf.Abs(_master_script._time3_1) < 0.1f)
                {
                    _master_script._time3_1 = -100;
                }
                if(Mathf.Abs(_master_script._time3_2) < 0.1f)
                {
                    _master_script._time3_2 = -100;
                }
            }
        }
        else if (_bike_script._dead == 3)
        {
            //落下　時間マイナス-1000
            if(_master_script._try == 1)
            {
                // Type 3 tests t < 0.1 rather than the absolute value, so a negative marker
                // already written, such as -10 or -100, is replaced by -1000. Positive times stay.
                if(_master_script._time1_1 < 0.1f)
                {
                    _master_script._time1_1 = -1000;
                }
                if(_master_script._time1_2 < 0.1f)
                {
                    _master_script._time1_2 = -1000;
                }
            }
            if(_master_script._try == 2)
            {
                if(_master_script._time2_1 < 0.1f)
                {
                    _master_script._time2_1 = -1000;
                }
                if(_master_script._time2_2 < 0.1f)
                {
                    _master_script._time2_2 = -1000;
                }
            }
            if(_master_script._try == 3)
            {
                if(_master_script._time3_1 < 0.1f)
                {
                    _master_script._time3_1 = -1000;
                }
                if(_master_script._time3_2 < 0.1f)
                {
                    _master_script._time3_2 = -1000;
                }
            }
        }
        else if (_bike_script._dead == 4)
        {
            //コースアウト　時間マイナス-10000
            if(_master_script._try == 1)
            {
                // Type 4 works the same way with -10000: every time below 0.1 in the current try,
                // including earlier negative markers, is overwritten.
                if(_master_script._time1_1 < 0.1f)
                {
                    _master_script._time1_1 = -10000;
                }
                if(_master_script._time1_2 < 0.1f)
                {
                    _master_script._time1_2 = -10000;
                }
            }
            if(_master_script._try == 2)
            {
                if(_master_script._time2_1 < 0.1f)
                {
                    _master_script._time2_1 = -10000;
                }
                if(_master_script._time2_2 < 0.1f)
                {
                    _master_script._time2_2 = -10000;
                }
            }
            if(_master_script._try == 3)
            {
                if(_master_script._time3_1 < 0.1f)
                {
                    _master_script._time3_1 = -10000;
                }
                if(_master_script._time3_2 < 0.1f)
                {
                    _master_script._time3_2 = -10000;
                }
            }
        }

        //配達状態判定
        if(_master_script._order_pizza1 == 0)
        {
            // Success rule. With no order the run never counts. With one order, a positive first
            // time in any try counts. With two orders, one try must have both times positive.
            // Example: try 1 at 30 and -100, try 2 at 28 and 40 → 1.
            _seikou_haitatsu = 0;
        }else if(_master_script._order_pizza2 == 0)
        {
            if(_master_script._time1_1 > 0 || _master_script._time2_1 > 0 || _master_script._time3_1 > 0)
            {
                _seikou_haitatsu = 1;
            }else
            {
                _seikou_haitatsu = 0;
            }
        }else
        {
            _seikou_haitatsu = 0;
            if(_master_script._time1_1 > 0 && _master_script._time1_2 > 0)
            {
                _seikou_haitatsu = 1;
            }
            if(_master_script._time2_1 > 0 && _master_script._time2_2 > 0)
            {
                _seikou_haitatsu = 1;
            }
            if(_master_script._time3_1 > 0 && _master_script._time3_2 > 0)
            {
                _seikou_haitatsu = 1;
            }
        }

        // On week 1 day 1, a run with no success never reaches game over: _try is pulled back to
        // 2, so the branch below shows the crash menu instead of calling _finish_game.
        if(_master_script._week == 1 && _master_script._day == 1 && _seikou_haitatsu == 0 && _master_script._try >= 3)
        {
            _master_script._try = 2;
        }
        //ゲームオーバー判定
        if(_master_script._try < 3 || _master_script._order_pizza1 == 0)
        {
            // Game over comes only when all tries are used and an order exists. Otherwise the
            // crash menu waits for a choice. While _t_drive is nonzero, the crash panel appears
            // only for the listed values, yet the UI map is still selected for every value.
            if(_master_script._t_drive > 0)
            {
                if(_master_script._t_drive == 7 || _master_script._t_drive == 8 || _master_script._t_drive == 10 ||_master_script._t_drive == 17 ||_master_script._t_drive == 20 ||_master_script._t_drive == 27 ||_master_script._t_drive == 30 ||_master_script._t_drive == 37 ||_master_script._t_drive == 40 ||_master_script._t_drive == 47 ||_master_script._t_drive == 50 ||_master_script._t_drive == 57 ||_master_script._t_drive == 60)
                {
                    _obj_menu_t_drive_crash.SetActive(true);
                }
            }
            else
            {
                _menu_crash.SetActive(true);
            }
            
            _master_script._pi.SwitchCurrentActionMap("UI");
            if(_master_script._order_pizza1 != 0)
            {
                _result.SetActive(true);
            }
        }else
        {
            _finish_game();
        }
    }
    //微差
    void _accept_order()//受注する shop_menu_orderが開いている時にEnter key
    {
        //状態更新　開いているメニューを閉じる
        _state_lookorder = 0;
        // Closes the order view and shop menus, then hands off to _black_script state 4 and
        // _master_script._accept_order.
        _menu_map.SetActive(false);
        _shop_menu_order.SetActive(false);
        _shop_menu_main.SetActive(false);
        _shop_menu_main2.SetActive(false);
        _black_script._state = 4;
        _master_script._accept_order();
        _sousa = 0;
    }
    void _close_order()//受注しない
    {
        // Declining returns to the order list. _state_orderlist is set to 1, so the next cancel
        // closes the list rather than this view.
        _state_lookorder = 0;
        _state_orderlist = 1;
        _state_camera = 0;
        _tr_menu.localPosition = new Vector3(0,0,0);
        _master_script._close_map();
        Time.timeScale = 1;
        _state_keikoku = 0;
        _state_ready = 0;
        _menu.SetActive(false);
        _keikoku.SetActive(false);
        _tr_result.localPosition = new Vector3(0, 400, 0);
        _result.SetActive(false);
        _master_script._back_shop();
        _menu_map.SetActive(false);
        // _syokika hides _shop and _shop_menu_order, so it must run before the two lines that show
        // them again. Swapping the order would leave the shop hidden.
        _syokika();
        _shop.SetActive(true);
        _shop_menu_order.SetActive(true);
        _master_script._pi.SwitchCurrentActionMap("UI");
    }
    
    /// <summary>
    /// Ends the run. It leaves _t_drive mode, sets _time_table from _t_shinkou, and hands off
    /// either to the demo object or to _black_script. It then clears panels and the give-up flag
    /// and saves.
    /// </summary>
    public void _finish_game()
    {
        //太郎ドライブ解除
        if(_master_script._t_drive > 0)
        {
            _master_script._t_drive = 0;
            _master_script._obj_t_drive.SetActive(false);
        }
        // _t_shinkou 2 gives _time_table 1 and _t_shinkou 3 gives _time_table 2. Other values
        // leave _time_table unchanged.
        if(_master_script._t_shinkou == 2)
        {
            _master_script._time_table = 1;//デモストーリー
        }else if(_master_script._t_shinkou == 3)
        {
            _master_script._time_table = 2;//デモストーリー
        }
        // At _t_shinkou 6 with _demo set, the demo object takes over with _state 0 and the UI map.
        // Otherwise black-screen state 1 starts with the Player map, and _t_shinkou 6 moves on to
        // 7.
        if(_master_script._t_shinkou == 6 && _master_script._demo == true)
        {
            _obj_demo.SetActive(true);
            _master_script._state = 0;
            _master_script._pi.SwitchCurrentActionMap("UI");
        }else
        {
            _black_script._state = 1;
            _master_script._pi.SwitchCurrentActionMap("Player");
            if(_master_script._t_shinkou == 6)
            {
                _master_script._t_shinkou = 7;
            }
        }
        _sousa = 0;
        _state_keikoku_giveup = 0;
        _menu.SetActive(false);
        _obj_menu_t_drive_pause.SetActive(false);
        _obj_menu_t_drive_crash.SetActive(false);
        _obj_t2.SetActive(false);
        _obj_t3.SetActive(false);
        _obj_t4.SetActive(false);
        _result.SetActive(false);
        _keikoku_giveup.SetActive(false);
        
        // The save runs last, after every field above has been updated.
        _master_script._save();
        
    }
    void _open_keikoku_giveup()
    {
        // On week 1 day 1, with _state at most 3 and _t_shinkou below 8, giving up is refused:
        // _voice_tencho plays, its panel appears, and the give-up flag stays 0.
        if(_master_script._day == 1 && _master_script._week == 1 && _master_script._state <= 3 && _master_script._t_shinkou < 8)
        {
            _as.PlayOneShot(_voice_tencho);

            _obj_tencho_ikari.SetActive(true);
            return;
        }
        // With no order, or with _try already at 3, the game finishes without a confirmation
        // panel.
        if(_master_script._order_pizza1 == 0 || _master_script._try >= 3)
        {
            _finish_game();
        }else
        {
            _keikoku_giveup.SetActive(true);
            _state_keikoku_giveup = 1;
            _sousa = 0;
        }
        
    }
    void _close_keikoku_giveup()
    {
        _keikoku_giveup.SetActive(false);
        _state_keikoku_giveup = 0;
        // _sousa goes back to 12, so the next confirm reopens the give-up panel.
        _sousa = 12;
    }
    void _close_hyoka()
    {
        // Ignored until _black_script._time_close_hyoka reaches 0. Then black-screen state 3
        // starts and both _hyoka_pizza values are cleared.
        if(_black_script._time_close_hyoka == 0)
        {
            _black_script._state = 3;
            _master_script._hyoka_pizza1 = 0;
            _master_script._hyoka_pizza2 = 0;
        }
    }
    /// <summary>
    /// Swaps the second shop menu and staff card for the order list. _close_orderlist swaps them
    /// back, and the flag lets cancel close it first.
    /// </summary>
    void _open_orderlist()
    {
        _shop_menu_main2.SetActive(false);
        _obj_staffcard.SetActive(false);
        _shop_menu_order.SetActive(true);
        _state_orderlist = 1;
    }
    void _close_orderlist()
    {
        _shop_menu_order.SetActive(false);
        _shop_menu_main2.SetActive(true);
        _obj_staffcard.SetActive(true);
        _state_orderlist = 0;
    }
    void _start_drive()
    {
        _master_script._start_drive();
        _sousa = 0;
    }
    /// <summary>
    /// Shows the ready screen and sets _master_script._state to 0, which Update needs in order to
    /// accept confirm. It also stops the music. The next confirm reaches _ready_start through
    /// _action.
    /// </summary>
    public void _ready_drive()
    {
        _state_ready = 1;
        _obj_ready.SetActive(true);
        
        _master_script._state = 0;
        _master_script._music_stop();
    }
    void _ready_start()
    {
        // Starts the slide at x = 2880, the same position Update's formula gives for t = 60.
        _state_ready = 2;
        _time_ready = 60;
        _tr_kirikae.localPosition = new Vector3(5760/2,0,0);
        _obj_ready.SetActive(false);
        _obj_kirikae.SetActive(true);
    }
    /// <summary>
    /// Opens the order view. _master_script._set() runs before the goals and arrow read the order,
    /// and the shop panel is replaced by the main menu and the map.
    /// </summary>
    void _look_order()
    {
        _state_lookorder = 1;
        _state_orderlist = 0;
        _master_script._set();
        _goal_script1._get_order();
        _goal_script2._get_order();
        _arrow_script._get_order();
        _shop.SetActive(false);
        _shop_menu_main.SetActive(true);
        _shop_menu_order.SetActive(false);
        _menu_map.SetActive(true);
        _master_script._open_map();
    }
    /// <summary>
    /// Free drive clears both orders and locations, sets _order_weather to 3 and runs the order
    /// setup path with those empty orders. It then skips the ready screen by starting the slide
    /// directly.
    /// </summary>
    void _free_drive()
    {
        _sousa = 0;
        _state_freedrive = 0;
        _master_script._order_pizza1 = 0;
        _master_script._order_pizza2 = 0;
        _master_script._order_location1 = 0;
        _master_script._order_location2 = 0;
        _master_script._order_weather = 3;
        // This is the same setup sequence as _look_order, run with the cleared order fields above.
        _master_script._set();
        _goal_script1._get_order();
        _goal_script2._get_order();
        _arrow_script._get_order();
        _shop.SetActive(false);
        _shop_menu_main.SetActive(false);
        _obj_menu_freedrive.SetActive(false);
        _master_script._open_map();
        _master_script._music_stop();
        _obj_kyuryo.SetActive(false);
        // Calling _ready_start here skips the confirm screen. The slide in Update later calls
        // _master_script._start_drive at frame 30.
        _ready_start();
    }
    /// <summary>
    /// Moves to _time_table 1 and starts black-screen state 1, closing the first shop menu and
    /// _obj_kyuryo.
    /// </summary>
    void _day_time()
    {
        _master_script._time_table = 1;
        _black_script._state = 1;
        _sousa = 0;
        _shop_menu_main.SetActive(false);
        _obj_kyuryo.SetActive(false);
    }
    void _quit()
    {
        Application.Quit();
    }
    void _open_menu_freedrive()
    {
        _state_freedrive = 1;
        _obj_menu_freedrive.SetActive(true);
        _shop_menu_main.SetActive(false);
    }
    void _close_menu_freedrive()
    {
        _state_freedrive = 0;
        _obj_menu_freedrive.SetActive(false);
        _shop_menu_main.SetActive(true);
    }
    /// <summary>
    /// _t_drive mode is a free drive that starts with _t_drive at 1.
    /// </summary>
    void _t_drive()
    {
        _master_script._t_drive = 1;
        _free_drive();
    }
    /// <summary>
    /// Advances _t_drive to the next block of ten, then repeats the reset part of _retry. Unlike
    /// _retry, it leaves _try and the tutorial goal state alone and clears _kyuryo.
    /// </summary>
    public void _t_drive_next()
    {
        _sousa = 0;
        if(_master_script._t_drive > 0)
        {
            _master_script._pi.SwitchCurrentActionMap("UI");
        }
        
        // Block jumps: 1–10 → 11, 11–20 → 21, 21–30 → 31, 31–40 → 41, 41–50 → 51, each with _pause
        // 2 and the matching panel swap. Values of 51 and above are unchanged. Example: 19 becomes
        // 21, hiding _obj_t2 and showing _obj_t3.
        if(_master_script._t_drive > 0 && _master_script._t_drive < 11)
        {
            _master_script._t_drive = 11;
            _master_script._pause = 2;
            _obj_t2.SetActive(true);
        }else if(_master_script._t_drive > 10 && _master_script._t_drive < 21)
        {
            _master_script._t_drive = 21;
            _master_script._pause = 2;
            _obj_t2.SetActive(false);
            _obj_t3.SetActive(true);
        }else if(_master_script._t_drive > 20 && _master_script._t_drive < 31)
        {
            _master_script._t_drive = 31;
            _master_script._pause = 2;
            _obj_t3.SetActive(false);
            _obj_t4.SetActive(true);
        }else if(_master_script._t_drive > 30 && _master_script._t_drive < 41)
        {
            _master_script._t_drive = 41;
            _master_script._pause = 2;
            _obj_t4.SetActive(false);
        }else if(_master_script._t_drive > 40 && _master_script._t_drive < 51)
        {
            _master_script._t_drive = 51;
            _master_script._pause = 2;
        }

        //↓retry
        _syokika();//menuを閉じる
        //camera_kirikaeでモニター見てたら
        if(_state_camera == 1)
        {
            _state_camera = 0;
            _tr_menu.localPosition = new Vector3(0,0,0);
            _master_script._close_map();
        }
        // This Player switch runs after the UI switch at the top, so Player is the map in effect
        // when the method returns.
        _master_script._pi.SwitchCurrentActionMap("Player");
        Time.timeScale = 1;
        _state_keikoku = 0;
        _state_keikoku_giveup = 0;
        _state_ready = 0;
        // _kyuryo is cleared here as well, so a pending _obj_kyuryo is not shown by the next
        // _close_msg.
        _kyuryo = 0;
        _menu.SetActive(false);
        _obj_menu_t_drive_pause.SetActive(false);
        _obj_menu_t_drive_crash.SetActive(false);
        _obj_tips1.SetActive(false);
        _obj_tips2.SetActive(false);
        _obj_tips3.SetActive(false);
        _obj_tips4.SetActive(false);
        _obj_tips5.SetActive(false);
        _obj_tips6.SetActive(false);
        _keikoku.SetActive(false);
        _tr_result.localPosition = new Vector3(0, 400, 0);
        _result.SetActive(false);
        _master_script._reset();
    }
    /// <summary>
    /// Stores the level as soon as the panel opens: 22 → 3, 23 → 2, 24 → 1. Cancelling only hides
    /// the panel, so the stored level stays.
    /// </summary>
    void _nannido()
    {
        _state_keikoku_nannido = 1;
        _keikoku_nannido.SetActive(true);
        if(_sousa == 22)
        {
            _master_script._nannido = 3;
        }
        if(_sousa == 23)
        {
            _master_script._nannido = 2;
        }
        if(_sousa == 24)
        {
            _master_script._nannido = 1;
        }
    }
    void _close_keikoku_nannido()
    {
        _keikoku_nannido.SetActive(false);
        _state_keikoku_nannido = 0;
    }
    /// <summary>
    /// 25 and 26 pass the choice to the opening script's _kaitou1 and _kaitou2, then clear _sousa.
    /// Any other code does nothing but the clear.
    /// </summary>
    void _kaitou()
    {
        if(_sousa == 25)
        {
            _opening_script._kaitou1();
        }
        if(_sousa == 26)
        {
            _opening_script._kaitou2();
        }
        _sousa = 0;
    }
    /// <summary>
    /// Hides every menu that _close_option may reopen and switches to the UI map. _pause is set to
    /// 1 only while the bike is alive.
    /// </summary>
    public void _open_option()//微差
    {
        _obj_option.SetActive(true);
        _shop_menu_main.SetActive(false);
        _shop_menu_main2.SetActive(false);
        _menu_crash.SetActive(false);
        _menu.SetActive(false);
        _menu_t.SetActive(false);
        _menu_t_crash.SetActive(false);
        _menu_t_clear.SetActive(false);
        _menu_t_finish.SetActive(false);
        _menu_haitatsu.SetActive(false);
        _menu_haitatsu_end.SetActive(false);
        _master_script._pi.SwitchCurrentActionMap("UI");
        _sousa = 0;
        if(_bike_script._dead == 0)
        {
            _master_script._pause = 1;
        }
        // This flag lets cancel close the options before any other modal except the inventory.
        _state_opening_option = 1;
    }
    public void _close_option()//微差
    {
        //OptionUIを閉じてメニューを開き直す
        _obj_option.SetActive(false);
        //↓設定を保存
        _master_script._save();
        // Options are saved on every close, whether it comes from confirm code 30 or from cancel.
        // The flag is cleared before the menu choice below.
        _state_opening_option = 0;
        // Which menu comes back: _state 4 or 5 gives the delivery menu, or its end version once
        // _try reaches 3. _state below 2 gives a shop menu chosen by _time_table. Any other state
        // gives a driving menu chosen by crash state and _t_drive.
        if (_master_script._state == 4 || _master_script._state == 5)
        {
            //配達メニュー開く
            if(_master_script._try < 3)
            {
                _menu_haitatsu.SetActive(true);
            }else
            {
                _menu_haitatsu_end.SetActive(true);
            }
        }else if(_master_script._state < 2)
        {
            //shopメニュー開く
            if(_master_script._time_table < 1)
            {
                _shop_menu_main.SetActive(true);
            }else
            {
                _shop_menu_main2.SetActive(true);
            }
        }else
        {
            //通常メニュー開く
            if(_bike_script._dead == 0)
            {
                // _t_drive 59 → finish panel; 9, 19, 29, 39 or 49 → clear panel; 10, 20, … 60 →
                // _menu_t_crash; any other nonzero value → _menu_t; 0 → the main menu.
                if(_master_script._t_drive == 59)
                {
                    _menu_t_finish.SetActive(true);
                }else if(_master_script._t_drive == 9 || _master_script._t_drive == 19 || _master_script._t_drive == 29 || _master_script._t_drive == 39 || _master_script._t_drive == 49)
                {
                    _menu_t_clear.SetActive(true);
                }else if(_master_script._t_drive == 10 || _master_script._t_drive == 20 || _master_script._t_drive == 30 || _master_script._t_drive == 40 || _master_script._t_drive == 50 || _master_script._t_drive == 60)
                {
                    _menu_t_crash.SetActive(true);
                }else if(_master_script._t_drive != 0)
                {
                    _menu_t.SetActive(true);
                }
                else
                {
                    _menu.SetActive(true);
                }
                
            }else
            {
                // With a crashed bike, any nonzero _t_drive shows _menu_t_crash, and 0 shows the
                // normal crash menu.
                if(_master_script._t_drive != 0)
                {
                    _menu_t_crash.SetActive(true);
                }
                else
                {
                    _menu_crash.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Copies the option script's screen values into _master_script before calling _set_screen,
    /// which therefore reads the new values.
    /// </summary>
    public void _apply_screen()
    {
        _master_script._fullscreen = _option_script._fullscreen;
        _master_script._resolution = _option_script._resolution;
        _master_script._set_screen();
    }
    public void _back_title()
    {
        _master_script._save();
        SceneManager.LoadScene("title");
    }
    public void _open_foodshop()
    {
        // Closes the first shop menu and hands over to _black_script state 20.
        _sousa = 0;
        _shop_menu_main.SetActive(false);
        _black_script._state = 20;
    }
    /// <summary>
    /// Setting _state_inventory gives the inventory first claim on both confirm and cancel until
    /// _close_inventory runs.
    /// </summary>
    void _open_inventory()
    {
        _sousa = 0;
        _state_inventory = 1;
        _inventory.SetActive(true);
        _shop_menu_main.SetActive(false);
        _shop_menu_main2.SetActive(false);
    }
    void _close_inventory()
    {
        _as.PlayOneShot(_se_confirm);
        _state_inventory = 0;
        _inventory.SetActive(false);
        // Returns to the second shop menu only when _time_table is exactly 1. Any other value,
        // including values above 1, returns to the first one.
        if(_master_script._time_table == 1)
        {
            _shop_menu_main2.SetActive(true);
        }else
        {
            _shop_menu_main.SetActive(true);
        }
    }
    /// <summary>
    /// Maps _pizza 1–12 to a name in the current language: "jp", "en", and the third text for any
    /// other _gengo value. A _pizza outside 1–12 leaves _name_pizza as it was.
    /// </summary>
    public void _get_pizza_name()
    {
        if(_pizza == 1)
        {
            if(_master_script._gengo == "jp")
            {
                _name_pizza = "マルゲリータ";
            }else if(_master_script._gengo == "en")
            {
                _name_pizza = "Margherita Pizza";
            }else
            {
                _name_pizza = "玛格丽特 披萨";
            }
        }
        if(_pizza == 2)
        {
            if(_master_script._gengo == "jp")
            {
                _name_pizza = "ジェノベーゼピザ";
            }else if(_master_script._gengo == "en")
            {
                _name_pizza = "Pizza Genovese";
            }else
            {
                _name_pizza = "热那亚酱 披萨";
            }
        }
        if(_pizza == 3)
        {
            if(_master_script._gengo == "jp")
            {
                _name_pizza = "ペパロニピザ";
            }else if(_master_script._gengo == "en")
            {
                _name_pizza = "Peperami Pizza";
            }else
            {
                _name_pizza = "意大利辣香肠披萨";
            }
        }
        if(_pizza == 4)
        {
            if(_master_script._gengo == "jp")
            {
                _name_pizza = "クアトロチーズピザ";
            }else if(_master_script._gengo == "en")
            {
                _name_pizza = "4 Cheese Pizza";
            }else
            {
                _name_pizza = "四重芝士 披萨";
            }
        }
        if(_pizza == 5)
        {
            if(_master_script._gengo == "jp")
            {
                _name_pizza = "テリヤキチキンピザ";
            }else if(_master_script._gengo == "en")
            {
                _name_pizza = "Teriyaki Chicken Pizza";
            }else
            {
                _name_pizza = "照烧鸡肉 披萨";
            }
        }
        if(_pizza == 6)
        {
            if(_master_script._gengo == "jp")
            {
                _name_pizza = "ベーコンポテトピザ";
            }else if(_master_script._gengo == "en")
            {
                _name_pizza = "Potato Bacon Pizza";
            }else
            {
                _name_pizza = "土豆培根 披萨";
            }
        }
        if(_pizza == 7)
        {
            if(_master_script._gengo == "jp")
            {
                _name_pizza = "シカゴピザ";
            }else if(_master_script._gengo == "en")
            {
                _name_pizza = "ChicagoSyle Pizza";
            }else
            {
                _name_pizza = "芝加哥风格 披萨";
            }
        }
        if(_pizza == 8)
        {
            if(_master_script._gengo == "jp")
            {
                _name_pizza = "ピザ・ビアンカ";
            }else if(_master_script._gengo == "en")
            {
                _name_pizza = "Pizza Bianca";
            }else
            {
                _name_pizza = "白披萨";
            }
        }
        if(_pizza == 9)
        {
            if(_master_script._gengo == "jp")
            {
                _name_pizza = "プルコギピザ";
            }else if(_master_script._gengo == "en")
            {
                _name_pizza = "Bulgogi Pizza";
            }else
            {
                _name_pizza = "韩式烤肉 披萨";
            }
        }
        if(_pizza == 10)
        {
            if(_master_script._gengo == "jp")
            {
                _name_pizza = "ブルーチーズピザ";
            }else if(_master_script._gengo == "en")
            {
                _name_pizza = "BlueCheese Pizza";
            }else
            {
                _name_pizza = "蓝纹奶酪 披萨";
            }
        }
        if(_pizza == 11)
        {
            if(_master_script._gengo == "jp")
            {
                _name_pizza = "明太マヨピザ";
            }else if(_master_script._gengo == "en")
            {
                _name_pizza = "Mentaiko&Mayo Pizza";
            }else
            {
                _name_pizza = "明太子蛋黄酱 披萨";
            }
        }
        if(_pizza == 12)
        {
            if(_master_script._gengo == "jp")
            {
                _name_pizza = "シーフードピザ";
            }else if(_master_script._gengo == "en")
            {
                _name_pizza = "SeaFood Pizza";
            }else
            {
                _name_pizza = "海鲜 披萨";
            }
        }
    }

    /// <summary>
    /// Fills the message script and shows it. All 18 strings are cleared first, so unused lines of
    /// a shorter message stay empty. _icon is set per branch, and _amount gives the count of text
    /// pairs.
    /// </summary>
    public void _start_msg()
    {
        _obj_msg.SetActive(true);
        _msg_script._string1_1 = "";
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
        //デモストーリー
        if(_master_script._t_shinkou == 0)
        {
            // One if-else chain picks the text, and _t_shinkou is tested first, so its values 0,
            // 2, 3 (with _time_table 2), 5 and 7 win over any day or week. Value 0 also resets to
            // week 1 day 1 and sets _t_drive to 1.
            _master_script._day = 1;
            _master_script._week = 1;
            _master_script._t_drive = 1;
            _msg_script._amount = 1;
            _msg_script._icon = 0;
            if(_master_script._gengo == "jp")
            {
                _msg_script._string1_1 = "よし！遅れずに仕事に来たな！";
                _msg_script._string1_2 = "そこにあるヘルメットを取れ！教習開始だ！";
            }else if(_master_script._gengo == "en")
            {
                _msg_script._string1_1 = "Alright! You made it to work on time!";
                _msg_script._string1_2 = "Grab that helmet over there! Lessons starts now!";
            }else
            {
                _msg_script._string1_1 = "太好了! 你准时到达了工作地点!";
                _msg_script._string1_2 = "拿上那边的头盔! 课程现在开始!";
            }
        }else if(_master_script._t_shinkou == 2)
        {
            // Each _t_shinkou branch moves the value on by one, so the next call takes a different
            // branch. _close_msg then reads the new value, for example 4 here leads to
            // black-screen state 100.
            _master_script._t_shinkou = 3;
            _msg_script._amount = 1;
            _msg_script._icon = 0;
            if(_master_script._gengo == "jp")
            {
                _msg_script._string1_1 = "あ！ヤバイ！もうオーダーが来てる！";
                _msg_script._string1_2 = "お前の初仕事だ！さあ電話を取れ！";
            }
            else if(_master_script._gengo == "en")
            {
                _msg_script._string1_1 = "Oh! The phone is ringing!";
                _msg_script._string1_2 = "This is your first job! Go ahead!";
            }else
            {
                _msg_script._string1_1 = "哦! 电话响了!";
                _msg_script._string1_2 = "这是你的第一个任务! 去吧!";
            }
        }else if(_master_script._t_shinkou == 3 && _master_script._time_table == 2)
        {
            _master_script._t_shinkou = 4;
            _msg_script._amount = 2;
            _msg_script._icon = 0;
            if(_master_script._gengo == "jp")
            {
                _msg_script._string1_1 = "お！戻ったか！";
                _msg_script._string1_2 = "どうだ初仕事は！無駄に疲れただろう！";
                _msg_script._string2_1 = "まだ今日の仕事は終わりじゃないぞ！";
                _msg_script._string2_2 = "この後<color=red>マルコの店</color>に行く！お前もついてこい！";
            }else if(_master_script._gengo == "en")
            {
                _msg_script._string1_1 = "Oh! You're back!";
                _msg_script._string1_2 = "So, how was your first job? Bet it wore you out!";
                _msg_script._string2_1 = "But the day's not over yet!";
                _msg_script._string2_2 = "I'm gonna head to <color=red>Marco's shop</color>! You're coming with me!";
            }else
            {
                _msg_script._string1_1 = "哦! 你回来了! ";
                _msg_script._string1_2 = "第一个任务怎么样？累坏了吧？";
                _msg_script._string2_1 = "但今天还没结束呢! ";
                _msg_script._string2_2 = "我要去<color=red>Marco的店</color>! 你也跟我一起去吧! ";
            }
        }else if(_master_script._t_shinkou == 5)
        {
            _master_script._t_shinkou = 6;
            _msg_script._amount = 1;
            _msg_script._icon = 0;
            if(_master_script._gengo == "jp")
            {
                _msg_script._string1_1 = "おい！昨日の台風すごかったな！";
                _msg_script._string1_2 = "ちょっと<color=red>ドライブ</color>して見に行ってこい！";
            }else if(_master_script._gengo == "en")
            {
                _msg_script._string1_1 = "Hey! That storm yesterday was crazy!";
                _msg_script._string1_2 = "Go take a <color=red>drive</color> and check out the aftermath!";
            }else
            {
                _msg_script._string1_1 = "嘿! 昨天的暴风雨真是疯狂! ";
                _msg_script._string1_2 = "去<color=red>开车</color>看看风暴过后的情况吧! ";
            }
            
        }else if(_master_script._t_shinkou == 7)
        {
            _msg_script._amount = 3;
            _msg_script._icon = 0;
            // _t_shinkou 8 is saved immediately, before the text is chosen.
            _master_script._t_shinkou = 8;
            _master_script._save();
            if(_master_script._gengo == "jp")
            {
                _msg_script._string1_1 = "お！帰ったか！どうだった！？";
                _msg_script._string1_2 = "";
                _msg_script._string2_1 = "なに！？  店の看板が壊れてマンホールから水が吹き出し";
                _msg_script._string2_2 = "高速道路の横のガードレールは壊れてた！？";
                _msg_script._string3_1 = "・・・まあ、それくらいなら何も問題なかろう！";
                _msg_script._string3_2 = "今日も元気に営業だ！";
            }else if(_master_script._gengo == "en")
            {
                _msg_script._string1_1 = "Oh! You're back! How was it!?";
                _msg_script._string1_2 = "";
                _msg_script._string2_1 = "What!? The store sign broke, water shot from";
                _msg_script._string2_2 = "manholes, and highway guardrails were destroyed!?";
                _msg_script._string3_1 = "...Well, if it's just that much, there's";
                _msg_script._string3_2 = "no problem at all! Business as usual today!";
            }else
            {
                _msg_script._string1_1 = "哦! 你回来了! 怎么样了!?";
                _msg_script._string1_2 = "";
                _msg_script._string2_1 = "什么!? 店招牌坏了, 井盖喷出水, 公路旁的护栏也被毁了!?";
                _msg_script._string2_2 = "";
                _msg_script._string3_1 = "...呃, 如果只是这些的话, 完全没问题!";
                _msg_script._string3_2 = "今天照常营业!";
            }
        }
        //初日
        else if(_master_script._day == 1 && _master_script._time_table < 1)
        {
            // Day 1 with _time_table below 1: week 1 has no _kyuryo flag, while weeks 2, 3 and
            // later set it so _close_msg shows _obj_kyuryo.
            if(_master_script._week == 1)
            {
                _msg_script._amount = 2;
                _msg_script._icon = 0;
                if(_master_script._gengo == "jp")
                {
                    _msg_script._string1_1 = "来たか！今日からよろしくたのむぞ！";
                    _msg_script._string1_2 = "";
                    _msg_script._string2_1 = "ピザ屋の経験はあるらしいな？";
                    _msg_script._string2_2 = "じゃ、期待してるぞ！";
                }else if(_master_script._gengo == "en")
                {
                    _msg_script._string1_1 = "You made it! Welcome aboard!";
                    _msg_script._string1_2 = "";
                    _msg_script._string2_1 = "Heard you've done this before?";
                    _msg_script._string2_2 = "I'm counting on ya!";
                }else
                {
                    _msg_script._string1_1 = "来了啊! 今天起多关照啦!";
                    _msg_script._string1_2 = "";
                    _msg_script._string2_1 = "听说你有经验?";
                    _msg_script._string2_2 = "我就期待着呢!";
                }
            }else if(_master_script._week == 2)
            {
                _kyuryo = 1;
                _msg_script._amount = 4;
                _msg_script._icon = 0;
                if(_master_script._gengo == "jp")
                {
                    _msg_script._string1_1 = "おう！おはよう！";
                    _msg_script._string1_2 = "週末はどうだった？";
                    _msg_script._string2_1 = "なに？手持ちの金を全て使い切って、個人的に";
                    _msg_script._string2_2 = "マルコの店で買った具材を全部食べた？";
                    _msg_script._string3_1 = "はっはっは！そりゃ結構な週末だったな！";
                    _msg_script._string3_2 = "";
                    _msg_script._string4_1 = "あ、そうだ！今日は週の頭だから給料をやろう！";
                    _msg_script._string4_2 = "無駄遣いするなよ！";
                }else if(_master_script._gengo == "en")
                {
                    _msg_script._string1_1 = "Oh! Morning!";
                    _msg_script._string1_2 = "How was your weekend?";
                    _msg_script._string2_1 = "What? Spent all your cash and ate everything";
                    _msg_script._string2_2 = "you bought from Marco's shop?";
                    _msg_script._string3_1 = "Hah hah hah! Sounds like a wild weekend!";
                    _msg_script._string3_2 = "";
                    _msg_script._string4_1 = "Oh, right! It's the start of the week,";
                    _msg_script._string4_2 = "so here's your pay! Don't waste it!";
                }else
                {
                    _msg_script._string1_1 = "哦! 早上好!";
                    _msg_script._string1_2 = "周末怎么样?";
                    _msg_script._string2_1 = "什么? 把钱全花了, 还吃光了在马可店里买的食材?";
                    _msg_script._string2_2 = "";
                    _msg_script._string3_1 = "哈哈哈! 这周末可真够呛!";
                    _msg_script._string3_2 = "";
                    _msg_script._string4_1 = "啊, 对了! 今天是周初, 这是你的工资!";
                    _msg_script._string4_2 = "别乱花了!";
                }
            }else if(_master_script._week == 3)
            {
                _kyuryo = 1;
                _msg_script._amount = 4;
                _msg_script._icon = 0;
                if(_master_script._gengo == "jp")
                {
                    _msg_script._string1_1 = "おう！おはよう！";
                    _msg_script._string1_2 = "";
                    _msg_script._string2_1 = "なんか川の水量が増えた気がするな！";
                    _msg_script._string2_2 = "間違って落っこちるんじゃないぞ！ガハハ！";
                    _msg_script._string3_1 = "え？店の営業は続けるのかって？";
                    _msg_script._string3_2 = "何言ってんだ！当たり前だろうが！";
                    _msg_script._string4_1 = "あ、そうだ！今日は週の頭だから給料をやろう！";
                    _msg_script._string4_2 = "無駄遣いするなよ！";
                }else if(_master_script._gengo == "en")
                {
                    _msg_script._string1_1 = "Oh! Morning!";
                    _msg_script._string1_2 = "";
                    _msg_script._string2_1 = "Feels like the river's rising!";
                    _msg_script._string2_2 = "Don't go falling in! Gahaha!";
                    _msg_script._string3_1 = "Huh? Closing the shop? What are you saying?";
                    _msg_script._string3_2 = "Of course not!";
                    _msg_script._string4_1 = "Oh, right! It's the start of the week,";
                    _msg_script._string4_2 = "so here's your pay! Don't waste it!";
                }else
                {
                    _msg_script._string1_1 = "哦! 早上好!";
                    _msg_script._string1_2 = "";
                    _msg_script._string2_1 = "感觉河水涨了!";
                    _msg_script._string2_2 = "别掉下去啊! 嘎哈哈!";
                    _msg_script._string3_1 = "嗯? 还营业吗? 你说啥呢?";
                    _msg_script._string3_2 = "当然继续啊!";
                    _msg_script._string4_1 = "啊, 对了! 今天是周初, 这是你的工资!";
                    _msg_script._string4_2 = "别乱花了!";
                }
            }else
            {
                // Week 4 and any later week share this text.
                _kyuryo = 1;
                _msg_script._amount = 4;
                _msg_script._icon = 0;
                if(_master_script._gengo == "jp")
                {
                    _msg_script._string1_1 = "ピ、ピザ君が！";
                    _msg_script._string1_2 = "頭になんかブッ刺さってる！";
                    _msg_script._string2_1 = "うう・・・うわあああ～～！！！！！";
                    _msg_script._string2_2 = "";
                    _msg_script._string3_1 = "くそ！せっかくピザ君が店を守ってくれたんだ！";
                    _msg_script._string3_2 = "当然営業続行は続行だ！";
                    _msg_script._string4_1 = "そら！給料だ！";
                    _msg_script._string4_2 = "気合入れていくぞ！";
                }else if(_master_script._gengo == "en")
                {
                    _msg_script._string1_1 = "P-Pizza-kun!";
                    _msg_script._string1_2 = "Something's stabbed into his head!";
                    _msg_script._string2_1 = "Ugh... Uwaaaahhh—!!!";
                    _msg_script._string2_2 = "";
                    _msg_script._string3_1 = "Damn it! Pizza-kun took the hit for us!";
                    _msg_script._string3_2 = "Of course, we're staying open!";
                    _msg_script._string4_1 = "Here! Your pay!";
                    _msg_script._string4_2 = "Let's get fired up!";
                }else
                {
                    _msg_script._string1_1 = "比, 比萨君!";
                    _msg_script._string1_2 = "头上被什么刺中了!";
                    _msg_script._string2_1 = "呃…呜哇啊啊啊——!!!";
                    _msg_script._string2_2 = "";
                    _msg_script._string3_1 = "可恶! 比萨君挡住了灾难!";
                    _msg_script._string3_2 = "当然要继续营业!";
                    _msg_script._string4_1 = "喏! 工资!";
                    _msg_script._string4_2 = "打起精神干活!";
                }
            }

        }
        //アルバイトの子初日以降
        else if(_master_script._time_table != 1)
        {
            //定型文フォーマット　テキスト数はamountで管理
            //テキストがランダムに化設定　乱数の下3つは定型文
            _random = Random.Range(0,10);
            // Reached for any _time_table other than 1 that the branches above did not take.
            // Random.Range with int bounds excludes the upper one, so _random is 0–9.
            // _lisa_morning is set only on days 2–5 whose _star_day value is nonzero.
            _lisa_morning = 0;
            if(_master_script._day == 2 && _master_script._star_day2_lisa != 0)
            {
                _lisa_morning = 1;
            }
            if(_master_script._day == 3 && _master_script._star_day3_lisa != 0)
            {
                _lisa_morning = 1;
            }
            if(_master_script._day == 4 && _master_script._star_day4_lisa != 0)
            {
                _lisa_morning = 1;
            }
            if(_master_script._day == 5 && _master_script._star_day5_lisa != 0)
            {
                _lisa_morning = 1;
            }
            //アルバイトの子の会話を開始
            if(_lisa_morning != 0)
            {
                // Icon 2 is used for these lines, and icon 0 for the default speaker in the branch
                // below.
                _msg_script._icon = 2;
                if(_master_script._week == 1 && _master_script._day == 3)
                {
                    _msg_script._amount = 3;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おはよ～";
                        _msg_script._string1_2 = "友達との予定がキャンセルになったから今日は働く！";
                        _msg_script._string2_1 = "そういえばさ、いくつか立ち入り禁止の看板立ってるじゃん？";
                        _msg_script._string2_2 = "作業員のイラスト描いてあるやつ";
                        _msg_script._string3_1 = "あれの台ってちょうどいいバイクのジャンプ台に";
                        _msg_script._string3_2 = "なってるんだよね～！思いっきり突っ込んでみて！";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Mornin'!";
                        _msg_script._string1_2 = "My plans got canceled, so I'm working today!";
                        _msg_script._string2_1 = "Oh yeah, you've seen those no-entry signs, right?";
                        _msg_script._string2_2 = "The ones with the worker illustration!";
                        _msg_script._string3_1 = "The base of those makes a perfect motorbike ramp!";
                        _msg_script._string3_2 = "Go full speed and try it!";
                    }else
                    {
                        _msg_script._string1_1 = "早啊~";
                        _msg_script._string1_2 = "朋友的约泡汤了, 今天来上班!";
                        _msg_script._string2_1 = "对了, 你看到那些禁止入内的牌子了吗?";
                        _msg_script._string2_2 = "就是画着工人的那个";
                        _msg_script._string3_1 = "那个底座刚好能当摩托车跳台!";
                        _msg_script._string3_2 = "加速冲上去试试!";
                    }

                }else if(_master_script._week == 1 && _master_script._day == 5)
                {
                    _msg_script._amount = 2;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おはよ～";
                        _msg_script._string1_2 = "今日も元気に出勤しました！";
                        _msg_script._string2_1 = "あ、そうだ 今日は金曜だから片付けの後に";
                        _msg_script._string2_2 = "報告会があるからね！帰らないでね！";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Mornin'!";
                        _msg_script._string1_2 = "I'm here and ready to roll!";
                        _msg_script._string2_1 = "Oh yeah, it's Friday, so we have a meeting";
                        _msg_script._string2_2 = "after cleanup! Don't leave early!";
                    }else
                    {
                        _msg_script._string1_1 = "早啊~";
                        _msg_script._string1_2 = "今天也元气满满来上班!";
                        _msg_script._string2_1 = "啊, 对了! 今天星期五,";
                        _msg_script._string2_2 = "收拾完还有汇报会! 别先走哦!";
                    }

                }else if(_master_script._week == 2 && _master_script._day == 2)
                {
                    _msg_script._amount = 3;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おはよ～";
                        _msg_script._string1_2 = "今週もがんばっていきましょう！";
                        _msg_script._string2_1 = "そういえばさ、坂を一個くだったとこに学校あるじゃん？";
                        _msg_script._string2_2 = "";
                        _msg_script._string3_1 = "あそこの校庭つっきって、マンホールの水に突っ込むと";
                        _msg_script._string3_2 = "下の層にショートカット出来るよ！ やってみて！";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Mornin'!";
                        _msg_script._string1_2 = "Let's give it our all this week!";
                        _msg_script._string2_1 = "Oh yeah, you know that school";
                        _msg_script._string2_2 = "down the hill, right?";
                        _msg_script._string3_1 = "Cut through the yard, hit the manhole water,";
                        _msg_script._string3_2 = "and you'll shortcut to the lower level! Try it!";
                    }else
                    {
                        _msg_script._string1_1 = "早啊~";
                        _msg_script._string1_2 = "这周也加油干吧!";
                        _msg_script._string2_1 = "对了, 你知道下坡那个学校吧?";
                        _msg_script._string2_2 = "";
                        _msg_script._string3_1 = "穿过操场, 冲进井盖的水里,";
                        _msg_script._string3_2 = "就能捷径到下层! 试试吧!";
                    }
                }else if(_master_script._week == 2 && _master_script._day == 3)
                {
                    _msg_script._amount = 3;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おはよ～";
                        _msg_script._string1_2 = "今日も来たよ！ やる気あるでしょ！？";
                        _msg_script._string2_1 = "店の出てまっすぐ行った先で看板が倒れてるじゃん？";
                        _msg_script._string2_2 = "";
                        _msg_script._string3_1 = "あれをバイクで駆け上がってフロントフリップすると";
                        _msg_script._string3_2 = "反対側まで行けるよ！楽しいからやってみてね！";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Mornin'!";
                        _msg_script._string1_2 = "I'm here again! Feeling motivated, right?!";
                        _msg_script._string2_1 = "You've seen that fallen sign";
                        _msg_script._string2_2 = "straight ahead from the shop, right?";
                        _msg_script._string3_1 = "Ride up it on your motorbike, do a front flip,";
                        _msg_script._string3_2 = "and you'll land on the other side! Try it!";
                    }else
                    {
                        _msg_script._string1_1 = "早啊~";
                        _msg_script._string1_2 = "我又来了! 是不是很有干劲!?";
                        _msg_script._string2_1 = "店门口直走, 有个倒下的牌子, 你看到了吧?";
                        _msg_script._string2_2 = "";
                        _msg_script._string3_1 = "骑摩托冲上去, 来个前空翻,";
                        _msg_script._string3_2 = "就能跳到对面! 试试看!";
                    }
                    
                }else if(_master_script._week == 2 && _master_script._day == 5)
                {
                    _msg_script._amount = 2;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おはよ～";
                        _msg_script._string1_2 = "";
                        _msg_script._string2_1 = "今週どうだった？";
                        _msg_script._string2_2 = "報告会の楽しみにしてるね！";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Mornin'!";
                        _msg_script._string1_2 = "";
                        _msg_script._string2_1 = "How was your week?";
                        _msg_script._string2_2 = "Looking forward to the meeting!";
                    }else
                    {
                        _msg_script._string1_1 = "早啊~";
                        _msg_script._string1_2 = "";
                        _msg_script._string2_1 = "这周怎么样?";
                        _msg_script._string2_2 = "期待汇报会哦!";
                    }

                }else if(_master_script._week == 3 && _master_script._day == 2)
                {
                    _msg_script._amount = 3;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おはよ～";
                        _msg_script._string1_2 = "なんか街がだんだん大変な事になってきてるね！";
                        _msg_script._string2_1 = "バイカーモードって使ってる？";
                        _msg_script._string2_2 = "あれで配達するとお客さん喜ぶんだよね！";
                        _msg_script._string3_1 = "届けた時の満足度がマックスだった時のボーナスが";
                        _msg_script._string3_2 = "増えるよ！慣れてきたら試してみてね！";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Mornin'!";
                        _msg_script._string1_2 = "The city's getting crazier by the day!";
                        _msg_script._string2_1 = "Have you been using Biker Mode?";
                        _msg_script._string2_2 = "Customers love it when you deliver like that!";
                        _msg_script._string3_1 = "If their satisfaction hits max,";
                        _msg_script._string3_2 = "you get a bigger bonus! Give it a shot!";
                    }else
                    {
                        _msg_script._string1_1 = "早啊~";
                        _msg_script._string1_2 = "这座城越来越乱了!";
                        _msg_script._string2_1 = "你用骑手模式了吗?";
                        _msg_script._string2_2 = "那样送餐, 客人会很开心!";
                        _msg_script._string3_1 = "送达时满意度拉满,奖金会更多哦! 试试看!";
                        _msg_script._string3_2 = "";
                    }

                }else if(_master_script._week == 3 && _master_script._day == 4)
                {
                    _msg_script._amount = 3;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おはよ～";
                        _msg_script._string1_2 = "こんなに働くの久しぶり！";
                        _msg_script._string2_1 = "学校にある銅像がいいかんじで倒れてるじゃん？";
                        _msg_script._string2_2 = "";
                        _msg_script._string3_1 = "アレをジャンプ台にすると学校の屋根に";
                        _msg_script._string3_2 = "登れるんだよね！働くのたのしい～！";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Mornin'!";
                        _msg_script._string1_2 = "Haven't worked this much in ages!";
                        _msg_script._string2_1 = "That statue at the school fell";
                        _msg_script._string2_2 = "in a pretty good spot, huh?";
                        _msg_script._string3_1 = "Use it as a ramp, and you can get onto the roof!";
                        _msg_script._string3_2 = "Working is so fun~!";
                    }else
                    {
                        _msg_script._string1_1 = "早啊~";
                        _msg_script._string1_2 = "好久没这么拼命干活了!";
                        _msg_script._string2_1 = "学校里的那座雕像,倒得位置刚刚好吧?";
                        _msg_script._string2_2 = "";
                        _msg_script._string3_1 = "拿它当跳台, 就能上学校屋顶!";
                        _msg_script._string3_2 = "干活真开心~!";
                    }

                }else if(_master_script._week == 3 && _master_script._day == 5)
                {
                    _msg_script._amount = 2;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おはよ～";
                        _msg_script._string1_2 = "今日も元気に出勤しました！";
                        _msg_script._string2_1 = "今日は金曜だから報告会！ 今週は私働きすぎたし";
                        _msg_script._string2_2 = "勝っちゃうかも？ ごめんね！";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Mornin'!";
                        _msg_script._string1_2 = "I'm here and ready to roll!";
                        _msg_script._string2_1 = "It's Friday, so it's meeting time!";
                        _msg_script._string2_2 = "I worked too much this week—I might win! Sorry!";
                    }else
                    {
                        _msg_script._string1_1 = "早啊~";
                        _msg_script._string1_2 = "今天也元气满满来上班!";
                        _msg_script._string2_1 = "今天星期五, 该开汇报会了!";
                        _msg_script._string2_2 = "这周我干太多了, 可能要赢哦! 抱歉啦!";
                    }

                }else if(_master_script._week == 4 && _master_script._day == 2)
                {
                    _msg_script._amount = 3;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おはよ～";
                        _msg_script._string1_2 = "";
                        _msg_script._string2_1 = "『人間が一番怖い』みたいなオチの話ってよくあるじゃん？";
                        _msg_script._string2_2 = "";
                        _msg_script._string3_1 = "私あれ嫌い！";
                        _msg_script._string3_2 = "絶対デスドラゴンの方が怖いし！！！";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Mornin'!";
                        _msg_script._string1_2 = "";
                        _msg_script._string2_1 = "You know those stories that end with";
                        _msg_script._string2_2 = "Humans are the real monsters'?";
                        _msg_script._string3_1 = "I hate those!";
                        _msg_script._string3_2 = "Death Dragons are way scarier!!!";
                    }else
                    {
                        _msg_script._string1_1 = "早啊~";
                        _msg_script._string1_2 = "";
                        _msg_script._string2_1 = "你知道那种结局是 '人类才是最可怕的' 的故事吧?";
                        _msg_script._string2_2 = "";
                        _msg_script._string3_1 = "我最讨厌那种!";
                        _msg_script._string3_2 = "不死巨龙绝对更吓人!!!";
                    }

                }else if(_master_script._week == 4 && _master_script._day == 3)
                {
                    _msg_script._amount = 3;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おはよ～！";
                        _msg_script._string1_2 = "";
                        _msg_script._string2_1 = "バイカーモードにしてると転びやすくなるじゃん？";
                        _msg_script._string2_2 = "";
                        _msg_script._string3_1 = "危なくなったらブレーキかけてスピード落とすと";
                        _msg_script._string3_2 = "バランスを立て直しやすくなるよ！ やってみて！";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Mornin'!";
                        _msg_script._string1_2 = "";
                        _msg_script._string2_1 = "Biker Mode makes it easier to fall, right?";
                        _msg_script._string2_2 = "";
                        _msg_script._string3_1 = "If it gets risky, brake to slow down—";
                        _msg_script._string3_2 = "it'll help you regain balance! Try it!";
                    }else
                    {
                        _msg_script._string1_1 = "早啊~";
                        _msg_script._string1_2 = "";
                        _msg_script._string2_1 = "骑手模式下更容易摔倒吧?";
                        _msg_script._string2_2 = "";
                        _msg_script._string3_1 = "危险时刹车减速,更容易稳住平衡! 试试看!";
                        _msg_script._string3_2 = "";
                    }

                }else if(_master_script._week == 4 && _master_script._day == 4)
                {
                    _msg_script._amount = 3;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おはよ～";
                        _msg_script._string1_2 = "";
                        _msg_script._string2_1 = "山登りしてる人ってよく『山をなめるな』って言うけど";
                        _msg_script._string2_2 = "勝手に登って勝手に遭難してるわけじゃん？";
                        _msg_script._string3_1 = "なんであんな偉そうなの？";
                        _msg_script._string3_2 = "レスキュー隊員が言うべきセリフじゃない？";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Mornin'!";
                        _msg_script._string1_2 = "";
                        _msg_script._string2_1 = "Hikers always say 'Never underestimate the mountain,'";
                        _msg_script._string2_2 = "but they climb and get lost on their own, right?";
                        _msg_script._string3_1 = "Why do they act so high and mighty?";
                        _msg_script._string3_2 = "That's something rescuers should say!";

                    }else
                    {
                        _msg_script._string1_1 = "早啊~";
                        _msg_script._string1_2 = "";
                        _msg_script._string2_1 = "登山的人总说 '别小看大山'";
                        _msg_script._string2_2 = "可他们自己爬上去, 迷路也是自己闹的吧?";
                        _msg_script._string3_1 = "他们干嘛那么自大?";
                        _msg_script._string3_2 = "这话应该是救援队说的吧!";
                    }

                }else if(_master_script._week == 4 && _master_script._day == 5)
                {
                    _msg_script._amount = 2;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おはよ～！";
                        _msg_script._string1_2 = "ついにフル出勤でございます！";
                        _msg_script._string2_1 = "これでキミに負けたらもう何も言い訳出来ない！";
                        _msg_script._string2_2 = "いざ尋常に勝負！";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Mornin'!";
                        _msg_script._string1_2 = "I'm finally working full shifts!";
                        _msg_script._string2_1 = "If I lose now, I've got no excuses!";
                        _msg_script._string2_2 = "Let's settle this fair and square!";
                    }else
                    {
                        _msg_script._string1_1 = "早啊~";
                        _msg_script._string1_2 = "我终于全勤上班啦!";
                        _msg_script._string2_1 = "这下要是输了, 我可没借口了!";
                        _msg_script._string2_2 = "堂堂正正一决胜负吧!";
                    }

                }

            }else
            {
                // Week 2 day 4 has fixed text. Every other day draws one of three greetings from
                // _random.
                _msg_script._icon = 0;
                //例外
                if(_master_script._week == 2 && _master_script._day == 4)
                {
                    _msg_script._amount = 2;
                    if(_master_script._gengo == "jp")
                    {
                        _msg_script._string1_1 = "おお、おはようさん";
                        _msg_script._string1_2 = "・・・ところでお前、マルコに変な事吹きこまれてないか？";
                        _msg_script._string2_1 = "あいつの仕事の能力は信頼してるが、性格はクズだからな！";
                        _msg_script._string2_2 = "変な影響受けないようにしろよ！";
                    }else if(_master_script._gengo == "en")
                    {
                        _msg_script._string1_1 = "Oh, good morning. ・・・By the way, has Marco";
                        _msg_script._string1_2 = "been filling your head with weird stuff?";
                        _msg_script._string2_1 = "I trust his skills at work, but his personality";
                        _msg_script._string2_2 = "is trash! Don't let him rub off on you!";
                    }else
                    {
                        _msg_script._string1_1 = "哦, 早上好";
                        _msg_script._string1_2 = "...话说, 你没被马尔科灌输什么奇怪的东西吧?";
                        _msg_script._string2_1 = "我信任他的工作能力, 但他性格烂透了!";
                        _msg_script._string2_2 = "别被他带坏了!";
                    }
                }
                else
                {
                    //通常
                    if(_random < 3)
                    {
                        // 0–2 → first greeting, 3–5 → second, 6–9 → third.
                        _msg_script._amount = 1;
                        if(_master_script._gengo == "jp")
                        {
                            _msg_script._string1_1 = "ちくしょう！また俺の悪魔の血族の死霊術師がやられた！";
                            _msg_script._string1_2 = "ああ、いたのか。今日も頼むぞ。";
                        }else if(_master_script._gengo == "en")
                        {
                            _msg_script._string1_1 = "Damn it! My Demonspawn Necromancer died again!";
                            _msg_script._string1_2 = "Oh, you're here. I'm counting on you today too";
                        }else
                        {
                            _msg_script._string1_1 = "该死! 我的恶魔血族死灵法师又死了!";
                            _msg_script._string1_2 = "哦, 你来了. 我今天也指望你了";
                        }
                    }else if(_random < 6)
                    {
                        _msg_script._amount = 1;
                        if(_master_script._gengo == "jp")
                        {
                            _msg_script._string1_1 = "ちくしょう！また俺の丘オークの聖戦士がやられた！";
                            _msg_script._string1_2 = "ああ、いたのか。今日も頼むぞ。";
                        }else if(_master_script._gengo == "en")
                        {
                            _msg_script._string1_1 = "Damn it! My Hill Orc Paladin got taken out again!";
                            _msg_script._string1_2 = "Oh, you're here. I'm counting on you today too";
                        }else
                        {
                            _msg_script._string1_1 = "该死! 我的丘陵兽人圣骑士又被干掉了!";
                            _msg_script._string1_2 = "哦, 你来了. 我今天也指望你了";
                        }
                            
                    }else
                    {
                        _msg_script._amount = 1;
                        if(_master_script._gengo == "jp")
                        {
                            _msg_script._string1_1 = "ちくしょう！また俺の闇エルフの妖術師がやられた！";
                            _msg_script._string1_2 = "ああ、いたのか。今日も頼むぞ。";
                        }else if(_master_script._gengo == "en")
                        {
                            _msg_script._string1_1 = "Damn it! My Dark Elf Sorcerer got taken out again!";
                            _msg_script._string1_2 = "Oh, you're here. I'm counting on you today too";
                        }else
                        {
                            _msg_script._string1_1 = "该死! 我的黑暗精灵巫师又被干掉了!";
                            _msg_script._string1_2 = "哦, 你来了. 我今天也指望你了";
                        }
                    }
                }

                
            }
        }
        //アルバイトの子2日目以降で
        else if(_lisa_morning == 1 && _master_script._day != 1)
        {
            // _time_table 1 branch: it uses the _lisa_morning left by an earlier call and skips
            // day 1.
            _msg_script._amount = 1;
            _msg_script._icon = 2;
            if(_master_script._gengo == "jp")
            {
                _msg_script._string1_1 = "あ！オーダーだ！";
                _msg_script._string1_2 = "じゃ、お互い頑張ろうね！";
            }
            else if(_master_script._gengo == "en")
            {
                _msg_script._string1_1 = "The phone is ringing! Go Ahead!";
                _msg_script._string1_2 = "";
            }else
            {
                _msg_script._string1_1 = "电话响了! 快去接吧! ";
                _msg_script._string1_2 = "";
            }
        }else if(_master_script._week == 4 && _master_script._day == 1)
        {
            // Week 4 day 1 gets its own two-pair message with icon 2 when the branch above did not
            // match.
            _msg_script._amount = 2;
            _msg_script._icon = 2;
            if(_master_script._gengo == "jp")
            {
                _msg_script._string1_1 = "川と道の境目が分かりづらくなってるから気を付けて！";
                _msg_script._string1_2 = "";
                _msg_script._string2_1 = "でも、この町をたくさん走ってきた君ならきっと大丈夫！";
                _msg_script._string2_2 = "道幅とか距離感、もう頭に入ってるよね？";
            }else if(_master_script._gengo == "en")
            {
                _msg_script._string1_1 = "The boundary between the river and";
                _msg_script._string1_2 = "the road is hard to see, so be careful!";
                _msg_script._string2_1 = "But you've ridden around town a lot,";
                _msg_script._string2_2 = "so you know the road width and distances, right?";
            }else
            {
                _msg_script._string1_1 = "河流和道路的分界线不太清楚, 注意安全!";
                _msg_script._string1_2 = "";
                _msg_script._string2_1 = "不过, 你在这座城里跑了那么多次, 肯定没问题!";
                _msg_script._string2_2 = "路宽和距离感, 你已经熟悉了吧?";
            }
        }
        //最後の締め
        else
        {
            // Default single line with icon 0 when no earlier branch matched.
            _msg_script._amount = 1;
            _msg_script._icon = 0;
            if(_master_script._gengo == "jp")
            {
                _msg_script._string1_1 = "オーダーが来たぞ！仕事にかかれ！";
                _msg_script._string1_2 = "";
            }
            else if(_master_script._gengo == "en")
            {
                _msg_script._string1_1 = "The phone is ringing! Go Ahead!";
                _msg_script._string1_2 = "";
            }else
            {
                _msg_script._string1_1 = "电话响了! 快去接吧! ";
                _msg_script._string1_2 = "";
            }
        }
        // _get_text runs once, after every field above has been set.
        _msg_script._get_text();
    }
    /// <summary>
    /// Called from Update while the message script is in state 3. Ends the message, sets the shop
    /// day, then opens what comes next: a free drive for _t_shinkou 0, black-screen state 100 for
    /// 4, and otherwise a shop menu with the staff card.
    /// </summary>
    public void _close_msg()
    {
        _msg_script._end();
        _shop_script._set_day();
        
        if(_master_script._t_shinkou == 0)
        {
            _free_drive();//デモストーリー終了
        }else if(_master_script._t_shinkou == 4)
        {
            _black_script._state = 100;//面接パート開始へ
        }else
        {
            if(_master_script._time_table == 1)
            {
                _shop_menu_main2.SetActive(true);
                _obj_staffcard.SetActive(true);
            }else
            {
                _shop_menu_main.SetActive(true);
                _obj_staffcard.SetActive(true);
            }
        }

        // _time_table -1 becomes 0 only after the menu choice above, so it first opens the first
        // shop menu and from then on counts as 0.
        if(_master_script._time_table == -1)
        {
            _master_script._time_table = 0;
        }
        // _obj_kyuryo appears only when _start_msg flagged it and _time_table is below 1. The flag
        // is cleared either way, so it shows at most once per message.
        if(_kyuryo == 1 && _master_script._time_table < 1)
        {
            _obj_kyuryo.SetActive(true);
        }

        _kyuryo = 0;
    }
    /// <summary>
    /// Public hook that plays _se_chalk through the shared AudioSource with PlayOneShot, so it can
    /// overlap other clips.
    /// </summary>
    public void _play_se_chalk()
    {
        _as.PlayOneShot(_se_chalk);
    }
}
