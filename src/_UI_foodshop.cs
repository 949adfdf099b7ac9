/*
 * Runs a shop scene as a frame-driven state machine. Each Update turns held submit and cancel
 * inputs into one-shot presses and dispatches them on the menu index _sousa. It then advances
 * _state through frame waits and dialogue pages handed to _msg_script, and eases three blend-shape
 * weights on _rd_marco toward the mode in _kanjo_marco. OnEnable picks the intro chain (states
 * 0–8) on the first visit or the greeting chain (30–33) on later ones, rolls a three-item lineup
 * and fills the menu texts. Buying writes money, bought flags and item counts into _master_script
 * and saves; talk topics run states 41–51, and leaving runs 100–102, ending by setting
 * _black_script._state to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Progress that must outlive the scene is kept in _master_script (visit stage, money, bought and
/// talk flags, item counts) and written with its _save method; most fields below are rebuilt in
/// OnEnable or during Update.
/// </summary>
public class _UI_foodshop : MonoBehaviour
{
    /// <summary>
    /// Shared game state read and written throughout: _t_foodshop, _money, the three
    /// _bought_foodshop flags, eight _talk_foodshop flags, _week, _day, _star_total, _gengo, the
    /// submit and cancel input actions, and _save.
    /// </summary>
    public _master _master_script;
    /// <summary>
    /// Receives page strings and a page count from the _start_msg methods; Update polls its _state
    /// and calls _end once it reaches 3.
    /// </summary>
    public _message _msg_script;
    /// <summary>
    /// One per lineup slot; _set_sentakushi_buy calls _40 or _50 on the slot's object alongside
    /// storing 40 or 50 in that slot's _valueN.
    /// </summary>
    public _money_value _value_script1;
    public _money_value _value_script2;
    public _money_value _value_script3;
    /// <summary>
    /// Touched only at the end of the leave chain, when state 101 sets its _state to 1.
    /// </summary>
    public _black _black_script;
    /// <summary>
    /// _set_inventory is called after each successful purchase, right after the _mochimono counters
    /// change.
    /// </summary>
    public _inventory _inventory_script;

    /// <summary>
    /// Scene step: 0–8 first-visit intro, 30–33 later-visit greeting, 41–48 talk topic requested,
    /// 50 talk playing, 51 talk finished or refused, 100–102 leaving. Each step waits either for
    /// _time to reach 0 or for _msg_script._state to be 3.
    /// </summary>
    int _state;
    /// <summary>
    /// Countdown in Update calls, not seconds: decremented once per frame while above 0, so the 80
    /// set in OnEnable lasts 80 frames at any frame rate.
    /// </summary>
    int _time;

    public GameObject _obj_camera1; // 基本画位置
    public GameObject _obj_camera2; // 注目
    public GameObject _obj_camera3; // 注目
    public GameObject _obj_camera4; // マルコビート移行
    public GameObject _obj_player;
    /// <summary>
    /// Shown with a sound when the first dialogue ends (state 2 to 3) and hidden again when submit
    /// moves state 3 to 4.
    /// </summary>
    public GameObject _icon_cheese_cheddar;

    public GameObject _obj_msg;
    /// <summary>
    /// Its localPosition toggles between y = -200 and y = 0; y = 0 is used only while state 6's
    /// dialogue plays with the player object shown.
    /// </summary>
    public Transform _tr_msg;

    /// <summary>
    /// _obj_menu is the whole menu; main, buy and talk are its panels, swapped by _open_menu_buy,
    /// _open_menu_talk and _close_menu.
    /// </summary>
    public GameObject _obj_menu;
    public GameObject _obj_menu_main;
    public GameObject _obj_menu_buy;
    public GameObject _obj_menu_talk;

    /// <summary>
    /// Index of the current menu item as read by _action: 1 buy, 2 talk, 3 leave, 4–6 lineup slots,
    /// 7 back from buy, 8–15 talk topics, 0 nothing. It is public and set from outside this class;
    /// this class only writes it back to 0.
    /// </summary>
    public int _sousa;
    /// <summary>
    /// Item id (1–5) of the slot under the cursor, or 0 after the back item; decides which
    /// _mochimono counter _buy increments and which description is shown.
    /// </summary>
    int _sentaku_buy;
    /// <summary>
    /// Price of the slot under the cursor, copied from _value1–3 by _set_setsumei_buy; _buy
    /// compares it with _master_script._money and deducts it.
    /// </summary>
    int _value;
    /// <summary>
    /// Per-slot prices set by _set_sentakushi_buy: 50 for item id 2 and 40 for ids 1, 3, 4 and 5.
    /// </summary>
    int _value1;
    int _value2;
    int _value3;
    /// <summary>
    /// Reset to 0 at the start of each _buy and set to 1 by any failed check; 0 means the purchase
    /// goes through.
    /// </summary>
    int _ng_buy;
    /// <summary>
    /// Holds the integer roll from Random.Range(0, 10), so 0 to 9, which picks one of three
    /// lineups.
    /// </summary>
    int _shinazoroe_keisan; // 代入用
    /// <summary>
    /// The ids 1–5 map, in _set_sentakushi_buy, to the mozzarella, cheddar, cream cheese,
    /// gorgonzola and parmesan names; the same ids pick _obj_cheese1–5 and _mochimono_cheese1–5.
    /// </summary>
    public int _sentakushi_buy1; // 選択肢番号 shinazoroeで決まる
    public int _sentakushi_buy2;
    public int _sentakushi_buy3;
    /// <summary>
    /// Picked in OnEnable by _gengo: "jp" and "en" select their own font and any other code falls
    /// through to _font_ch, the same three-way split every text switch in this class uses.
    /// </summary>
    public TMP_FontAsset _font_jp;
    public TMP_FontAsset _font_en;
    public TMP_FontAsset _font_ch;
    public TextMeshProUGUI _txt_setsumei;
    public TextMeshProUGUI _txt_sentakushi1;
    public TextMeshProUGUI _txt_sentakushi2;
    public TextMeshProUGUI _txt_sentakushi3;
    /// <summary>
    /// Shows a locked talk topic's unlock condition; blanked for unlocked topics and for the back
    /// item.
    /// </summary>
    public TextMeshProUGUI _txt_joken;
    /// <summary>
    /// Filled once in OnEnable from _star_total and not refreshed while the shop stays enabled.
    /// </summary>
    public TextMeshProUGUI _txt_star_total;

    /// <summary>
    /// Preview models; _set_setsumei_buy enables only the one whose number equals _sentaku_buy, or
    /// hides all five for the back item.
    /// </summary>
    public GameObject _obj_cheese1;
    public GameObject _obj_cheese2;
    public GameObject _obj_cheese3;
    public GameObject _obj_cheese4;
    public GameObject _obj_cheese5;

    /// <summary>
    /// Its three blend shapes are written every frame from the weights below.
    /// </summary>
    public SkinnedMeshRenderer _rd_marco;
    /// <summary>
    /// Blend shape indices looked up once by name in Start.
    /// </summary>
    int _shape_marco_komari;
    int _shape_marco_fuman;
    int _shape_marco_yorokobi;
	/// <summary>
	/// Current weights, moved toward 0 or 100 in steps of 10 by the _kanjo_marco mode, or down by 1
	/// per frame in mode 0; all three are zeroed in OnEnable.
	/// </summary>
	float _weight_marco_komari;
	float _weight_marco_fuman;
	float _weight_marco_yorokobi;
    /// <summary>
    /// Expression mode: 0 lets all weights fall by 1 per frame; 1, 2 and 3 raise the first, second
    /// or third shape to 100 and lower the other two. Set to 1 after the opening wait, in state 7
    /// and in the greeting, and to 3 during state 6's dialogue.
    /// </summary>
    int _kanjo_marco;

    /// <summary>
    /// Edge detectors for submit and cancel: 0 released, 1 pressed and not yet handled, 2 handled
    /// and still held. Only the value 1 triggers an action, so holding a button fires it once.
    /// </summary>
    public int _pressed_submit;
	public int _pressed_cancel;

    /// <summary>
    /// Every sound here goes through PlayOneShot, so a confirm sound and a cash or refusal sound
    /// can overlap on one press.
    /// </summary>
    public AudioSource _as;
    public AudioClip _se_kirakira;
    public AudioClip _se_confirm;
    public AudioClip _se_cash;
    public AudioClip _se_ng;
    /// <summary>
    /// Last _sousa value Update reacted to; starting at -1, and reset to -1 in OnEnable, makes the
    /// first Update treat whatever _sousa holds as a change.
    /// </summary>
    int _ninshiki_sousa = -1;

    /// <summary>
    /// Start runs once per component lifetime before the first Update, while OnEnable runs on every
    /// activation, so the name-to-index lookups are cached here instead of being redone per visit.
    /// </summary>
    void Start()
    { 
        _shape_marco_komari = _rd_marco.sharedMesh.GetBlendShapeIndex("komari");
        _shape_marco_fuman = _rd_marco.sharedMesh.GetBlendShapeIndex("fuman");
        _shape_marco_yorokobi = _rd_marco.sharedMesh.GetBlendShapeIndex("yorokobi");
    }

    /// <summary>
    /// Runs on each activation of the shop: chooses the opening chain, resets the timer, cameras,
    /// expression and menu, then rolls the lineup and fills texts, fonts and slot colours before
    /// the first Update.
    /// </summary>
    void OnEnable()
    {
        // A _t_foodshop of 0 means the shop was never visited; the first visit starts at state 0
        // and every later one at state 30.
        if (_master_script._t_foodshop == 0)
        {
            _state = 0;

            // The visit stage, a gift that sets the item id 2 count to 1, and the save all happen
            // up front, so any later activation takes the state 30 branch.
            _master_script._t_foodshop = 1;
            _master_script._mochimono_cheese2 = 1;
            // _save 
            _master_script._save();
        }
        else
        {
            _state = 30;
        }
        // Both chains start with the same 80-frame wait, followed by 20 more frames before their
        // first dialogue.
        _time = 80;

        // Clearing the mode and all weights starts the expression neutral; Update writes these
        // weights to the renderer on its first frame.
        _kanjo_marco = 0;
        _weight_marco_fuman = 0;
        _weight_marco_komari = 0;
        _weight_marco_yorokobi = 0;

        // Only camera1 is active at the start; leaving states 4, 5 and 6 of the intro hands over
        // to camera2, camera3 and camera4 in turn.
        _obj_camera1.SetActive(true);
        _obj_camera2.SetActive(false);
        _obj_camera3.SetActive(false);
        _obj_camera4.SetActive(false);
        _tr_msg.localPosition = new Vector3(0, -200, 0);
        // The player object is shown only during state 6's dialogue, and the menu stays hidden
        // until a dialogue chain reaches state 8 or 33.
        _obj_player.SetActive(false);
        _obj_menu.SetActive(false);

        // _sousa must be 0 before the helpers below run, so the slot- and topic-specific branches
        // in _set_joken_talk do not fire here.
        _sousa = 0;

        // Forces Update to rerun the description and condition helpers on its first frame for
        // whatever _sousa holds by then.
        _ninshiki_sousa = -1;
        // Order matters: _set_shinazoroe picks the three item ids that _set_sentakushi_buy then
        // turns into names and prices; _set_joken_talk only refreshes unlock flags here because
        // _sousa is 0.
        _set_shinazoroe();
        _set_joken_talk();
        _set_sentakushi_buy();

        _txt_star_total.text = _master_script._star_total.ToString();

		// All five text fields get the same font, switched once per activation.
		if (_master_script._gengo == "jp")
        {
		    _txt_setsumei.font = _font_jp;
		    _txt_joken.font = _font_jp;
		    _txt_sentakushi1.font = _font_jp;
		    _txt_sentakushi2.font = _font_jp;
		    _txt_sentakushi3.font = _font_jp;
        }
		else if (_master_script._gengo == "en")
        {
		    _txt_setsumei.font = _font_en;
		    _txt_joken.font = _font_en;
		    _txt_sentakushi1.font = _font_en;
		    _txt_sentakushi2.font = _font_en;
		    _txt_sentakushi3.font = _font_en;
        }
		else
        {
		    _txt_setsumei.font = _font_ch;
		    _txt_joken.font = _font_ch;
		    _txt_sentakushi1.font = _font_ch;
		    _txt_sentakushi2.font = _font_ch;
		    _txt_sentakushi3.font = _font_ch;
        }

		// A slot whose _bought_foodshop flag is nonzero is drawn at alpha 0.3; _buy repeats the
		// same three checks after each purchase.
		if (_master_script._bought_foodshop1 != 0)
		{
			_txt_sentakushi1.color = new Color(1, 1, 1, 0.3f);
		}
		else {
			_txt_sentakushi1.color = new Color(1, 1, 1, 1);
		}
		if (_master_script._bought_foodshop2 != 0)
		{
			_txt_sentakushi2.color = new Color(1, 1, 1, 0.3f);
		}
		else {
			_txt_sentakushi2.color = new Color(1, 1, 1, 1);
		}
		if (_master_script._bought_foodshop3 != 0)
		{
			_txt_sentakushi3.color = new Color(1, 1, 1, 0.3f);
		}
		else {
			_txt_sentakushi3.color = new Color(1, 1, 1, 1);
		}
    }

    /// <summary>
    /// Per-frame order: turn inputs into one-shot presses and dispatch them, tick _time, advance
    /// every state step that is ready, ease the expression, then refresh menu texts if _sousa
    /// changed. Because the refresh runs last, _buy uses the _value and _sentaku_buy set when
    /// _sousa last changed, not anything computed in this frame.
    /// </summary>
    void Update()
    {
		// A press moves 0 to 1; any nonzero value returns to 0 only once the button is released,
		// so a handled, held button stays at 2.
		if (_pressed_submit == 0)
		{
			if (_master_script._input_submit.IsPressed())
			{
			    _pressed_submit = 1;
			}
		}
		else
		{
			if (!_master_script._input_submit.IsPressed())
			{
			    _pressed_submit = 0;
			}
		}

		// Same edge detection for cancel.
		if (_pressed_cancel == 0)
		{
			if (_master_script._input_cancel.IsPressed())
			{
			    _pressed_cancel = 1;
			}
		}
		else
		{
			if (!_master_script._input_cancel.IsPressed())
			{
			    _pressed_cancel = 0;
			}
		}

		// _pressed_submit==1...決定キーが押された

		// キャンセルを無視して決定する
		// メッセージ送りを無視してスキップする

		// _sousaや_sentaku_buyを更新した時の為に下に置く
        if (_pressed_submit == 1)
		{
			// Marking the press handled before dispatch keeps _action from running again on later
			// frames while the button is held.
			_pressed_submit = 2;
			_action();

			// 決定と同時にキャンセルが押されてた場合そちらを無視する
			if (_pressed_cancel == 1)
			{
			    _pressed_cancel = 2;
			}
        
            // State 3 has no timer or dialogue wait: after the gift icon appears it waits for this
            // submit press, then starts the second dialogue and hides the icon.
            if (_state == 3)
	        {
		        _state = _state + 1;
		        _time = 0;
		        _start_msg2();

		        _icon_cheese_cheddar.SetActive(false);
	        }
		}
		else if (_pressed_cancel == 1)
		{
			_pressed_cancel = 2;
			_cancel();

			// キャンセルと同時に決定が押されてた場合そちらを無視する
			if (_pressed_submit == 1)
			{
			    _pressed_submit = 2;
			}
		}


        // _time ticks before the state checks, so a step that sets _time = 20 sees its _time == 0
        // check hold exactly 20 Updates later (19, 18, ..., 0).
        if (_time > 0)
        {
            _time--;
        }

        // States 0 and 1 are pure waits: 80 frames from OnEnable, then mode 1 and another 20
        // frames before the first dialogue and the music call.
        if (_state == 0 && _time == 0)
        {
            _state = _state + 1;
            _time = 20;

            _kanjo_marco = 1;
        }
        if (_state == 1 && _time == 0)
        {
            _state = _state + 1;
            _time = 0;

            // From here the intro alternates: each step starts a dialogue, and the next step waits
            // for _msg_script._state to reach 3, calls _end, then starts the following dialogue or
            // action.
            _start_msg1();

            _master_script._music_marco();
        }
        if (_state == 2 && _msg_script._state == 3)
        {
            _state = _state + 1;
            _time = 0;
            _msg_script._end();

            // Unlike the other dialogue ends, this one starts no new dialogue; it shows the gift
            // icon with a sound and leaves state 3 waiting for submit.
            _icon_cheese_cheddar.SetActive(true);
            _as.PlayOneShot(_se_kirakira);
        }
        if (_state == 4 && _msg_script._state == 3)
        {
            _state = _state + 1;
            _time = 0;
            _msg_script._end();

            _start_msg3();

            _obj_camera2.SetActive(true);
            _obj_camera1.SetActive(false);
        }
        if (_state == 5 && _msg_script._state == 3)
        {
            _state = _state + 1;
            _time = 0;
            _msg_script._end();

            _start_msg4();

            // Mode 3 raises the third blend shape to 100 for this dialogue; the next step returns
            // to mode 1.
            _kanjo_marco = 3;

            _obj_camera3.SetActive(true);
            _obj_camera2.SetActive(false);
            // The player object and the message raised to y = 0 belong to this dialogue only; the
            // next step hides the player and moves the message back to y = -200.
            _obj_player.SetActive(true);
            _tr_msg.localPosition = new Vector3(0, 0, 0);
        }


        if (_state == 6 && _msg_script._state == 3)
        {
            _state = _state + 1;
            _time = 0;
            _msg_script._end();

            _start_msg5();

            _kanjo_marco = 1;

            _obj_camera4.SetActive(true);
            _obj_camera3.SetActive(false);
            _obj_player.SetActive(false);
            _tr_msg.localPosition = new Vector3(0, -200, 0);
        }
        if (_state == 7 && _msg_script._state == 3)
        {
            _state = _state + 1;
            _time = 0;
            _msg_script._end();

            // No check matches state 8, so the intro stops here with the menu open; from now on
            // only _action changes _state.
            _obj_menu.SetActive(true);
        }


        // The later-visit greeting mirrors states 0 and 1: the 80-frame wait from OnEnable, then
        // mode 1 and 20 frames more.
        if (_state == 30 && _time == 0)
        {
            _state = _state + 1;
            _time = 20;

            _kanjo_marco = 1;
        }
        if (_state == 31 && _time == 0)
        {
            _state = _state + 1;
            _time = 0;

            _master_script._music_marco();

            // Each weekly message plays once: it needs _week to match and _t_foodshop to be below
            // that week number, and raising _t_foodshop to the week number blocks it afterwards.
            // For example, a first return in week 3 with _t_foodshop 1 plays msg11 and stores 3,
            // so the week 2 message can no longer play.
            if (_master_script._week == 2 && _master_script._t_foodshop < 2)
            {
                _start_msg10();
                _master_script._t_foodshop = 2;
            }
            else if (_master_script._week == 3 && _master_script._t_foodshop < 3)
            {
                _start_msg11();
                _master_script._t_foodshop = 3;
            }
            else if (_master_script._week == 4 && _master_script._t_foodshop < 4)
            {
                _start_msg12();
                _master_script._t_foodshop = 4;
            }
            else
            {
                // The standard greeting plays when no weekly message is due, including for any
                // _week outside 2 to 4.
                _start_msg7();
            }
            // Saved on every greeting, whether or not _t_foodshop changed.
            _master_script._save();
        }
        // Both chains end with the menu shown and _state left at a value no check matches (8 or
        // 33).
        if (_state == 32 && _msg_script._state == 3)
        {
            _state = _state + 1;
            _time = 0;
            _msg_script._end();

            _obj_menu.SetActive(true);
        }


        // talk開始

      if (_state == 41 && _time == 0)
      {
         // Topics 41–48 share one pattern. A flag of 0 means locked: the refusal sound plays and
         // _state jumps to 51, which no check matches, so the menu stays open. Otherwise the menu
         // hides, the topic's dialogue starts, _sousa returns to 0 and state 50 waits for the end.
         // _time is already 0 in states 8, 33 and 51, where the menu is open, so this runs in the
         // same Update that _action set the state.
         if (_master_script._talk_foodshop1 == 0)
         {
            _as.PlayOneShot(_se_ng);
            _state = 51;
         }
         else
         {
            _obj_menu.SetActive(false);
            _state = 50;
            _start_msg101();
            _sousa = 0;

            // A flag of 1 becomes 2 once the topic has been heard; 0 and 2 are left as they are,
            // and _set_joken_talk only ever changes 0 to 1.
            if (_master_script._talk_foodshop1 == 1)
            {
               _master_script._talk_foodshop1 = 2;
            }  
          }
      }

      // Same flow for topic 2 with _talk_foodshop2 and _start_msg102; the blocks below follow it
      // up to topic 8.
      if (_state == 42 && _time == 0)
      {
           if (_master_script._talk_foodshop2 == 0)
           {
              _as.PlayOneShot(_se_ng);
              _state = 51;
           }
           else
          {
             _obj_menu.SetActive(false);
             _state = 50;
             _start_msg102();
             _sousa = 0;
             if (_master_script._talk_foodshop2 == 1)
             {
                 _master_script._talk_foodshop2 = 2;
              }
          }
      }

      if (_state == 43 && _time == 0)
      {
          if (_master_script._talk_foodshop3 == 0)
          {
                _as.PlayOneShot(_se_ng);
                _state = 51;
          }
          else
         {
             _obj_menu.SetActive(false);
             _state = 50;
             _start_msg103();
             _sousa = 0;

          if (_master_script._talk_foodshop3 == 1)
            {
                 _master_script._talk_foodshop3 = 2;
            }
          }
      }

      if (_state == 44 && _time == 0)
      {
        if (_master_script._talk_foodshop4 == 0)
            {
                  _as.PlayOneShot(_se_ng);
                  _state = 51;
             }
        else
            {
             _obj_menu.SetActive(false);
             _state = 50;
             _start_msg104();
             _sousa = 0;

            if (_master_script._talk_foodshop4 == 1)
            {
                  _master_script._talk_foodshop4 = 2;
            }
        }
      }

      if (_state == 45 && _time == 0)
      {
           if (_master_script._talk_foodshop5 == 0)
            {
                 _as.PlayOneShot(_se_ng);
                 _state = 51;
            }
            else
            {
             _obj_menu.SetActive(false);
             _state = 50;
             _start_msg105();
             _sousa = 0;

              if (_master_script._talk_foodshop5 == 1)
             {
                 _master_script._talk_foodshop5 = 2;
             }
          }
       }

       if (_state == 46 && _time == 0)
       {
           if (_master_script._talk_foodshop6 == 0)
           {
                 _as.PlayOneShot(_se_ng);
                 _state = 51;
           }
            else
            {
               _obj_menu.SetActive(false);
               _state = 50;
               _start_msg106();
               _sousa = 0;

               if (_master_script._talk_foodshop6 == 1)
               {
                    _master_script._talk_foodshop6 = 2;
                }
           }
         }

        if (_state == 47 && _time == 0)
        {
            if (_master_script._talk_foodshop7 == 0)
            {
                  _as.PlayOneShot(_se_ng);
                  _state = 51;
             }
            else
            {
             _obj_menu.SetActive(false);
             _state = 50;
             _start_msg107();
             _sousa = 0;

            if (_master_script._talk_foodshop7 == 1)
            { 
                 _master_script._talk_foodshop7 = 2;
            }
           }
        }

        if (_state == 48 && _time == 0)
        {
            if (_master_script._talk_foodshop8 == 0)
            {
                  _as.PlayOneShot(_se_ng);
                  _state = 51;
            }
             else
            {
              _obj_menu.SetActive(false);
              _state = 50;
              _start_msg108();
              _sousa = 0;

            if (_master_script._talk_foodshop8 == 1)
            {
                  _master_script._talk_foodshop8 = 2;
            }
        }
       }

       // After a talk dialogue finishes, _state becomes 51 and the menu returns, so another topic
       // or menu item can be chosen through _action.
       if (_state == 50 && _msg_script._state == 3)
        {
            _state = _state + 1;
            _time = 0;
            _msg_script._end();

            _obj_menu.SetActive(true);
        }


        // Leaving: _action sets state 100, and with _time already 0 this step plays the farewell
        // dialogue, hides the menu and saves in that same Update.
        if (_state == 100 && _time == 0)
        {
            _state = _state + 1;
            _time = 0;
            _start_msg6();
            _obj_menu.SetActive(false);

            _master_script._save();
        }
        // When the farewell dialogue ends the chain stops at 102, which no check matches, and
        // hands off by setting _black_script._state to 1.
        if (_state == 101 && _msg_script._state == 3)
        {
            _state = _state + 1;
            _time = 0;
            _msg_script._end();

            _black_script._state = 1;
        }




        // マルコビート
        if (_kanjo_marco == 0)
        {
            // Mode 0 fades each weight by 1 per frame, so a weight of 100 takes 100 frames to
            // reach 0.
            if (_weight_marco_komari > 0)
            {
                _weight_marco_komari -= 1f;
            }
            if (_weight_marco_fuman > 0)
            {
                _weight_marco_fuman -= 1f;
            }
            if (_weight_marco_yorokobi > 0)
            {
                _weight_marco_yorokobi -= 1f;
            }
        }
        // Modes 1–3 move weights by 10 per frame: from 0, the raised shape reaches 100 after 10
        // frames (0, 10, ..., 100) and then holds, since the < 100 check stops further steps.
        if (_kanjo_marco == 1)
        {
            if (_weight_marco_komari < 100)
            {
                _weight_marco_komari += 10f;
            }
            if (_weight_marco_fuman > 0)
            {
                _weight_marco_fuman -= 10f;
            }
            if (_weight_marco_yorokobi > 0)
            {
                _weight_marco_yorokobi -= 10f;
            }
        }
        if (_kanjo_marco == 2)
        {
            if (_weight_marco_komari > 0)
            {
                _weight_marco_komari -= 10f;
            }
            if (_weight_marco_fuman < 100)
            {
                _weight_marco_fuman += 10f;
            }
            if (_weight_marco_yorokobi > 0)
            {
                _weight_marco_yorokobi -= 10f;
            }
        }
        if (_kanjo_marco == 3)
        {
            if (_weight_marco_komari > 0)
            {
                _weight_marco_komari -= 10f;
            }
            if (_weight_marco_fuman > 0)
            {
                _weight_marco_fuman -= 10f;
            }
            if (_weight_marco_yorokobi < 100)
            {
                _weight_marco_yorokobi += 10f;
            }
        }


		// Weights are written every frame, changed or not, using the indices cached in Start.
		_rd_marco.SetBlendShapeWeight(_shape_marco_komari, _weight_marco_komari);
		_rd_marco.SetBlendShapeWeight(_shape_marco_fuman, _weight_marco_fuman);
		_rd_marco.SetBlendShapeWeight(_shape_marco_yorokobi, _weight_marco_yorokobi);



        // The text helpers run only when _sousa differs from the value seen on an earlier frame,
        // not every frame.
        if (_ninshiki_sousa != _sousa)
        {
            _ninshiki_sousa = _sousa;

            // Slots 4–6 and the back item 7 refresh the selection, price, description and preview
            // through _set_setsumei_buy.
            if(_ninshiki_sousa == 4 || _ninshiki_sousa == 5 || _ninshiki_sousa == 6 || _ninshiki_sousa == 7)
            {
                _set_setsumei_buy();
            }
            // Items 8–15 show or clear their unlock condition, and 7 clears it; both helpers run
            // for 7.
            if(_ninshiki_sousa == 7
            || _ninshiki_sousa == 8 || _ninshiki_sousa == 9 || _ninshiki_sousa == 10 || _ninshiki_sousa == 11 || _ninshiki_sousa == 12 || _ninshiki_sousa == 13 || _ninshiki_sousa == 14 || _ninshiki_sousa == 15)
            {
                _set_joken_talk();
            }
        }

    }

    /// <summary>
    /// Dispatches a submit press on _sousa. The checks are separate ifs rather than a chain; where
    /// a branch sets _sousa back to 0, that value matches none of the later checks. Panel changes
    /// happen at once, while state changes (41–48, 100) are carried out by the state checks later
    /// in the same Update.
    /// </summary>
    void _action()
    {
        // The confirm sound plays for any item but 0, so a buy attempt plays it together with the
        // cash or refusal sound from _buy.
        if (_sousa != 0)
        {
            _as.PlayOneShot(_se_confirm);
        }

        // 購入メニュー
        if (_sousa == 1)
        {
            // Opening the buy panel also refreshes lineup names and prices before _sousa is
            // cleared to 0.
            _open_menu_buy();
            _sousa = 0;
        }
        // talk
        if (_sousa == 2)
        {
            _open_menu_talk();
        }
        // 何も買わずに店を出る
        if (_sousa == 3)
        {
            // State 100 starts the leave chain in Update.
            _state = 100;
            _sousa = 0;
        }
        // * チーズ購入
        if (_sousa == 4 || _sousa == 5 || _sousa == 6)
        {
            // A buy attempt relies on _sentaku_buy and _value, which _set_setsumei_buy filled when
            // _sousa last changed to this slot.
            _buy();
        }
        // buycancel * 何も買っていない時 / チーズ購入しており、それ以外を購入する可能性がある時
        if (_sousa == 7)
        {
            // The back item returns to the main panel; cancel on any item from 4 to 15 does the
            // same through _cancel.
            _close_menu();
            _sousa = 0;
        }
        // talk1
        if (_sousa == 8)
        {
            // Topic items 8–15 map in order to states 41–48 (8 to 41, 15 to 48); the lock check
            // happens in Update.
            _state = 41;
        }
        // talk2
        if (_sousa == 9)
        {
            _state = 42;
        }
        // talk3
        if (_sousa == 10)
        {
            _state = 43;
        }
        // talk4
        if (_sousa == 11)
        {
            _state = 44;
        }
        // talk5
        if (_sousa == 12)
        {
            _state = 45;
        }
        // talk6
        if (_sousa == 13)
        {
            _state = 46;
        }
        // talk7
        if (_sousa == 14)
        {
            _state = 47;
        }
        // talk8
        if (_sousa == 15)
        {
            _state = 48;
        }
        
    }
    /// <summary>
    /// Cancel only backs out of the buy and talk panels; with _sousa from 0 to 3 it does nothing.
    /// </summary>
    void _cancel()
    {
        // talk
        if (_sousa >= 4 && _sousa <= 15)
        {
            _close_menu();
        }
    }

    void _open_menu_buy()
    {
        // Names and prices are refreshed before the description, so _set_setsumei_buy copies
        // current prices when _sousa is on a slot.
        _set_sentakushi_buy();

        _set_setsumei_buy();

        _obj_menu_main.SetActive(false);
        _obj_menu_buy.SetActive(true);
    }
    /// <summary>
    /// Refreshes the unlock flags and condition text before the talk panel is shown.
    /// </summary>
    void _open_menu_talk()
    {
        _set_joken_talk();

        _obj_menu_main.SetActive(false);
        _obj_menu_talk.SetActive(true);
    }

    /// <summary>
    /// Attempts to buy the highlighted slot. It succeeds only if that slot's _bought_foodshop flag
    /// is 0 and _money is at least _value; then it deducts the price, adds one to the counter for
    /// the id in _sentaku_buy, greys the slots, refreshes the inventory and saves. Example: slot 2
    /// holding id 4 at price 40 with 100 money leaves 60 money, _mochimono_cheese4 one higher and
    /// _bought_foodshop2 = 1.
    /// </summary>
    void _buy()
    {
        _ng_buy = 0;
        if (_sousa == 4)
        {
            // The slot flag is set here, before the money is deducted below; while the flag stays
            // nonzero the slot cannot be bought again.
            if (_master_script._bought_foodshop1 == 0 && _master_script._money >= _value)
            {
                _master_script._bought_foodshop1 = 1;
            }
            else
            {
                _ng_buy = 1;
            }
        }
        if (_sousa == 5)
        {
            if (_master_script._bought_foodshop2 == 0 && _master_script._money >= _value)
            {
                _master_script._bought_foodshop2 = 1;
            }
            else
            {
                _ng_buy = 1;
            }
        }
        if (_sousa == 6)
        {
            if (_master_script._bought_foodshop3 == 0 && _master_script._money >= _value)
            {
                _master_script._bought_foodshop3 = 1;
            }
            else
            {
                _ng_buy = 1;
            }
        }

        if (_master_script._money < _value)
        {
            _ng_buy = 1;
        }

        // On success: money, item counter, slot colours, inventory refresh and save, in that
        // order.
        if (_ng_buy == 0)
        {
            _master_script._money = _master_script._money - _value;
            // The counter follows the item id in _sentaku_buy, not the slot number: slot 3 holding
            // id 5 increments _mochimono_cheese5.
            if (_sentaku_buy == 1)
            {
                _master_script._mochimono_cheese1++;
            }
            if (_sentaku_buy == 2)
            {
                _master_script._mochimono_cheese2++;
            }
            if (_sentaku_buy == 3)
            {
                _master_script._mochimono_cheese3++;
            }
            if (_sentaku_buy == 4)
            {
                _master_script._mochimono_cheese4++;
            }
            if (_sentaku_buy == 5)
            {
                _master_script._mochimono_cheese5++;
            }

            // All three slot colours are redrawn from the flags, by the same rule as in OnEnable.
            if (_master_script._bought_foodshop1 != 0)
            {
                _txt_sentakushi1.color = new Color(1, 1, 1, 0.3f);
            }
            else
            {
                _txt_sentakushi1.color = new Color(1, 1, 1, 1);
            }
            if (_master_script._bought_foodshop2 != 0)
            {
                _txt_sentakushi2.color = new Color(1, 1, 1, 0.3f);
            }
            else
            {
                _txt_sentakushi2.color = new Color(1, 1, 1, 1);
            }
            if (_master_script._bought_foodshop3 != 0)
            {
                _txt_sentakushi3.color = new Color(1, 1, 1, 0.3f);
            }
            else
            {
                _txt_sentakushi3.color = new Color(1, 1, 1, 1);
            }

            _inventory_script._set_inventory();

            // Each successful purchase is saved at once.
            _master_script._save();

            _as.PlayOneShot(_se_cash);
        }
        else
        {
            // A failed attempt changes no state; only the refusal sound plays.
            _as.PlayOneShot(_se_ng);
        }
    }

    /// <summary>
    /// Shows the main panel and hides both sub-panels, whichever was open.
    /// </summary>
    void _close_menu()
    {
        _obj_menu_main.SetActive(true);
        _obj_menu_buy.SetActive(false);
        _obj_menu_talk.SetActive(false);
    }

    /// <summary>
    /// Turns each slot's item id into a price (40, or 50 for id 2), the matching call on that
    /// slot's _money_value object and a name in the current language. An id outside 1–5 leaves that
    /// slot's name and price as they were.
    /// </summary>
    void _set_sentakushi_buy()
    {
        // Slot 1 block; slots 2 and 3 below repeat the same five cases for _sentakushi_buy2 and
        // _sentakushi_buy3.
        if (_sentakushi_buy1 == 1)
        {
            _value_script1._40();
            _value1 = 40;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi1.text = "高級モッツァレラチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi1.text = "Premium Mozzarella Cheese";
			}
			else
			{
			    _txt_sentakushi1.text = "高级马苏里拉奶酪";
			}
        }
        if (_sentakushi_buy1 == 2)
        {
            // Id 2 is the only item priced at 50.
            _value_script1._50();
            _value1 = 50;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi1.text = "高級チェダーチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi1.text = "Premium Cheddar Cheese";
			}
			else
			{
			    _txt_sentakushi1.text = "高级切达奶酪";
			}
        }
        if (_sentakushi_buy1 == 3)
        {
            _value_script1._40();
            _value1 = 40;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi1.text = "高級クリームチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi1.text = "Premium Cream Cheese";
			}
			else
			{
			    _txt_sentakushi1.text = "高级奶油奶酪";
			}
        }
        if (_sentakushi_buy1 == 4)
        {
            _value_script1._40();
            _value1 = 40;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi1.text = "高級ゴルゴンゾーラチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi1.text = "Premium Gorgonzola Cheese";
			}
			else
			{
			    _txt_sentakushi1.text = "高级戈贡佐拉奶酪";
			}
        }
        if (_sentakushi_buy1 == 5)
        {
            _value_script1._40();
            _value1 = 40;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi1.text = "高級パルメザンチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi1.text = "Premium Parmesan Cheese";
			}
			else
			{
			    _txt_sentakushi1.text = "高级帕尔马奶酪";
			}
        }


        // Slot 2: the same cases, writing _value2, _value_script2 and _txt_sentakushi2.
        if (_sentakushi_buy2 == 1)
        {
            _value_script2._40();
            _value2 = 40;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi2.text = "高級モッツァレラチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi2.text = "Premium Mozzarella Cheese";
			}
			else
			{
			    _txt_sentakushi2.text = "高级马苏里拉奶酪";
			}
        }
        if (_sentakushi_buy2 == 2)
        {
            _value_script2._50();
            _value2 = 50;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi2.text = "高級チェダーチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi2.text = "Premium Cheddar Cheese";
			}
			else
			{
			    _txt_sentakushi2.text = "高级切达奶酪";
			}
        }
        if (_sentakushi_buy2 == 3)
        {
            _value_script2._40();
            _value2 = 40;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi2.text = "高級クリームチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi2.text = "Premium Cream Cheese";
			}
			else
			{
			    _txt_sentakushi2.text = "高级奶油奶酪";
			}
        }
        if (_sentakushi_buy2 == 4)
        {
            _value_script2._40();
            _value2 = 40;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi2.text = "高級ゴルゴンゾーラチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi2.text = "Premium Gorgonzola Cheese";
			}
			else
			{
			    _txt_sentakushi2.text = "高级戈贡佐拉奶酪";
			}
        }
        if (_sentakushi_buy2 == 5)
        {
            _value_script2._40();
            _value2 = 40;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi2.text = "高級パルメザンチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi2.text = "Premium Parmesan Cheese";
			}
			else
			{
			    _txt_sentakushi2.text = "高级帕尔马奶酪";
			}
        }


        // Slot 3: the same cases, writing _value3, _value_script3 and _txt_sentakushi3.
        if (_sentakushi_buy3 == 1)
        {
            _value_script3._40();
            _value3 = 40;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi3.text = "高級モッツァレラチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi3.text = "Premium Mozzarella Cheese";
			}
			else
			{
			    _txt_sentakushi3.text = "高级马苏里拉奶酪";
			}
        }
        if (_sentakushi_buy3 == 2)
        {
            _value_script3._50();
            _value3 = 50;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi3.text = "高級チェダーチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi3.text = "Premium Cheddar Cheese";
			}
			else
			{
			    _txt_sentakushi3.text = "高级切达奶酪";
			}
        }
        if (_sentakushi_buy3 == 3)
        {
            _value_script3._40();
            _value3 = 40;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi3.text = "高級クリームチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi3.text = "Premium Cream Cheese";
			}
			else
			{
			    _txt_sentakushi3.text = "高级奶油奶酪";
			}
        }
        if (_sentakushi_buy3 == 4)
        {
            _value_script3._40();
            _value3 = 40;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi3.text = "高級ゴルゴンゾーラチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi3.text = "Premium Gorgonzola Cheese";
			}
			else
			{
			    _txt_sentakushi3.text = "高级戈贡佐拉奶酪";
			}
        }
        if (_sentakushi_buy3 == 5)
        {
            _value_script3._40();
            _value3 = 40;
			if (_master_script._gengo == "jp")
			{
			    _txt_sentakushi3.text = "高級パルメザンチーズ";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_sentakushi3.text = "Premium Parmesan Cheese";
			}
			else
			{
			    _txt_sentakushi3.text = "高级帕尔马奶酪";
			}
        }
    }
    /// <summary>
    /// Copies the highlighted slot's item id and price into _sentaku_buy and _value, then shows
    /// that item's description and preview model. With _sousa outside 4–7 nothing is copied, and
    /// the description is redrawn for the previous _sentaku_buy.
    /// </summary>
    void _set_setsumei_buy()
    {
        // Items 4, 5 and 6 map to lineup slots 1, 2 and 3; for example _sousa 6 with
        // _sentakushi_buy3 = 5 gives _sentaku_buy 5 and _value 40.
        if (_sousa == 4)
        {
            _sentaku_buy = _sentakushi_buy1;
            _value = _value1;
        }
        if (_sousa == 5)
        {
            _sentaku_buy = _sentakushi_buy2;
            _value = _value2;
        }
        if (_sousa == 6)
        {
            _sentaku_buy = _sentakushi_buy3;
            _value = _value3;
        }

        // The back item clears the selection to 0, so none of the description branches below match
        // and the text and models stay cleared.
        if (_sousa == 7)
        {
            _txt_setsumei.text = "";
            _sentaku_buy = 0;
            _value = 0;

            _obj_cheese1.SetActive(false);
            _obj_cheese2.SetActive(false);
            _obj_cheese3.SetActive(false);
            _obj_cheese4.SetActive(false);
            _obj_cheese5.SetActive(false);
        }


        // Each of the five cases writes the description for its id and enables only the preview
        // model with the same number.
        if (_sentaku_buy == 1)
        {
			if (_master_script._gengo == "jp")
			{
			    _txt_setsumei.text = "高級モッツァレラチーズ\n本来モッツァレラチーズは水牛の乳から作られるが、高価なため牛乳で代用されることが多い。水牛の乳から作られたこのチーズは濃厚なミルクの香りとコクを併せ持つ。";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_setsumei.text = "Premium Mozzarella Cheese\nMozzarella cheese is traditionally made from water buffalo milk, but due to its high cost, cow's milk is often used instead. This cheese, made from water buffalo milk, has a rich milky aroma and deep flavor";
			}
			else
			{
			    _txt_setsumei.text = "高级马苏里拉奶酪\n马苏里拉奶酪本应由水牛奶制成, 但因价格昂贵, 常用牛奶代替, 这款奶酪采用水牛奶制作, 兼具浓郁的奶香和醇厚的口感";
			}
            _obj_cheese1.SetActive(true);
            _obj_cheese2.SetActive(false);
            _obj_cheese3.SetActive(false);
            _obj_cheese4.SetActive(false);
            _obj_cheese5.SetActive(false);
        }

        if (_sentaku_buy == 2)
        {
			if (_master_script._gengo == "jp")
			{
			    _txt_setsumei.text = "高級チェダーチーズ\n現代では数少ない洞窟熟成で作られたウエスト・カントリー・ファームハウス・チェダー。ナッツやキャラメルのような複雑で豊かな味わいがある。";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_setsumei.text = "Premium Cheddar Cheese\nA rare modern-day West Country Farmhouse Cheddar aged in caves. It has a complex and rich flavor reminiscent of nuts and caramel";
			}
			else
			{
			    _txt_setsumei.text = "高级切达奶酪\n现代少见的洞穴熟成西部乡村农舍切达奶酪. 具有坚果和焦糖般的复杂醇厚风味";
			}
            _obj_cheese1.SetActive(false);
            _obj_cheese2.SetActive(true);
            _obj_cheese3.SetActive(false);
            _obj_cheese4.SetActive(false);
            _obj_cheese5.SetActive(false);
        }

        if (_sentaku_buy == 3)
        {
			if (_master_script._gengo == "jp")
			{
			    _txt_setsumei.text = "高級クリームチーズ\n質に徹底的にこだわったデンマーク産の牛乳を使用したクリームチーズ。なめらかな舌触りとクセのない香りがダイレクトに味わえる。";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_setsumei.text = "Premium Cream Cheese\nA cream cheese made with meticulously selected Danish milk. It offers a smooth texture and a pure, mild aroma";
			}
			else
			{
			    _txt_setsumei.text = "高级奶油奶酪\n采用精心挑选的丹麦牛奶制成的奶油奶酪. 口感丝滑, 香气纯正温和";
			}
            _obj_cheese1.SetActive(false);
            _obj_cheese2.SetActive(false);
            _obj_cheese3.SetActive(true);
            _obj_cheese4.SetActive(false);
            _obj_cheese5.SetActive(false);
        }

        if (_sentaku_buy == 4)
        {
			if (_master_script._gengo == "jp")
			{
			    _txt_setsumei.text = "高級ゴルゴンゾーラチーズ\n本場の北イタリアで製造されたものの中でも、熟成期間が長いピカンテタイプ。ピザの味に負けない強い風味を持つが、丁寧に管理されているため塩分が強すぎない。";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_setsumei.text = "Premium Gorgonzola Cheese\nA long-aged Piccante type made in northern Italy, its place of origin. It has a bold flavor that stands out in pizza but is carefully managed to keep the saltiness balanced";
			}
			else
			{
			    _txt_setsumei.text = "高级戈贡佐拉奶酪\n产自北意大利的正宗长熟皮坎特类型. 具有足以突出披萨风味的浓烈口感, 但经过精心控制, 咸度不过重";
			}
            _obj_cheese1.SetActive(false);
            _obj_cheese2.SetActive(false);
            _obj_cheese3.SetActive(false);
            _obj_cheese4.SetActive(true);
            _obj_cheese5.SetActive(false);
        }

        if (_sentaku_buy == 5)
        {
			if (_master_script._gengo == "jp")
			{
			    _txt_setsumei.text = "高級パルメザンチーズ\n日本でパルメザンチーズと呼ばれているものは、正しくはパルミジャーノ・レッジャーノ。36カ月の長期熟成を経てシャリシャリとした食感と溢れる旨味が最高潮に達した一級品。";
			}
			else if (_master_script._gengo == "en")
			{
			    _txt_setsumei.text = "Premium Parmigiano Reggiano\nA top-quality cheese aged for 36 months, reaching its peak with a crunchy texture and an explosion of umami";
			}
			else
			{
			    _txt_setsumei.text = "高级帕尔马干酪\n经过36个月长时间熟成, 口感酥脆, 鲜味达到巅峰";
			}
            _obj_cheese1.SetActive(false);
            _obj_cheese2.SetActive(false);
            _obj_cheese3.SetActive(false);
            _obj_cheese4.SetActive(false);
            _obj_cheese5.SetActive(true);
        }
    }

    /// <summary>
    /// Rolls this visit's three-item lineup. Rolls 0–2 (3 in 10) give ids 1, 2, 3; rolls 3–6 (4 in
    /// 10) give 1, 4, 5; rolls 7–9 (3 in 10) give 2, 3, 5. For any _week other than 1 to 4 the
    /// three fields keep their previous values.
    /// </summary>
    void _set_shinazoroe()
    {
        // Random.Range with int arguments excludes the upper bound, so the roll is 0 to 9.
        _shinazoroe_keisan = Random.Range(0, 10);
        if (_master_script._week == 1)
        {
            if (_shinazoroe_keisan < 3)
            {
                _sentakushi_buy1 = 1;
                _sentakushi_buy2 = 2;
                _sentakushi_buy3 = 3;
            }
            else if (_shinazoroe_keisan < 7)
            {
                _sentakushi_buy1 = 1;
                _sentakushi_buy2 = 4;
                _sentakushi_buy3 = 5;
            }
            else
            {
                _sentakushi_buy1 = 2;
                _sentakushi_buy2 = 3;
                _sentakushi_buy3 = 5;
            }
        }
        // Weeks 2, 3 and 4 repeat week 1's thresholds and lineups.
        if (_master_script._week == 2)
        {
            if (_shinazoroe_keisan < 3)
            {
                _sentakushi_buy1 = 1;
                _sentakushi_buy2 = 2;
                _sentakushi_buy3 = 3;
            }
            else if (_shinazoroe_keisan < 7)
            {
                _sentakushi_buy1 = 1;
                _sentakushi_buy2 = 4;
                _sentakushi_buy3 = 5;
            }
            else
            {
                _sentakushi_buy1 = 2;
                _sentakushi_buy2 = 3;
                _sentakushi_buy3 = 5;
            }
        }
        if (_master_script._week == 3)
        {
            if (_shinazoroe_keisan < 3)
            {
                _sentakushi_buy1 = 1;
                _sentakushi_buy2 = 2;
                _sentakushi_buy3 = 3;
            }
            else if (_shinazoroe_keisan < 7)
            {
                _sentakushi_buy1 = 1;
                _sentakushi_buy2 = 4;
                _sentakushi_buy3 = 5;
            }
            else
            {
                _sentakushi_buy1 = 2;
                _sentakushi_buy2 = 3;
                _sentakushi_buy3 = 5;
            }
        }
        if (_master_script._week == 4)
        {
            if (_shinazoroe_keisan < 3)
            {
                _sentakushi_buy1 = 1;
                _sentakushi_buy2 = 2;
                _sentakushi_buy3 = 3;
            }
            else if (_shinazoroe_keisan < 7)
            {
                _sentakushi_buy1 = 1;
                _sentakushi_buy2 = 4;
                _sentakushi_buy3 = 5;
            }
            else
            {
                _sentakushi_buy1 = 2;
                _sentakushi_buy2 = 3;
                _sentakushi_buy3 = 5;
            }
        }
    }

    /// <summary>
    /// Does two jobs: first it promotes locked talk flags (0) to 1 when their condition holds, then
    /// it writes the condition text for the highlighted topic. It is called from OnEnable, when the
    /// talk panel opens and when _sousa changes to 7–15, so an unlock can happen at any of those
    /// points.
    /// </summary>
    void _set_joken_talk()
    {
        // Topic 1 has no condition and unlocks on the first call.
        if(_master_script._talk_foodshop1 == 0)
        {
            _master_script._talk_foodshop1 = 1;
        }

        if (_master_script._talk_foodshop2 == 0)
        {
            // Progress is encoded as week * 10 + day, which orders correctly while _day stays
            // below 10: week 1 day 3 gives 13, so topic 2 unlocks from that day on.
            if (_master_script._week * 10 + _master_script._day >= 13)
            {
                _master_script._talk_foodshop2 = 1;
            }
        }

        if (_master_script._talk_foodshop3 == 0)
        {
            // Topics 3, 4 and 5 unlock once _star_total reaches 10, 20 and 30.
            if (_master_script._star_total >= 10)
            {
                _master_script._talk_foodshop3 = 1;
            }
        }

        if (_master_script._talk_foodshop4 == 0)
        {
            if (_master_script._star_total >= 20)
            {
                _master_script._talk_foodshop4 = 1;
            }
        }

        if (_master_script._talk_foodshop5 == 0)
        {
            if (_master_script._star_total >= 30)
            {
                _master_script._talk_foodshop5 = 1;
            }
        }

        if (_master_script._talk_foodshop6 == 0)
        {
            // Topics 6, 7 and 8 use the same week and day code with thresholds 15, 25 and 41; 41
            // is week 4 day 1.
            if (_master_script._week * 10 + _master_script._day >= 15)
            {
                _master_script._talk_foodshop6 = 1;
            }
        }

        if (_master_script._talk_foodshop7 == 0)
        {
            if (_master_script._week * 10 + _master_script._day >= 25)
            {
                _master_script._talk_foodshop7 = 1;
            }
        }

        if (_master_script._talk_foodshop8 == 0)
        {
            if (_master_script._week * 10 + _master_script._day >= 41)
            {
                _master_script._talk_foodshop8 = 1;
            }
        }


        // A topic whose flag is still 0 shows its unlock requirement in the current language, and
        // an unlocked topic shows empty text; for topic 1 every branch writes empty text, since
        // the step above always unlocks it.
        if (_sousa == 8)
        {
            if (_master_script._talk_foodshop1 == 0)
            {
                if (_master_script._gengo == "jp")
                {
                    _txt_joken.text = "";
                }
                else if (_master_script._gengo == "en")
                {
                    _txt_joken.text = "";
                }
                else
                {
                    _txt_joken.text = "";
                }
            }
            else {
                _txt_joken.text = "";
            }
        }

        if (_sousa == 9)
        {
            if (_master_script._talk_foodshop2 == 0)
            {
                if (_master_script._gengo == "jp")
                {
                    _txt_joken.text = "解放条件\n1週目3日目に到達する";
                }
                else if (_master_script._gengo == "en")
                {
                    _txt_joken.text = "Unlock Conditions\nReach the 3rd day of the 1st week";
                }
                else
                {
                    _txt_joken.text = "解锁条件\n到达第一周的第3天";
                }
            }
            else {
                _txt_joken.text = "";
            }
        }
        if (_sousa == 10)
        {
            if (_master_script._talk_foodshop3 == 0)
            {
                if (_master_script._gengo == "jp")
                {
                    _txt_joken.text = "解放条件\n顧客満足度を10個以上集める";
                }
                else if (_master_script._gengo == "en")
                {
                    _txt_joken.text = "Unlock Conditions\nCollect more than 10 customer satisfaction points";
                }
                else
                {
                    _txt_joken.text = "解锁条件\n收集超过10个顾客满意度点数";
                }
            }
            else {
                _txt_joken.text = "";
            }
        }
        if (_sousa == 11)
        {
            if (_master_script._talk_foodshop4 == 0)
            {
                if (_master_script._gengo == "jp")
                {
                    _txt_joken.text = "解放条件\n顧客満足度を20個以上集める";
                }
                else if (_master_script._gengo == "en")
                {
                    _txt_joken.text = "Unlock Conditions\nCollect more than 20 customer satisfaction points";
                }
                else
                {
                    _txt_joken.text = "解锁条件\n收集超过20个顾客满意度点数";
                }
            }
            else {
                _txt_joken.text = "";
            }
        }
        if (_sousa == 12)
        {
            if (_master_script._talk_foodshop5 == 0)
            {
                if (_master_script._gengo == "jp")
                {
                    _txt_joken.text = "解放条件\n顧客満足度を30個以上集める";
                }
                else if (_master_script._gengo == "en")
                {
                    _txt_joken.text = "Unlock Conditions\nCollect more than 30 customer satisfaction points";
                }
                else
                {
                    _txt_joken.text = "解锁条件\n收集超过30个顾客满意度点数";
                }
            }
            else {
                _txt_joken.text = "";
            }
        }
        if (_sousa == 13)
        {
            if (_master_script._talk_foodshop6 == 0)
            {
                if (_master_script._gengo == "jp")
                {
                    _txt_joken.text = "解放条件\n1週目4日目に到達する";
                }
                else if (_master_script._gengo == "en")
                {
                    _txt_joken.text = "Unlock Conditions\nReach the 4th day of the 1st week";
                }
                else
                {
                    _txt_joken.text = "解锁条件\n到达第一周的第4天";
                }
            }
            else {
                _txt_joken.text = "";
            }
        }
        if (_sousa == 14)
        {
            if (_master_script._talk_foodshop7 == 0)
            {
                if (_master_script._gengo == "jp")
                {
                    _txt_joken.text = "解放条件\n2週目4日目に到達する";
                }
                else if (_master_script._gengo == "en")
                {
                    _txt_joken.text = "Unlock Conditions\nReach the 4th day of the 2nd week";
                }
                else
                {
                    _txt_joken.text = "解锁条件\n到达第二周的第4天";
                }
            }
            else {
                _txt_joken.text = "";
            }
        }
        if (_sousa == 15)
        {
            if (_master_script._talk_foodshop8 == 0)
            {
                if (_master_script._gengo == "jp")
                {
                    _txt_joken.text = "解放条件\n4週目1日目に到達する";
                }
                else if (_master_script._gengo == "en")
                {
                    _txt_joken.text = "Unlock Conditions\nReach the 1st day of the 4th week";
                }
                else
                {
                    _txt_joken.text = "解锁条件\n到达第四周的第1天";
                }
            }
            else {
                _txt_joken.text = "";
            }
        }
        // The back item clears any condition text left from a topic.
        if (_sousa == 7)
        {
            _txt_joken.text = "";
        }
    }

    /// <summary>
    /// Every _start_msg method follows one sequence: clear all page strings, activate the message
    /// object, set _icon to 1 and _amount to the number of pages filled, write the pages for the
    /// current language, then call _get_text. Update detects the end of the dialogue through
    /// _msg_script._state.
    /// </summary>
    public void _start_msg1()
    {
        // Clearing first matters because this method fills only three pages; text from a longer
        // dialogue would otherwise remain in the later fields.
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        // _amount matches the pages written below: three here.
        _msg_script._amount = 3;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "あ～！ " + _master_script._name_player + "ちゃん";
		    _msg_script._string1_2 = "ホントに来てくれたんだ～♡";
		    _msg_script._string2_1 = "ぴぃ～！（鳴き声）";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "来てくれたお礼にこれあげる！";
		    _msg_script._string3_2 = "";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Ah~! " + _master_script._name_player + " chan, You really came~♡";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "Pii~! (a chirping sound)";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "Here's a little something as thanks for coming!";
		    _msg_script._string3_2 = "";
		}
		else
		{
		    _msg_script._string1_1 = "啊~! " + _master_script._name_player + "酱, 你真的来了~";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "啾~! (叫声)";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "来给你个小礼物, 感谢你来了!";
		    _msg_script._string3_2 = "";
		}
        // _get_text is called last, after every string is set.
        _msg_script._get_text();
    }

    /// <summary>
    /// The page pair after the gift icon, started by the state 3 to 4 transition on submit.
    /// </summary>
    public void _start_msg2()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 2;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "それ覚えてる？";
		    _msg_script._string1_2 = "この前来てくれた時にあげたチェダーチーズ！";
		    _msg_script._string2_1 = "あの時はスーパーで売ってる安物なんて言っちゃったけど";
		    _msg_script._string2_2 = "実はそれガッチガチの高級品よ！";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Do you remember? The cheddar cheese";
		    _msg_script._string1_2 = "I gave you last time you came!";
		    _msg_script._string2_1 = "I called it cheap stuff from the supermarket back";
		    _msg_script._string2_2 = "then, but it's actually a super high-end product!";
		}
		else
		{
		    _msg_script._string1_1 = "记得吗?";
		    _msg_script._string1_2 = "上次你来的时候我给你的切达奶酪!";
		    _msg_script._string2_1 = "那时候我说是超市卖的便宜货,";
		    _msg_script._string2_2 = "但其实那可是超级高端的产品哦!";
		}
        _msg_script._get_text();
    }
    /// <summary>
    /// Started when state 4's dialogue ends, together with the switch to camera2.
    /// </summary>
    public void _start_msg3()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 2;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "・・・まあ、" + _master_script._name_player + "ちゃんには";
		    _msg_script._string1_2 = "バレちゃってたみたいだけどね？";
		    _msg_script._string2_1 = "スーパーのやつは工場で作られたプロセスチーズで、";
		    _msg_script._string2_2 = "その子はちゃあ～んと洞窟で熟成されたモノホンよ！";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "...Well, I guess " + _master_script._name_player + " chan figured it out, huh?";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "The cheap one is processed cheese made in a factory,";
		    _msg_script._string2_2 = "but that one was properly aged in a cave—real deal!";
		}
		else
		{
		    _msg_script._string1_1 = "...嗯, " + _master_script._name_player + "酱好像已经发现了吧?";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "超市的那个是工厂生产的加工奶酪,";
		    _msg_script._string2_2 = "但那个奶酪是在洞窟里好好陈化过的,是真正的高档货!";
		}
        _msg_script._get_text();
    }
    /// <summary>
    /// Four pages, started when state 5's dialogue ends while the expression switches to mode 3.
    /// </summary>
    public void _start_msg4()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 4;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "で、相談なんだけどさ";
		    _msg_script._string1_2 = "あなたにはそういった高級品を買い取って欲しいの";
		    _msg_script._string2_1 = "たまにグルメな客っているでしょ？";
		    _msg_script._string2_2 = "そういう人って普通のレシピじゃまず満足しないわ";
		    _msg_script._string3_1 = "ちょっとだけでいいから、普通のチェダーチーズを";
		    _msg_script._string3_2 = "その子に置き換えてごらんなさい？";
		    _msg_script._string4_1 = "グルメどもは飛び上がって喜ぶはずよ！";
		    _msg_script._string4_2 = "";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "So, I've got a favor to ask";
		    _msg_script._string1_2 = "I want you to buy those high-end products!";
		    _msg_script._string2_1 = "You know, sometimes there are gourmet customers,";
		    _msg_script._string2_2 = "right? They won't be satisfied with regular recipes";
		    _msg_script._string3_1 = "Just replace a little bit of the regular cheddar";
		    _msg_script._string3_2 = "with that high-end one, and see what happens";
		    _msg_script._string4_1 = "The gourmets will be jumping for joy!";
		    _msg_script._string4_2 = "";
		}
		else
		{
		    _msg_script._string1_1 = "有个事情想请教你";
		    _msg_script._string1_2 = "我希望你能买下那些高端产品!";
		    _msg_script._string2_1 = "有时候会遇到一些讲究的顾客吧?";
		    _msg_script._string2_2 = "那种人普通的食谱可满足不了他们";
		    _msg_script._string3_1 = "稍微换点普通的切达奶酪,";
		    _msg_script._string3_2 = "用那种高端的来试试";
		    _msg_script._string4_1 = "那些讲究的顾客一定会高兴得跳起来的!";
		    _msg_script._string4_2 = "";
		}
        _msg_script._get_text();
    }
    /// <summary>
    /// The last intro dialogue; when it ends, state 7 opens the menu.
    /// </summary>
    public void _start_msg5()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 3;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "あんたんとこの店長は客によってレシピを変えるなんて";
		    _msg_script._string1_2 = "客に失礼って考え方だから買ってくれないんだけど・・・";
		    _msg_script._string2_1 = "あたしは真逆。 食べる人によって食材のレベルを合わせ";
		    _msg_script._string2_2 = "ないと食材に失礼って思ってるわ";
		    _msg_script._string3_1 = "・・・ちなみに、別に何か欲しいものはある？";
		    _msg_script._string3_2 = "";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Your shop manager thinks it's rude to";
		    _msg_script._string1_2 = "change the recipe for different customers,";
		    _msg_script._string2_1 = "I'm the opposite. I think it's disrespectful to";
		    _msg_script._string2_2 = "the ingredients if you don't adjust for the eater";
		    _msg_script._string3_1 = "...By the way, is there anything you want?";
		    _msg_script._string3_2 = "";
		}
		else
		{
		    _msg_script._string1_1 = "你们店长认为根据顾客不同改变食谱是不礼貌的,";
		    _msg_script._string1_2 = "所以他们不肯从我这里买...";
		    _msg_script._string2_1 = "我正好相反。我觉得如果不根据食客调整";
		    _msg_script._string2_2 = "食材的质量,就是对食材的不尊重";
		    _msg_script._string3_1 = "...顺便问一下, 有什么你想要的吗?";
		    _msg_script._string3_2 = "";
		}
        _msg_script._get_text();
    }
    /// <summary>
    /// The farewell for the leave chain, started in state 100.
    /// </summary>
    public void _start_msg6()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 1;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "アリーヴェデルチ♡";
		    _msg_script._string1_2 = "";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Arrivederci♡";
		    _msg_script._string1_2 = "";
		}
		else
		{
		    _msg_script._string1_1 = "Arrivederci!";
		    _msg_script._string1_2 = "";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// The default greeting for later visits: one page, with the "jp" version using both lines.
    /// </summary>
    public void _start_msg7()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 1;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "ブオンジョールノ♡";
		    _msg_script._string1_2 = "今日は何にする？";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Buongiorno♡";
		    _msg_script._string1_2 = "";
		}
		else
		{
		    _msg_script._string1_1 = "Buongiorno!";
		    _msg_script._string1_2 = "";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// Week 2 greeting, shown once through the _t_foodshop check in state 31.
    /// </summary>
    public void _start_msg10() 
    { 
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 3;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "あ～！  " + _master_script._name_player + "ちゃん、大丈夫だった！？";
		    _msg_script._string1_2 = "週末台風すんごかったよね！？";
		    _msg_script._string2_1 = "あたし怖くて窓に養生テープをバッテンに貼ってた～！";
		    _msg_script._string2_2 = "え？店は普通に営業してるって？";
		    _msg_script._string3_1 = "大変ね～・・・";
		    _msg_script._string3_2 = "ま、お互い頑張りましょ！";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Ah~! " + _master_script._name_player + " chan, are you okay!?";
		    _msg_script._string1_2 = "The typhoon was crazy this weekend, right!?";
		    _msg_script._string2_1 = "I was so scared, I taped the windows with X's!";
		    _msg_script._string2_2 = "Huh? You're still open as usual?";
		    _msg_script._string3_1 = "That's tough... ";
		    _msg_script._string3_2 = "Well, let's both do our best!";
		}
		else
		{
		    _msg_script._string1_1 = "啊~! " + _master_script._name_player + "酱,你没事吧!?";
		    _msg_script._string1_2 = "这周末的台风真是太可怕了吧!?";
		    _msg_script._string2_1 = "我害怕得把窗户用胶带贴了个X!";
		    _msg_script._string2_2 = "哈？店里还是照常营业吗?";
		    _msg_script._string3_1 = "那真是辛苦了... ";
		    _msg_script._string3_2 = "好吧, 我们一起加油吧!";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// Week 3 greeting, shown once through the same check.
    /// </summary>
    public void _start_msg11()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 3;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "ちょっとちょっとちょっと！";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "いよいよ結構ヤバくない！？";
		    _msg_script._string2_2 = "本格的に建物壊れてきてるじゃん！";
		    _msg_script._string3_1 = "でもあの銭ゲバ店長は商売続けるって！？";
		    _msg_script._string3_2 = "んまあ～～～～～！！！";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Wait, wait, wait!";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "Isn't this getting really bad!?";
		    _msg_script._string2_2 = "Buildings are actually falling apart!";
		    _msg_script._string3_1 = "And that greedy manager still wants to stay open!?";
		    _msg_script._string3_2 = "Oh my goooosh!!!";
		}
		else
		{
		    _msg_script._string1_1 = "等等等等!";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "这是不是太夸张了!?";
		    _msg_script._string2_2 = "建筑物都开始塌了!";
		    _msg_script._string3_1 = "但是那个贪财的店长还要继续营业!?";
		    _msg_script._string3_2 = "天呐～～～～～!!!";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// Week 4 greeting, shown once through the same check.
    /// </summary>
    public void _start_msg12()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 3;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "お～～～～っす！";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "やっぱり来たわね・・・  正直こっちは休業したいけど、";
		    _msg_script._string2_2 = "アンタの助けにはなってあげたいのよね・・・";
		    _msg_script._string3_1 = "でももう、腹くくったわ！";
		    _msg_script._string3_2 = "イクとこまでイキましょう！";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Heeey there~!";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "I knew you'd come… Honestly, I'd rather close,";
		    _msg_script._string2_2 = "but I still wanna help you...";
		    _msg_script._string3_1 = "But you know what? I've made up my mind!";
		    _msg_script._string3_2 = "Let's see this through!";
		}
		else
		{
		    _msg_script._string1_1 = "哟～～～～!";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "我就知道你会来... 其实我想停业,";
		    _msg_script._string2_2 = "但还是想帮你...";
		    _msg_script._string3_1 = "但算了, 我下定决心了!";
		    _msg_script._string3_2 = "就做到最后吧!";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// Talk topic 1 (state 41): eight pages, filling every pair up to string8.
    /// </summary>
    public void _start_msg101()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 8;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "ああ、ピザのオーダーね？";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "私はピザ屋で働いたことは無いけど大体わかるわ♡";
		    _msg_script._string2_2 = "顧客のことを把握してこそプロの食材屋よ♦";
		    _msg_script._string3_1 = "あれって具材の個数もオーダーごとによって違うし、";
		    _msg_script._string3_2 = "初めてだとなんだこれって思っちゃうわよねえ";
		    _msg_script._string4_1 = "でもね、具材の数ってだいたい6の倍数になってるのよ。";
		    _msg_script._string4_2 = "ピザを6ピースに分けた時に具材が偏らないようにね";
		    _msg_script._string5_1 = "そこに客の好みで具材の量が減ったり増えたりしてるわ";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "で、その客の好みだけど、無視しても";
		    _msg_script._string6_2 = "そんなに悪影響は無いわよ♡";
		    _msg_script._string7_1 = "だから何の具材が入ってるかだけ確認したら、";
		    _msg_script._string7_2 = "さっさとスキップしちゃった方がお得かも？";
		    _msg_script._string8_1 = "もしお金に余力あるなら勝手にトッピング全マシに";
		    _msg_script._string8_2 = "しとけば間違いなし♡ ピザの評価も上がるわよ♡";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Oh, a pizza order?";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "I've never worked in a pizzeria, but I know♡";
		    _msg_script._string2_2 = "A real supplier knows their customers♦";
		    _msg_script._string3_1 = "Each order has different topping counts, right?";
		    _msg_script._string3_2 = "First-timers might find it confusing";
		    _msg_script._string4_1 = "But listen, toppings usually come in multiples of 6!";
		    _msg_script._string4_2 = "That way, they're evenly spread on six slices";
		    _msg_script._string5_1 = "Customers adjust the amounts to their taste";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "but ignoring that isn't a big deal♡";
		    _msg_script._string6_2 = "";
		    _msg_script._string7_1 = "So just check what's on it, then skip ahead!";
		    _msg_script._string7_2 = "It's faster and won't hurt you";
		    _msg_script._string8_1 = "If you've got extra cash, max out the toppings!";
		    _msg_script._string8_2 = "You'll boost the pizza's rating♡";
		}
		else
		{
		    _msg_script._string1_1 = "哦, 披萨订单?";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "我没在披萨店干过, 但大概懂!";
		    _msg_script._string2_2 = "真正的食材商要了解顾客!";
		    _msg_script._string3_1 = "每份订单的配料数量都不同,";
		    _msg_script._string3_2 = "新手肯定会搞不清楚吧?";
		    _msg_script._string4_1 = "但其实, 配料通常是6的倍数!";
		    _msg_script._string4_2 = "这样分成6块时, 能均匀分布";
		    _msg_script._string5_1 = "顾客会调整配料量";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "但无视也没啥坏影响!";
		    _msg_script._string6_2 = "";
		    _msg_script._string7_1 = "所以只要确认配料, 直接跳过就行!";
		    _msg_script._string7_2 = "这样更快, 也没损失";
		    _msg_script._string8_1 = "如果有闲钱, 全加满就对了";
		    _msg_script._string8_2 = "披萨评分还会提高!";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// Talk topic 2 (state 42): eight pages.
    /// </summary>
    public void _start_msg102()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 8;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "お金の稼ぎ方？";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "まあ、あなたのとこだと給料が毎週頭に入るから";
		    _msg_script._string2_2 = "それでなんとかやりくりしてねってのが模範解答かしら";
		    _msg_script._string3_1 = "でもそれだと少ないし、そもそも最初の週は";
		    _msg_script._string3_2 = "お金が無い状態で過ごす事になっちゃうわよねえ";
		    _msg_script._string4_1 = "となると、あるところから頂戴するしか";
		    _msg_script._string4_2 = "無いって事になるんだけど～・・・";
		    _msg_script._string5_1 = "・・・材料費、とかあるじゃな～い？";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "ピザの具材をちょ～っとだけ減らしたり";
		    _msg_script._string6_2 = "すると、材料費、余るじゃない？";
		    _msg_script._string7_1 = "それをちょちょっと懐に入れたりなんかすると・・・";
		    _msg_script._string7_2 = "お財布が潤っちゃったりするかも？";
		    _msg_script._string8_1 = "な～～んちゃって♡  私がこんなこと";
		    _msg_script._string8_2 = "教えてたなんてナイショよナイショ♦";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "How to make money?";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "Well, your paycheck comes in at the start of each";
		    _msg_script._string2_2 = "week, so the official answer is to budget wisely";
		    _msg_script._string3_1 = "But that's not much, right? And in the first week,";
		    _msg_script._string3_2 = "you've got nothing to start with";
		    _msg_script._string4_1 = "So, you might have to... acquire it from";
		    _msg_script._string4_2 = "somewhere else...Like, say, ingredient costs?";
		    _msg_script._string5_1 = "If you slightly reduce the toppings,";
		    _msg_script._string5_2 = "you'll technically have some leftovers, right?";
		    _msg_script._string6_1 = "And if those leftovers were to somehow";
		    _msg_script._string6_2 = "end up in your pocket...";
		    _msg_script._string7_1 = "And, your wallet might just get a little happier♡";
		    _msg_script._string7_2 = "";
		    _msg_script._string8_1 = "Just kidding♡";
		    _msg_script._string8_2 = "You never heard this from me, okay?";
		}
		else
		{
		    _msg_script._string1_1 = "怎么赚钱?";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "嗯, 你们每周初发工资,";
		    _msg_script._string2_2 = "所以标准答案是精打细算";
		    _msg_script._string3_1 = "但那点钱可不多啊";
		    _msg_script._string3_2 = "而且第一周可是身无分文呢";
		    _msg_script._string4_1 = "所以呢, 可能就得...从别的地方弄点钱了~";
		    _msg_script._string4_2 = "";
		    _msg_script._string5_1 = "...比如, 食材成本?";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "要是把披萨的配料稍微减少一点点,";
		    _msg_script._string6_2 = "材料费...似乎会多出一点呢？";
		    _msg_script._string7_1 = "如果这些剩余的东西不小心进了你的口袋...";
		    _msg_script._string7_2 = "钱包是不是会变鼓一点呢?";
		    _msg_script._string8_1 = "开玩笑的啦!";
		    _msg_script._string8_2 = "这话可别说是我教你的哦!";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// Talk topic 3 (state 43): _amount counts four pages, and pages 5–8 are written empty.
    /// </summary>
    public void _start_msg103()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 4;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "トッピングについてね？";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "どんなに良い食材を使っていてもトッピングが雑だと";
		    _msg_script._string2_2 = "台無しになっちゃうから気を付けたほうがいいわ♠";
		    _msg_script._string3_1 = "同じ系統の具材は重ならないようにした方がいいわね";
		    _msg_script._string3_2 = "チーズ同士、お肉同士は重ならないように、ってかんじで";
		    _msg_script._string4_1 = "言うまでも無い事だけど、配達中に事故っても中身が";
		    _msg_script._string4_2 = "ぐちゃぐちゃになっちゃうから気を付けてね♡";
		    _msg_script._string5_1 = "";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "";
		    _msg_script._string6_2 = "";
		    _msg_script._string7_1 = "";
		    _msg_script._string7_2 = "";
		    _msg_script._string8_1 = "";
		    _msg_script._string8_2 = "";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Toppings, huh?";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "No matter how good the ingredients are,";
		    _msg_script._string2_2 = "if the toppings are sloppy, it all goes to waste♠";
		    _msg_script._string3_1 = "You should make sure similar ingredients don’t overlap.";
		    _msg_script._string3_2 = "Like, don’t stack cheese on cheese or meat on meat.";
		    _msg_script._string4_1 = "And obviously, if you crash during delivery,";
		    _msg_script._string4_2 = "the whole thing’s gonna be a mess, so be careful♡";
		    _msg_script._string5_1 = "";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "";
		    _msg_script._string6_2 = "";
		    _msg_script._string7_1 = "";
		    _msg_script._string7_2 = "";
		    _msg_script._string8_1 = "";
		    _msg_script._string8_2 = "";
		}
		else
		{
		    _msg_script._string1_1 = "说到配料呢?";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "再好的食材, 摆得乱七八糟的话也是白搭";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "最好避免同类食材叠在一起";
		    _msg_script._string3_2 = "比如奶酪别叠在奶酪上, 肉别叠在肉上";
		    _msg_script._string4_1 = "还有, 虽然是废话,";
		    _msg_script._string4_2 = "但要是送餐时摔了, 披萨肯定会变成一团糟哦";
		    _msg_script._string5_1 = "";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "";
		    _msg_script._string6_2 = "";
		    _msg_script._string7_1 = "";
		    _msg_script._string7_2 = "";
		    _msg_script._string8_1 = "";
		    _msg_script._string8_2 = "";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// Talk topic 4 (state 44): seven pages, with page 8 written empty.
    /// </summary>
    public void _start_msg104()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 7;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "ああ、貧乏じ・・・いえ、グルメでは無い人への対処ね♡";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "『お前らは冷凍食品でも食べてろよ』って思う気持ちも";
		    _msg_script._string2_2 = "分かるけど、そういう人も飲食業を支えてくれてるのよ";
		    _msg_script._string3_1 = "重要なのは食材の置き換えね";
		    _msg_script._string3_2 = "具材を同じ系統の安いものに置き換えてもバレないわよ";
		    _msg_script._string4_1 = "エビを減らしてイカを増やしてる店とか、";
		    _msg_script._string4_2 = "あなたも見た事あるんじゃない？";
		    _msg_script._string5_1 = "グルメ度1のお客さんならまるごと全部安い素材に";
		    _msg_script._string5_2 = "変えちゃっても構わないわよ";
		    _msg_script._string6_1 = "グルメ度2のお客さんの場合は指定数の半分までは";
		    _msg_script._string6_2 = "置き換えしてもバレないわ";
		    _msg_script._string7_1 = "節約で浮いたお金は是非 私の店で使ってね♡";
		    _msg_script._string7_2 = "";
		    _msg_script._string8_1 = "";
		    _msg_script._string8_2 = "";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Oh, dealing with... ahem,";
		    _msg_script._string1_2 = "not-so-gourmet folks, huh?";
		    _msg_script._string2_1 = "I get it, you might wanna say, 'Just eat frozen";
		    _msg_script._string2_2 = "food already!' But plz gotta care for them too";
		    _msg_script._string3_1 = "The key is ingredient substitution";
		    _msg_script._string3_2 = "";
		    _msg_script._string4_1 = "Swapping expensive toppings for cheaper ones?";
		    _msg_script._string4_2 = "They'll never notice. Shrimp to squid, you know?";
		    _msg_script._string5_1 = "If a customer's Gourmet Level is 1, you can swap";
		    _msg_script._string5_2 = "everything for cheaper ingredients—no problem";
		    _msg_script._string6_1 = "At Level 2, you can replace up to";
		    _msg_script._string6_2 = "half before they catch on";
		    _msg_script._string7_1 = "And of course, make sure to spend";
		    _msg_script._string7_2 = "those savings at my shop♡";
		    _msg_script._string8_1 = "";
		    _msg_script._string8_2 = "";
		}
		else
		{
		    _msg_script._string1_1 = "啊, 怎么对付...呃, 那些不太讲究味道的客人呢？";
		    _msg_script._string1_2 = "";
		    _msg_script._string2_1 = "我懂你想说 '让他们吃冷冻食品去吧!' ";
		    _msg_script._string2_2 = "但别忘了, 他们也是餐饮业的支柱哦";
		    _msg_script._string3_1 = "关键在于食材替换";
		    _msg_script._string3_2 = "把贵的换成便宜的？他们根本察觉不到";
		    _msg_script._string4_1 = "你应该也见过一些店少放虾, 多放鱿鱼吧？";
		    _msg_script._string4_2 = "";
		    _msg_script._string5_1 = "如果客人的美食等级是1,";
		    _msg_script._string5_2 = "完全可以把所有食材都换成便宜的, 毫无压力";
		    _msg_script._string6_1 = "美食等级2的话, 最多能换掉一半, 他们才不会发现";
		    _msg_script._string6_2 = "";
		    _msg_script._string7_1 = "省下来的钱, 记得在我店里花掉哦!";
		    _msg_script._string7_2 = "";
		    _msg_script._string8_1 = "";
		    _msg_script._string8_2 = "";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// Talk topic 5 (state 45): eight pages.
    /// </summary>
    public void _start_msg105()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 8;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "もぉ～やだ～！";
		    _msg_script._string1_2 = "どこでそんな知識付けてきたの！？";
		    _msg_script._string2_1 = "ま、いいわ  教えてあげる";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "この町にはパイナップル教団っていう、ピザにパイナップルを";
		    _msg_script._string3_2 = "乗せることを正義とするおぞましいカルト教団が存在するのよ";
		    _msg_script._string4_1 = "きゃつらは堂々とパイナップルピザを頼んだりなんかしないわ";
		    _msg_script._string4_2 = "そんな事したら社会的に抹殺されることを知ってるからね";
		    _msg_script._string5_1 = "でも、もしきゃつらにパイナップルが乗ったピザを";
		    _msg_script._string5_2 = "届けたら、味については満点確実だと思うわ♡";
		    _msg_script._string6_1 = "当たり前だけど、教団員以外にそんなことしたら";
		    _msg_script._string6_2 = "確実にブチ切れられるから気を付けてね♦";
		    _msg_script._string7_1 = "そうね・・・もし、その週のノルマ達成が無理だと察したら、";
		    _msg_script._string7_2 = "片っ端からパイナップルピザを届けて見るのもアリかも？";
		    _msg_script._string8_1 = "ってかコレじゃバイトテロになっちゃうわね？";
		    _msg_script._string8_2 = "ホントにやっちゃダメよ！ダメダメ♡";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Oh my gosh~!";
		    _msg_script._string1_2 = "Where did you even learn about that!?";
		    _msg_script._string2_1 = "Well, fine, I'll tell you";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "There's a horrifying cult called the Pineapple Order";
		    _msg_script._string3_2 = "They believe putting pineapple on pizza is justice";
		    _msg_script._string4_1 = "Of course, they don't openly order pineapple pizza";
		    _msg_script._string4_2 = "They know that would get them socially destroyed";
		    _msg_script._string5_1 = "But if you deliver them a pineapple pizza,";
		    _msg_script._string5_2 = "you're guaranteed a perfect score for taste♡";
		    _msg_script._string6_1 = "Naturally, if you do that for anyone outside,";
		    _msg_script._string6_2 = "they'll absolutely lose it, so be careful♦";
		    _msg_script._string7_1 = "So... if you feel like you can't hit your quota,";
		    _msg_script._string7_2 = "you could try spamming pineapple pizzas everywhere?";
		    _msg_script._string8_1 = "Wait, no, that's basically sabotage!";
		    _msg_script._string8_2 = "Seriously, don't do it! Never ever♡";
		}
		else
		{
		    _msg_script._string1_1 = "哎呀~!";
		    _msg_script._string1_2 = "你到底是从哪儿听来的!?";
		    _msg_script._string2_1 = "好吧,我告诉你";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "这座城里有个邪教,叫'菠萝教团',";
		    _msg_script._string3_2 = "他们信奉菠萝披萨正义";
		    _msg_script._string4_1 = "当然,他们不会光明正大地点菠萝披萨";
		    _msg_script._string4_2 = "他们知道那样会被社会抹杀";
		    _msg_script._string5_1 = "但是! 如果你把菠萝披萨送给他们,";
		    _msg_script._string5_2 = "味道评分绝对是满分!";
		    _msg_script._string6_1 = "不过,要是送给教团以外的人,";
		    _msg_script._string6_2 = "他们肯定会暴跳如雷,要小心";
		    _msg_script._string7_1 = "话说...如果你这周业绩完不成,";
		    _msg_script._string7_2 = "或许可以疯狂送菠萝披萨试试看?";
		    _msg_script._string8_1 = "等等,这不就是打工恐怖袭击吗?";
		    _msg_script._string8_2 = "千万别真的干啊! 不可以!";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// Talk topic 6 (state 46): eight pages.
    /// </summary>
    public void _start_msg106()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 8;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "あら・・・あらあらあらあらあら・・・！";
		    _msg_script._string1_2 = "そんな事を感じるようになったのね・・・♡";
		    _msg_script._string2_1 = "そう、ピザっていう料理はあなたの店のレシピよりも";
		    _msg_script._string2_2 = "もっと美味しくなるポテンシャルを秘めてるのよ♦";
		    _msg_script._string3_1 = "マリアージュ、って聞いたことあるかしら？";
		    _msg_script._string3_2 = "";
		    _msg_script._string4_1 = "特定の食材の組み合わせで、それぞれの";
		    _msg_script._string4_2 = "味がもっと引き立てられるの♡";
		    _msg_script._string5_1 = "例えば・・・モッツァレラチーズとパセリ！";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "要はモッツァレラチーズが指定されてるレシピで";
		    _msg_script._string6_2 = "パセリを入れると点数アップってコト♠";
		    _msg_script._string7_1 = "もし材料費が余ってたら自分で探して";
		    _msg_script._string7_2 = "みてもいいかもしれないわ";
		    _msg_script._string8_1 = "あなたなら、『マリアージュの輝き』が見えるかも・・・";
		    _msg_script._string8_2 = "あ、ゴメン今のは独り言♡";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Oh... oh my, oh my, oh my...!";
		    _msg_script._string1_2 = "So you've started to feel that, huh...?";
		    _msg_script._string2_1 = "That's right, pizza has way more potential";
		    _msg_script._string2_2 = "than just your store's basic recipes♦";
		    _msg_script._string3_1 = "Ever heard of 'marriage' in cooking?";
		    _msg_script._string3_2 = "";
		    _msg_script._string4_1 = "Some ingredients enhance";
		    _msg_script._string4_2 = "each other's flavors♡";
		    _msg_script._string5_1 = "For example... mozzarella and parsley!";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "If a recipe calls for mozzarella,";
		    _msg_script._string6_2 = "adding parsley boosts your score♠";
		    _msg_script._string7_1 = "If you have extra funds, experiment a little";
		    _msg_script._string7_2 = "";
		    _msg_script._string8_1 = "You might just see the 'Marriage Glow'...";
		    _msg_script._string8_2 = "Oh, oops, forget I said that♡";
		}
		else
		{
		    _msg_script._string1_1 = "哦...哎呀哎呀哎呀哎呀哎呀...!";
		    _msg_script._string1_2 = "你终于开始注意到了呢...?";
		    _msg_script._string2_1 = "没错, 披萨的潜力远不止店里的食谱";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "你听说过'食材搭配'吗?";
		    _msg_script._string3_2 = "";
		    _msg_script._string4_1 = "特定的食材组合能让味道更美!";
		    _msg_script._string4_2 = "";
		    _msg_script._string5_1 = "比如...马苏里拉芝士和欧芹!";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "如果食谱里有马苏里拉芝士,";
		    _msg_script._string6_2 = "加点欧芹会提高评分!";
		    _msg_script._string7_1 = "如果材料费充足, 可以自己试试看!";
		    _msg_script._string7_2 = "";
		    _msg_script._string8_1 = "也许, 你能看到 '搭配之光' ...";
		    _msg_script._string8_2 = "啊, 抱歉, 刚才是自言自语!";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// Talk topic 7 (state 47): six pages, with pages 7 and 8 written empty.
    /// </summary>
    public void _start_msg107()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 6;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "もっとマリアージュを知りたいのね？";
		    _msg_script._string1_2 = "そうねえ・・・";
		    _msg_script._string2_1 = "ゴルゴンゾーラチーズとパプリカなんてどう？";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "ブルーチーズって野菜と相性ピッタリなのよ♡";
		    _msg_script._string3_2 = "細かくちぎってサラダに入れてもVERY GOOD!";
		    _msg_script._string4_1 = "あとは・・・チェダーチーズとベーコン♡";
		    _msg_script._string4_2 = "";
		    _msg_script._string5_1 = "ジャンクな旨味も使いこなしてこそプロよ♡ 強烈な旨味で";
		    _msg_script._string5_2 = "食べた人のストレスをブチ壊しちゃいなさい！";
		    _msg_script._string6_1 = "はぁ～～♡";
		    _msg_script._string6_2 = "今日わたし何食べよっかなぁ～～♡";
		    _msg_script._string7_1 = "";
		    _msg_script._string7_2 = "";
		    _msg_script._string8_1 = "";
		    _msg_script._string8_2 = "";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Wanna learn more about marriage?";
		    _msg_script._string1_2 = "Well...";
		    _msg_script._string2_1 = "How about Gorgonzola and bell peppers?";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "Blue cheese pairs perfectly with veggies♡";
		    _msg_script._string3_2 = "Tear it up and toss it in a salad—VERY GOOD!";
		    _msg_script._string4_1 = "And then… cheddar and bacon♡";
		    _msg_script._string4_2 = "";
		    _msg_script._string5_1 = "A true pro masters even junky flavors♡";
		    _msg_script._string5_2 = "Hit them with rich umami and melt their stress!";
		    _msg_script._string6_1 = "Haa~~♡";
		    _msg_script._string6_2 = "What should I eat today~~♡";
		    _msg_script._string7_1 = "";
		    _msg_script._string7_2 = "";
		    _msg_script._string8_1 = "";
		    _msg_script._string8_2 = "";
		}
		else
		{
		    _msg_script._string1_1 = "想了解更多搭配吗?";
		    _msg_script._string1_2 = "嗯...";
		    _msg_script._string2_1 = "比如戈尔贡佐拉和彩椒?";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "蓝纹奶酪和蔬菜是绝配!";
		    _msg_script._string3_2 = "撕碎撒进沙拉里—超棒的!";
		    _msg_script._string4_1 = "还有...切达奶酪和培根!";
		    _msg_script._string4_2 = "";
		    _msg_script._string5_1 = "能驾驭重口味才是高手!";
		    _msg_script._string5_2 = "用强烈的鲜味冲散他们的压力吧!";
		    _msg_script._string6_1 = "哈~~!";
		    _msg_script._string6_2 = "今天吃点什么好呢~~!";
		    _msg_script._string7_1 = "";
		    _msg_script._string7_2 = "";
		    _msg_script._string8_1 = "";
		    _msg_script._string8_2 = "";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// Talk topic 8 (state 48): seven pages, with page 8 written empty.
    /// </summary>
    public void _start_msg108()
    {
        _msg_clear();
        _obj_msg.SetActive(true);
        _msg_script._icon = 1;
        _msg_script._amount = 7;
		if (_master_script._gengo == "jp")
		{
		    _msg_script._string1_1 = "んもう、まだ美食探求が足りないの？";
		    _msg_script._string1_2 = "でもそのハングリーさ、好きよ♡";
		    _msg_script._string2_1 = "じゃあね、クリームチーズとほぐした明太子を";
		    _msg_script._string2_2 = "あえるとかいかが？";
		    _msg_script._string3_1 = "単純にソースとして美味しいからパスタにかけても";
		    _msg_script._string3_2 = "いいし、おにぎりの具にしちゃってもいいわ♡";
		    _msg_script._string4_1 = "言うまでもなくピザにもOKだからね!";
		    _msg_script._string4_2 = "";
		    _msg_script._string5_1 = "後はね、パルメザンチーズとホタテなんてどうかしら？";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "加熱するとサクサクになるパルメザンチーズと";
		    _msg_script._string6_2 = "ジューシーなホタテ！もっ最高♡";
		    _msg_script._string7_1 = "く～！ やっぱ食べ物っていいわね♡";
		    _msg_script._string7_2 = "一生遊べるオモチャよ！！";
		    _msg_script._string8_1 = "";
		    _msg_script._string8_2 = "";
		}
		else if (_master_script._gengo == "en")
		{
		    _msg_script._string1_1 = "Geez, still not satisfied?";
		    _msg_script._string1_2 = "But I love that hunger♡";
		    _msg_script._string2_1 = "How about mixing cream cheese with mentaiko?";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "It's a great sauce!";
		    _msg_script._string3_2 = "Try it on pasta or in rice balls♡";
		    _msg_script._string4_1 = "And of course, it's perfect for pizza too!";
		    _msg_script._string4_2 = "";
		    _msg_script._string5_1 = "Then, how about Parmigiano-Reggiano and scallops?";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "Crispy, baked Parmigiano and";
		    _msg_script._string6_2 = "juicy scallops—perfection♡";
		    _msg_script._string7_1 = "Ahh~ food is just the best!";
		    _msg_script._string7_2 = "It's a toy you can play with forever!!";
		    _msg_script._string8_1 = "";
		    _msg_script._string8_2 = "";
		}
		else
		{
		    _msg_script._string1_1 = "哎呀, 还不满足吗?";
		    _msg_script._string1_2 = "但我喜欢你的这股热情!";
		    _msg_script._string2_1 = "试试奶油奶酪拌明太子怎么样?";
		    _msg_script._string2_2 = "";
		    _msg_script._string3_1 = "做酱汁超棒, 拌意面或包饭团都行!";
		    _msg_script._string3_2 = "";
		    _msg_script._string4_1 = "当然, 放在披萨上也OK!";
		    _msg_script._string4_2 = "";
		    _msg_script._string5_1 = "然后, 帕玛森芝士配扇贝如何?";
		    _msg_script._string5_2 = "";
		    _msg_script._string6_1 = "烤过的帕玛森酥脆, 扇贝多汁, 绝配!";
		    _msg_script._string6_2 = "";
		    _msg_script._string7_1 = "啊~ 美食真是太棒了!";
		    _msg_script._string7_2 = "简直是一辈子玩不腻的玩具!!";
		    _msg_script._string8_1 = "";
		    _msg_script._string8_2 = "";
		}
        _msg_script._get_text();
    }

    /// <summary>
    /// Empties all nine page pairs on _msg_script, one more than any dialogue here fills, so every
    /// _start_msg method begins from blank fields.
    /// </summary>
    void _msg_clear()
    {
        // テキストクリア処理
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
    }

}
