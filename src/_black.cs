/*
 * Drives the game's screen transitions and timed scenes from one integer state, using a
 * full-screen overlay image whose colour it rewrites on nearly every frame of a transition. Other
 * scripts request a change by writing _state, and Update notices it only while _time is 0. It then
 * runs that state's entry code once, counts _time down frame by frame with per-state fades, sounds
 * and object toggles, and at _time 1 runs exit code that usually picks the next state. It also
 * resets day and result fields on the shared master script and fills the shared message script's
 * pages per language for the result and ending dialogue. Dialogue states advance whenever that
 * message script reports state 3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Animations;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using TMPro;

/// <summary>
/// Holds references to every scene root, camera set, UI text and sound it toggles, plus the
/// counters that Update steps through. Most transitions come in pairs. The first state of a pair
/// fades the overlay to black and swaps scenes in its exit code, and the following state fades it
/// back out, as with 4 then 5, 8 then 9, or 100 then 101.
/// </summary>
public class _black : MonoBehaviour
{
	/// <summary>
	/// Shared game record. Week, day, _t_shinkou, _time_table, the language code _gengo, order and
	/// result fields, cameras, music calls and _save are all reached through this reference.
	/// </summary>
	public _master _master_script;
	/// <summary>
	/// Its _type_ and _guzai1_/_guzai2_ fields are zeroed each morning in state 3, and its _state
	/// is written by the exit code of states 6 and 10.
	/// </summary>
	public _UI_pizza _UI_pizza_script;
	/// <summary>
	/// Supplies _start_msg, _ready_drive, _back_title and a message object that is hidden at the
	/// start of each morning.
	/// </summary>
	public _UI_action _UI_action_script;
	/// <summary>
	/// Only _dead is read, in the entry of state 1, to decide whether the result object is shown
	/// during the fade.
	/// </summary>
	public _bike _bike_script;
	/// <summary>
	/// Talk box. This class fills its nine pairs of strings, sets _amount and _icon, calls
	/// _get_text, and watches its _state for the value 3 to advance dialogue.
	/// </summary>
	public _message _msg_script;
	/// <summary>
	/// Only _win is read here. The values 0, 1 and 2 pick the result dialogue branches, and 2 also
	/// sets the day back to 0 and makes _close_msg return to -1 instead of the night scene 300.
	/// </summary>
	public _kekka_happyo _kekkahappyo_script;

	/// <summary>
	/// Requested scene state. A new value written from anywhere starts that state's entry code on
	/// the first frame where _time is 0. The value 0 is idle, with no entry work and no countdown.
	/// </summary>
	[HideInInspector] public int _state = 0;
	/// <summary>
	/// Last state whose entry code has run. Comparing it with _state is how a new request is
	/// detected, so entry runs once per change, and writing the value _state already holds does
	/// nothing.
	/// </summary>
	[HideInInspector] public int _ninshiki = 0;
	/// <summary>
	/// Frame countdown for the current state. Entry code sets it (50, 100, 150, 700, 800 and so
	/// on), Update lowers it while it is above 1, and the exit code runs on the frame it reaches 1.
	/// A value of 0 means no countdown, which is also the condition for accepting a new state.
	/// </summary>
	[HideInInspector] public int _time = 0;
	/// <summary>
	/// Set to 60 whenever the two report objects appear, then lowered by one per frame down to 0.
	/// It is public, so other code can read how many frames remain.
	/// </summary>
	[HideInInspector] public int _time_close_hyoka = 0;
	/// <summary>
	/// Result of the failure test in the exit code of state 1. A value of 1 routes to the give-up
	/// dialogue and state 10000.
	/// </summary>
	private int _shippai = 0;

	/// <summary>
	/// Scene roots, overlays, cameras and captions switched on and off by the states below.
	/// _img_black is the overlay whose alpha the fades rewrite, and _obj_black is its object, which
	/// is activated for every fade.
	/// </summary>
	[Header("オブジェクト")]
	public GameObject _obj_hyoka1;
	public GameObject _obj_hyoka2;
	public GameObject _obj_stamp1;
	public GameObject _obj_stamp2;
	public GameObject _obj_stamp1_baked;
	public GameObject _obj_stamp2_baked;
	public Image _img_black;
	public GameObject _obj_black;
	public GameObject _obj_shop;
	public GameObject _obj_menu_shop_main1;
	public GameObject _obj_make_pizza;
	public GameObject _obj_drive_map;
	public GameObject _obj_clear;
	public GameObject _obj_msg;
	public Transform _tr_msg;
	public GameObject _obj_day;
	public GameObject _obj_night;
	public GameObject _obj_nextday;
	public GameObject _obj_fin;
	public GameObject _obj_result;
	public GameObject _obj_foodshop;
	public GameObject _obj_foodshop_common;
	public GameObject _obj_storm;
	public GameObject _obj_tatsumaki;
	public GameObject _obj_kuzure_return;
	public GameObject _obj_pizza_nimotsu;
	/// <summary>
	/// Weather camera sets. higai1 is enabled at _time 100 of the delivery-finished night (102),
	/// higai2 to higai4 by the night scene 300 in weeks 2 to 4, and ending in week 5. Start and the
	/// exit of state 1 disable all five.
	/// </summary>
	public GameObject _obj_cameraset_higai1;
	public GameObject _obj_cameraset_higai2;
	public GameObject _obj_cameraset_higai3;
	public GameObject _obj_cameraset_higai4;
	public GameObject _obj_cameraset_ending;
	/// <summary>
	/// Ending cameras are swapped in pairs by states 301, 302, 305 and 308, each step enabling the
	/// next camera and disabling the previous one.
	/// </summary>
	public GameObject _camera_ending1;
	public GameObject _camera_ending2;
	public GameObject _camera_ending3;
	public GameObject _camera_ending4;
	public GameObject _obj_back1;
	public GameObject _obj_back2;
	public GameObject _obj_back3;
	public GameObject _obj_opening;
	public GameObject _obj_shop_inside;
	public GameObject _obj_shop_desk;
	/// <summary>
	/// Photo objects are shown one at a time during state 308, at _time 750, 650, 580, 520, 470,
	/// 450, 430, 410, 390 and 290, each with the camera sound.
	/// </summary>
	public GameObject _obj_syashin1;
	public GameObject _obj_syashin2;
	public GameObject _obj_syashin3;
	public GameObject _obj_syashin4;
	public GameObject _obj_syashin5;
	public GameObject _obj_syashin6;
	public GameObject _obj_syashin7;
	public GameObject _obj_syashin8;
	public GameObject _obj_syashin9;
	public GameObject _obj_syashin10;
	public GameObject _obj_newspaper;
	public GameObject _obj_live;
	public GameObject _obj_black_opening;
	public GameObject _obj_kekkahappyo;
	public GameObject _obj_kekkahappyo_camera;
	public TextMeshProUGUI _txt_day;
	public TextMeshProUGUI _txt_night;
	public TextMeshProUGUI _txt_nextday;
	public Animator _anim_reporter;
	public Transform _tr_reporter;
	public Transform _tr_reporter2;

	/// <summary>
	/// Every clip is played with PlayOneShot on the single source _as, so cues that fall close
	/// together in the night timelines overlap instead of cutting each other off.
	/// </summary>
	[Header("サウンド")]
	public AudioSource _as;
	public AudioClip _se_suzume;
	public AudioClip _se_telephone;
	public AudioClip _se_fukashi;
	public AudioClip _se_brake;
	public AudioClip _se_doorbell;
	public AudioClip _se_wind;
	public AudioClip _se_hit;
	public AudioClip _se_metal;
	public AudioClip _se_craction;
	public AudioClip _se_spark;
	public AudioClip _se_camera;
	public AudioClip _se_paper;
	public AudioClip _se_end;
	public AudioClip _se_crash;
	public AudioClip _se_water;
	public AudioClip _se_splash;
	public AudioClip _se_tree;



	//開始--------------------------------
	private void Start()
	{
		//新規ゲーム
		if (_master_script._t_shinkou == -1)
		{
			// A _t_shinkou of -1 marks a new game. Week 1 and day 0 are set before _new_day runs,
			// and _t_shinkou becomes 8, so this branch runs only while the stored value is still
			// -1.
			_state = -1;
			_master_script._day = 0;
			_master_script._week = 1;
			_master_script._new_day();
			_master_script._t_shinkou = 8;

			//文字
			_txt_day.text = "Week" + _master_script._week.ToString("0") + " Day" + _master_script._day.ToString("0");
		}
		else if (_master_script._t_shinkou == 0)
		{
			// A _t_shinkou of 0 opens on the black fade of state -100, which shows the opening
			// object and resets to week 1. Every other value opens on the start sequence -1.
			_state = -100;
		}
		else
		{
			_state = -1;
		}

		//黒
		_img_black.color = new Color(1, 1, 1, 1);
		// The overlay starts opaque and white. The first countdown frame of either opening state
		// rewrites it as black, so the screen stays covered from the first frame.
		_obj_black.SetActive(true);
		// The day label starts transparent and is faded by the start and morning states.
		_txt_day.color = new Color(1, 1, 1, 0);

		//被害報告
		_obj_hyoka1.SetActive(false);
		_obj_hyoka2.SetActive(false);

		//製作
		_obj_make_pizza.SetActive(false);

		//マップ
		_obj_drive_map.SetActive(true);

		//ファイナルメッセージ
		_obj_msg.SetActive(false);

		//天気
		_obj_cameraset_higai1.SetActive(false);
		_obj_cameraset_higai2.SetActive(false);
		_obj_cameraset_higai3.SetActive(false);
		_obj_cameraset_higai4.SetActive(false);
		_obj_cameraset_ending.SetActive(false);

		//テレビ
		_obj_shop_desk.SetActive(true);

		//時間
		_txt_day.text = "Week" + _master_script._week.ToString("0") + " Day" + _master_script._day.ToString("0");
	}



	//更新---------------------------------
	private void Update()
	{

		//状態の認識---------------------------
		if (_ninshiki != _state && _time == 0)
		{
			// Entry code runs once, on the first frame where _state differs from the last
			// recognised state while no countdown is active. Each branch sets _time and prepares
			// objects, and the countdown block below runs in the same frame. States that set no
			// _time (2 with an order, 301 to 307, 10000, 20000, 20001) stay put until another
			// script, _reset_msg or _close_msg changes _state.
			_ninshiki = _state;

			//---_state = -200   ゲームオーバー
			if (_state == -200)
			{
				// Result fade: 100 frames to black. The _mochimono_ counts and the _time,
				// _order_pizza, _hyoka and _ziko result fields on the master are zeroed here,
				// before the exit code opens the first result dialogue.
				_time = 100;
				_obj_black.SetActive(true);
				// Restores normal time scale. The countdown itself counts frames, so it does not
				// depend on timeScale.
				Time.timeScale = 1;

				//持ち物復元
				{
					_master_script._mochimono_cheese1 = 0;
					_master_script._mochimono_cheese2 = 0;
					_master_script._mochimono_cheese3 = 0;
					_master_script._mochimono_cheese4 = 0;
					_master_script._mochimono_cheese5 = 0;

					_master_script._mochimono_meat1 = 0;
					_master_script._mochimono_meat2 = 0;
					_master_script._mochimono_meat3 = 0;
					_master_script._mochimono_meat4 = 0;
					_master_script._mochimono_meat5 = 0;
					_master_script._mochimono_meat6 = 0;

					_master_script._mochimono_seafood1 = 0;
					_master_script._mochimono_seafood2 = 0;
					_master_script._mochimono_seafood3 = 0;
					_master_script._mochimono_seafood4 = 0;

					_master_script._mochimono_vegetable1 = 0;
					_master_script._mochimono_vegetable2 = 0;
					_master_script._mochimono_vegetable3 = 0;
					_master_script._mochimono_vegetable4 = 0;
					_master_script._mochimono_vegetable5 = 0;
					_master_script._mochimono_vegetable6 = 0;
					_master_script._mochimono_vegetable7 = 0;
					_master_script._mochimono_vegetable8 = 0;
				}

				//最終成績記憶リセット
				{
					_master_script._time1_1 = 0;
					_master_script._time1_2 = 0;
					_master_script._time2_1 = 0;
					_master_script._time2_2 = 0;
					_master_script._time3_1 = 0;
					_master_script._time3_2 = 0;

					_master_script._order_pizza1 = 0;
					_master_script._order_pizza2 = 0;

					_master_script._hyoka_pizza1 = 0;
					_master_script._hyoka_pizza2 = 0;
					_master_script._hyoka_haichi1 = 0;
					_master_script._hyoka_haichi2 = 0;

					_master_script._ziko1_1 = 0;
					_master_script._ziko1_2 = 0;
					_master_script._ziko2_1 = 0;
					_master_script._ziko2_2 = 0;
					_master_script._ziko3_1 = 0;
					_master_script._ziko3_2 = 0;
				}
			}
			//---_state = -100   クリア、黒
			else if (_state == -100)
			{
				// Sixty-frame black fade. The alpha _time / 50 stays at or above 1 from 59 down to
				// 50, which gives ten frames of solid black before it fades out. Week and day are
				// reset here, and the exit code hides the overlay and goes idle.
				_time = 60;
				_obj_black.SetActive(true);
				_dayset_false();
				_obj_opening.SetActive(true);
				_master_script._day = 0;
				_master_script._week = 1;
				_master_script._new_day();

				//文字
				_txt_day.text = "Week" + _master_script._week.ToString("0") + " Day" + _master_script._day.ToString("0");
			}
			//---_state = -1    スタート
			else if (_state == -1)
			{
				// Start sequence of 150 frames. A _time_table below 1 picks the sparrow sound with
				// the _dayset objects hidden; any other value picks the telephone sound with
				// _dayset_true. The shop scene, backdrop and map camera are prepared under the
				// black overlay.
				_time = 150;

				//音
				if (_master_script._time_table < 1)
				{
					_dayset_false();
					_as.PlayOneShot(_se_suzume);
				}
				else
				{
					_dayset_true();
					_as.PlayOneShot(_se_telephone);
				}

				_obj_black.SetActive(true);
				_obj_day.SetActive(true);
				_set_shop_back();
				_obj_shop.SetActive(true);
				_master_script._camera_map.enabled = true;
				_obj_opening.SetActive(false);
				_obj_black_opening.SetActive(false);
				_obj_shop_inside.SetActive(false);
			}
			//---_state = 1     ト書
			else if (_state == 1)
			{
				// Report fade. With no order it lasts 50 frames, otherwise 100. Because the
				// countdown starts one below the entry value, the alpha 1 - _time / 100 begins at
				// 0.51 in the short case and 0.01 in the long one, and both reach 0.99 before the
				// exit code sets 1.
				if (_master_script._order_pizza1 == 0)
				{
					_time = 50;
				}
				else if (_bike_script._dead == 0)
				{
					_time = 100;
				}
				else
				{
					_time = 100;
					_obj_result.SetActive(true);
				}
				_img_black.color = new Color(0, 0, 0, 0);
				_txt_day.color = new Color(1, 1, 1, 0);
				_obj_black.SetActive(true);
				Time.timeScale = 1;
			}

			// State 2 with no order drops straight into the state 3 entry below in the same frame.
			// _ninshiki keeps the value 2, but the 3 branch sets _time, so entry does not repeat
			// until its exit code has set _state to 0.
			if (_state == 2)
			{

				if (_master_script._order_pizza1 == 0)
				{
					_state = 3;
				}
			}
			//---_state = 3    トラフィックボックス
			if (_state == 3)
			{
				_UI_action_script._obj_msg.SetActive(false);
				//日数アップ
				if (_master_script._order_pizza1 != 0 && _master_script._t_shinkou != 3 && _master_script._day != 5)
				{
					_master_script._new_day();
					_txt_day.text = "Week" + _master_script._week.ToString("0") + " Day" + _master_script._day.ToString("0");
					_obj_day.SetActive(true);
				}

				//時間
				if (_master_script._order_pizza1 != 0)
				{
					// With an order the morning runs 150 frames so the day label can be shown;
					// without one it is a 50-frame fade back to the shop.
					_time = 150;
				}
				else
				{
					_time = 50;
				}

				//音
				if (_master_script._t_shinkou == 3)
				{
					// The order of checks matters. _t_shinkou 3 wins first, then a _time_table
					// below 1, then the day-5 case with an order and _time_table 1. That case
					// plays no sound; it enables the results object, applies weather order 2 and
					// sets _time_table to 2, so it cannot match again. Anything else gets the
					// telephone morning.
					_dayset_false();
				}
				else if (_master_script._time_table < 1)
				{
					_as.PlayOneShot(_se_suzume);
					_dayset_false();
				}
				//結果発表
				else if (_master_script._day == 5 && _master_script._order_pizza1 != 0 && _master_script._time_table == 1)
				{
					_obj_kekkahappyo.SetActive(true);
					_master_script._order_weather = 2;
					_master_script._set();
					_master_script._time_table = 2;
					_master_script._camera_map.enabled = false;
				}
				else
				{
					_as.PlayOneShot(_se_telephone);
					_dayset_true();
				}

				//特別処理
				//第一週目
				if (_master_script._week == 1 && _master_script._day == 1)
				{
					// Hides _obj_tatsumaki on week 1 day 1 whichever branch ran above.
					this._obj_tatsumaki.SetActive(false);
				}

				//被害報告書隠す
				_obj_hyoka1.SetActive(false);
				_obj_hyoka2.SetActive(false);

				//スタンプ隠す
				_obj_stamp1.SetActive(false);
				_obj_stamp2.SetActive(false);
				_obj_stamp1_baked.SetActive(false);
				_obj_stamp2_baked.SetActive(false);

				//初期化
				_UI_pizza_script._type_dough1 = 0;
				_UI_pizza_script._type_sauce1 = 0;
				_UI_pizza_script._type_dough2 = 0;
				_UI_pizza_script._type_sauce2 = 0;
				_UI_pizza_script._guzai1_cheese1 = 0;
				_UI_pizza_script._guzai1_cheese2 = 0;
				_UI_pizza_script._guzai1_cheese3 = 0;
				_UI_pizza_script._guzai1_cheese4 = 0;
				_UI_pizza_script._guzai1_cheese5 = 0;
				_UI_pizza_script._guzai1_meat1 = 0;
				_UI_pizza_script._guzai1_meat2 = 0;
				_UI_pizza_script._guzai1_meat3 = 0;
				_UI_pizza_script._guzai1_meat4 = 0;
				_UI_pizza_script._guzai1_meat5 = 0;
				_UI_pizza_script._guzai1_meat6 = 0;
				_UI_pizza_script._guzai1_seafood1 = 0;
				_UI_pizza_script._guzai1_seafood2 = 0;
				_UI_pizza_script._guzai1_seafood3 = 0;
				_UI_pizza_script._guzai1_seafood4 = 0;
				_UI_pizza_script._guzai1_vegetable1 = 0;
				_UI_pizza_script._guzai1_vegetable2 = 0;
				_UI_pizza_script._guzai1_vegetable3 = 0;
				_UI_pizza_script._guzai1_vegetable4 = 0;
				_UI_pizza_script._guzai1_vegetable5 = 0;
				_UI_pizza_script._guzai1_vegetable6 = 0;
				_UI_pizza_script._guzai1_vegetable7 = 0;
				_UI_pizza_script._guzai1_vegetable8 = 0;
				_UI_pizza_script._guzai2_cheese1 = 0;
				_UI_pizza_script._guzai2_cheese2 = 0;
				_UI_pizza_script._guzai2_cheese3 = 0;
				_UI_pizza_script._guzai2_cheese4 = 0;
				_UI_pizza_script._guzai2_cheese5 = 0;
				_UI_pizza_script._guzai2_meat1 = 0;
				_UI_pizza_script._guzai2_meat2 = 0;
				_UI_pizza_script._guzai2_meat3 = 0;
				_UI_pizza_script._guzai2_meat4 = 0;
				_UI_pizza_script._guzai2_meat5 = 0;
				_UI_pizza_script._guzai2_meat6 = 0;
				_UI_pizza_script._guzai2_seafood1 = 0;
				_UI_pizza_script._guzai2_seafood2 = 0;
				_UI_pizza_script._guzai2_seafood3 = 0;
				_UI_pizza_script._guzai2_seafood4 = 0;
				_UI_pizza_script._guzai2_vegetable1 = 0;
				_UI_pizza_script._guzai2_vegetable2 = 0;
				_UI_pizza_script._guzai2_vegetable3 = 0;
				_UI_pizza_script._guzai2_vegetable4 = 0;
				_UI_pizza_script._guzai2_vegetable5 = 0;
				_UI_pizza_script._guzai2_vegetable6 = 0;
				_UI_pizza_script._guzai2_vegetable7 = 0;
				_UI_pizza_script._guzai2_vegetable8 = 0;

				// Picks the shop backdrop after _time_table, week and day may have changed above.
				_set_shop_back();
			}
			//---_state = 4    ショップ⇒作業
			if (_state == 4)
			{
				// States 4, 6, 8, 10, 20 and 100 share one pattern. The fade lasts 50 frames, with
				// the overlay activated at alpha 0, and the countdown raises it as 1 - _time / 50
				// (0.02 at 49, 0.98 at 1). The exit code then sets alpha 1, swaps the scene under
				// full black and moves to the partner state.
				_time = 50;
				_img_black.color = new Color(0, 0, 0, 0);
				_obj_black.SetActive(true);
			}
			//---_state = 5    作業
			if (_state == 5)
			{
				// Each partner state (5, 7, 9, 11, 21, 101) lowers the alpha as _time / 50 from
				// 0.98 to 0.02. Its exit clears the overlay and returns to idle.
				_time = 50;
			}
			//---_state = 6    作業⇒ショップ
			if (_state == 6)
			{
				_time = 50;
				_img_black.color = new Color(0, 0, 0, 0);
				_obj_black.SetActive(true);
			}
			//---_state = 7    ショップ
			if (_state == 7)
			{
				_time = 50;
			}
			//---_state = 8    ショップ⇒ドライブ
			if (_state == 8)
			{
				_time = 50;
				_img_black.color = new Color(0, 0, 0, 0);
				_obj_black.SetActive(true);
			}
			//---_state = 9    ドライブ
			if (_state == 9)
			{
				_time = 50;
			}
			//---_state = 10    ドライブ⇒作業
			if (_state == 10)
			{
				_time = 50;
				_img_black.color = new Color(0, 0, 0, 0);
				_obj_black.SetActive(true);
			}
			//---_state = 11    作業
			if (_state == 11)
			{
				_time = 50;
			}
			//---_state = 20    食料⇒ドライブ
			if (_state == 20)
			{
				_time = 50;
				_img_black.color = new Color(0, 0, 0, 0);
				_obj_black.SetActive(true);
				// On leaving for the food shop, a sound plays and master music stops at the start
				// of the fade.
				_as.PlayOneShot(_se_fukashi);
				_master_script._music_stop();
			}
			//---_state = 21    食料
			if (_state == 21)
			{
				// Entry of 21 runs while the screen is solid black after the exit of 20. It hides
				// the shop and drive map, shows the common food-shop scene, disables two master
				// cameras and sets alpha 1 before the fade in.
				_as.PlayOneShot(_se_doorbell);
				_obj_shop.SetActive(false);
				_obj_drive_map.SetActive(false);
				_obj_foodshop_common.SetActive(true);
				_master_script._camera_map.enabled = false;
				_master_script._camera_side.enabled = false;
				_time = 50;
				_img_black.color = new Color(0, 0, 0, 1);
			}
			//---_state = 100    ドライブ⇒食料配達
			if (_state == 100)
			{
				_time = 50;
				_img_black.color = new Color(0, 0, 0, 0);
				_obj_black.SetActive(true);
				_as.PlayOneShot(_se_fukashi);
				_master_script._music_stop();
			}
			//---_state = 101    食料配達
			if (_state == 101)
			{
				// Entry of 101 does the same for the other food-shop scene, and also hides
				// _obj_storm and applies weather order 4 through _set before fading in.
				_as.PlayOneShot(_se_brake);
				_obj_storm.SetActive(false);
				_obj_shop.SetActive(false);
				_obj_drive_map.SetActive(false);
				_obj_foodshop.SetActive(true);
				_master_script._camera_map.enabled = false;
				_master_script._camera_side.enabled = false;
				_master_script._order_weather = 4;
				_master_script._set();
				_time = 50;
				_img_black.color = new Color(0, 0, 0, 1);
			}
			//---_state = 102    食料配達終了、ショップに戻る
			if (_state == 102)
			{
				// Starts the 800-frame delivery-finished night. Both orders are cleared here, so
				// any code that reads _order_pizza1 afterwards sees 0.
				_time = 800;
				_img_black.color = new Color(0, 0, 0, 0);
				_obj_black.SetActive(true);
				_master_script._order_pizza1 = 0;
				_master_script._order_pizza2 = 0;
			}
			//---_state = 300    日没
			if (_state == 300)
			{
				// Night between weeks: 700 frames starting solid black. Weeks other than 5 show
				// the night caption object and week 5 shows the next-day one.
				_time = 700;
				_img_black.color = new Color(0, 0, 0, 1);
				_txt_night.color = new Color(1, 1, 1, 0);
				_txt_nextday.color = new Color(1, 1, 1, 0);

				if (_master_script._week != 5)
				{
					_obj_night.SetActive(true);
				}
				else
				{
					_obj_nextday.SetActive(true);
				}
			}
			//---_state = 301   エンディング スタート
			if (_state == 301)
			{
				// Ending steps 301 to 307 have no countdown. Each entry fills the talk box and
				// sets cameras, and the step advances when the box reports 3.
				_tr_msg.localPosition = new Vector3(0, -300, 0);
				_msg_ending1();
				_camera_ending1.SetActive(true);
				_camera_ending2.SetActive(false);
				_camera_ending3.SetActive(false);
			}
			//---_state = 302   エンディング テロップ
			if (_state == 302)
			{
				_msg_ending2();
				_camera_ending2.SetActive(true);
				_camera_ending1.SetActive(false);
			}
			//---_state = 303   エンディング セリフ
			if (_state == 303)
			{
				_msg_ending3();
			}
			//---_state = 304   エンディング セリフ
			if (_state == 304)
			{
				_msg_ending4();
			}
			//---_state = 305   エンディング セリフ
			if (_state == 305)
			{
				_msg_ending5();
				_master_script._music_kankyo();
				// At 305 the reporter's animator state changes, and the reporter takes the second
				// marker's position and rotation. The shop interior replaces the desk and live
				// objects, and the third ending camera takes over.
				_anim_reporter.SetInteger("_state", 1);
				_tr_reporter.position = _tr_reporter2.position;
				_tr_reporter.rotation = _tr_reporter2.rotation;
				_obj_shop_inside.SetActive(true);
				_obj_shop_desk.SetActive(false);
				_obj_live.SetActive(false);
				_camera_ending3.SetActive(true);
				_camera_ending2.SetActive(false);
			}
			//---_state = 306   エンディング セリフ
			if (_state == 306)
			{
				_msg_ending6();
			}
			//---_state = 307   エンディング セリフ
			if (_state == 307)
			{
				_msg_ending7();
			}
			//---_state = 308   エンディング 時間経過
			if (_state == 308)
			{
				// 308 starts an 800-frame photo sequence with the message box moved left and the
				// music stopped.
				_time = 800;
				_tr_msg.localPosition = new Vector3(-150, -300, 0);
				_camera_ending4.SetActive(true);
				_camera_ending3.SetActive(false);
				_master_script._music_stop();
			}
			//---_state = 309   エンディング シーブラックアウト
			if (_state == 309)
			{
				// 309 plays the end sound and fades to black over 400 frames.
				_time = 400;
				_as.PlayOneShot(_se_end);
				_img_black.color = new Color(0, 0, 0, 0);
				_obj_black.SetActive(true);
			}
			//---_state = 310   エンディング 終わり
			if (_state == 310)
			{
				// 310 holds the finished screen for 500 frames before the exit returns to the
				// title.
				_time = 500;
			}
		}



		//ステート内で動く--------------------------
		if (_time > 1)
		{
			// _time is lowered before the branches run, so a state entered with 50 animates with
			// values 49 down to 1. The exit block below fires in the same frame once the value is
			// 1. Every fade counts frames, so its length in seconds follows the frame rate.
			_time = _time - 1;

			//---_state = -200   ゲームオーバー
			if (_state == -200)
			{
				// Fades to black from 0.01 at _time 99 to 0.99 at 1.
				_img_black.color = new Color(0, 0, 0, 1 - _time / 100f);
			}
			//---_state = -100   クリア、黒
			if (_state == -100)
			{
				// Values 59 to 50 give alpha 1.18 to 1.0, so the overlay stays solid for those
				// frames and then falls to 0.02 at 1.
				_img_black.color = new Color(0, 0, 0, _time / 50f * 1);
			}
			//---_state = -1    スタート
			if (_state == -1)
			{
				// The alpha _time / 50 is 2.98 at 149 and only drops below 1 after _time 50, so
				// the screen holds dark for about 100 frames and fades out over the last 49.
				_img_black.color = new Color(0, 0, 0, _time / 50f);

				if (_time > 100)
				{
					_txt_day.color = new Color(1, 1, 1, (150 - _time) / 50f);
				}
				else if (_time == 100)
				{
					// Shop music starts once, on the frame where _time equals 100.
					_master_script._music_shop();
				}
				if (_time < 50)
				{
					// The day label fades out with the overlay over the last 49 frames. For _time
					// 50 and above, the else branch keeps it fully opaque.
					_txt_day.color = new Color(1, 1, 1, (_time) / 50f);
				}
				else
				{
					_txt_day.color = new Color(1, 1, 1, 1f);
				}
			}
			//---_state = 1     ト書
			if (_state == 1)
			{
				_img_black.color = new Color(0, 0, 0, 1 - _time / 100f);
				if (_time == 50)
				{
					// The result object, shown only in the 100-frame case, is hidden at the
					// midpoint. The 50-frame case starts counting at 49 and never reaches this
					// frame.
					_obj_result.SetActive(false);
				}
			}
			//---_state = 3    トラフィック
			if (_state == 3)
			{
				// Same curve as state -1 for the 150-frame case. In the 50-frame no-order case the
				// values start at 49, so the overlay fades from 0.98 at once.
				_img_black.color = new Color(0, 0, 0, _time / 50f);

				if (_time > 100)
				{
					_txt_day.color = new Color(1, 1, 1, (150 - _time) / 50f);
				}
				else if (_time == 40)
				{
					// Shop music starts at _time 40, except on day 5 once the results branch has
					// set _time_table to 2.
					if (_master_script._day != 5 || _master_script._time_table != 2)
					{
						_master_script._music_shop();
					}
				}
				if (_time < 50)
				{
					_txt_day.color = new Color(1, 1, 1, (_time) / 50f);
				}
				else
				{
					_txt_day.color = new Color(1, 1, 1, 1f);
				}
			}
			//---_state = 4    ショップ⇒作業
			if (_state == 4)
			{
				_img_black.color = new Color(0, 0, 0, 1 - _time / 50f * 1);
			}
			//---_state = 5    作業
			if (_state == 5)
			{
				_img_black.color = new Color(0, 0, 0, _time / 50f * 1);
			}
			//---_state = 6    作業⇒ショップ
			if (_state == 6)
			{
				_img_black.color = new Color(0, 0, 0, 1 - _time / 50f);
			}
			//---_state = 7    ショップ
			if (_state == 7)
			{
				_img_black.color = new Color(0, 0, 0, _time / 50f * 1);
			}
			//---_state = 8    ショップ⇒ドライブ
			if (_state == 8)
			{
				_img_black.color = new Color(0, 0, 0, 1 - _time / 50f * 1);
			}
			//---_state = 9    ドライブ
			if (_state == 9)
			{
				_img_black.color = new Color(0, 0, 0, _time / 50f * 1);
			}
			//---_state = 10    ドライブ⇒作業
			if (_state == 10)
			{
				_img_black.color = new Color(0, 0, 0, 1 - _time / 50f * 1);
			}
			//---_state = 11    作業
			if (_state == 11)
			{
				_img_black.color = new Color(0, 0, 0, _time / 50f * 1);
			}
			//---_state = 20    食料⇒ドライブ
			if (_state == 20)
			{
				_img_black.color = new Color(0, 0, 0, 1 - _time / 50f);
			}
			//---_state = 21    食料
			if (_state == 21)
			{
				_img_black.color = new Color(0, 0, 0, _time / 50f);
			}
			//---_state = 100    ドライブ⇒食料配達
			if (_state == 100)
			{
				_img_black.color = new Color(0, 0, 0, 1 - _time / 50f);
			}
			//---_state = 101    食料配達
			if (_state == 101)
			{
				_img_black.color = new Color(0, 0, 0, _time / 50f);
			}
			//---_state = 102    食料配達終了、ショップに戻る
			if (_state == 102)
			{
				//夜の描写
				if (_time > 750)
				{
					// Read from 800 downward. Frames 799 to 751 fade to black, since (800 - _time)
					// / 50 gives 0.02 to 0.98. At 750 the screen is solid black and the night
					// object appears, and from 749 to 701 the captions fade in. One-shot sounds
					// follow at 700, 650, 600, 500, 450 and 400.
					_img_black.color = new Color(0, 0, 0, (800 - _time) / 50f);
				}
				else if (_time == 750)
				{
					_img_black.color = new Color(0, 0, 0, 1);
					_txt_night.color = new Color(1, 1, 1, 0);
					_txt_nextday.color = new Color(1, 1, 1, 0);
					_obj_night.SetActive(true);
				}
				else if (_time > 700)
				{
					_txt_night.color = new Color(1, 1, 1, (750 - _time) / 50f);
					_txt_nextday.color = new Color(1, 1, 1, (750 - _time) / 50f);
				}
				else if (_time == 700)
				{
					_as.PlayOneShot(_se_wind);
					_txt_night.color = new Color(1, 1, 1, 1);
					_txt_nextday.color = new Color(1, 1, 1, 1);
				}
				else if (_time == 650)
				{
					_as.PlayOneShot(_se_hit);
				}
				else if (_time == 600)
				{
					_as.PlayOneShot(_se_metal);
				}
				else if (_time == 500)
				{
					_as.PlayOneShot(_se_craction);
				}
				else if (_time == 450)
				{
					_as.PlayOneShot(_se_brake);
				}
				else if (_time == 400)
				{
					_as.PlayOneShot(_se_spark);
				}
				else if (_time > 300)
				{
					// This branch catches every frame from 699 to 301 that is not one of the exact
					// sound frames. Its value (_time - 300) / 50 stays at or above 1 down to 350,
					// so the captions remain visible and then fade to 0.02 at 301.
					_txt_night.color = new Color(1, 1, 1, (_time - 300) / 50f);
					_txt_nextday.color = new Color(1, 1, 1, (_time - 300) / 50f);
				}
				else if (_time == 300)
				{
					// At 300 the captions clear and the night object hides while the overlay is
					// still black; the sparrow sound follows at 200.
					_txt_night.color = new Color(1, 1, 1, 0);
					_txt_nextday.color = new Color(1, 1, 1, 0);
					_obj_night.SetActive(false);
				}
				else if (_time == 200)
				{
					_as.PlayOneShot(_se_suzume);
				}
				else if (_time == 100)
				{
					// At 100 the first weather camera set and the drive map return, the food-shop
					// scene is hidden, weather order 3 is applied through _set, and the master
					// goal object is hidden. The overlay then fades out as _time / 100 over the
					// last 99 frames.
					_obj_cameraset_higai1.SetActive(true);
					_obj_drive_map.SetActive(true);
					_obj_foodshop.SetActive(false);
					_master_script._order_weather = 3;
					_master_script._set();
					_master_script._goal_set.SetActive(false);
				}
				else if (_time < 100)
				{
					_img_black.color = new Color(0, 0, 0, (_time) / 100f);
				}
			}
			//---_state = 300    日没
			if (_state == 300)
			{
				//夜の描写
				if (_time > 650)
				{
					// Frames 699 to 651 fade the captions in. At 650 the wind sound plays, or in
					// week 5 the helicopter music starts and the live object appears. Frames 500,
					// 400 and 350 each play one sound chosen for week 2, 3 or 4; weeks 1 and 5
					// hear none at those frames.
					_txt_night.color = new Color(1, 1, 1, (700 - _time) / 50f);
					_txt_nextday.color = new Color(1, 1, 1, (700 - _time) / 50f);
				}
				else if (_time == 650)
				{
					if (_master_script._week != 5)
					{
						_as.PlayOneShot(_se_wind);
					}
					else
					{
						_master_script._music_helicopter();
						_obj_live.SetActive(true);
					}
				}
				// This chain is separate from the one above, so it is checked on every countdown
				// frame. Its _time > 250 branch sets caption alpha (_time - 300) / 50, which is at
				// or above 1 down to 350 and 0 at 300.
				if (_time == 500)
				{
					if (_master_script._week == 2)
					{
						_as.PlayOneShot(_se_metal);
					}
					if (_master_script._week == 3)
					{
						_as.PlayOneShot(_se_splash);
					}
					if (_master_script._week == 4)
					{
						_as.PlayOneShot(_se_spark);
					}
					_txt_night.color = new Color(1, 1, 1, 1);
					_txt_nextday.color = new Color(1, 1, 1, 1);
				}
				else if (_time == 400)
				{
					if (_master_script._week == 2)
					{
						_as.PlayOneShot(_se_hit);
					}
					if (_master_script._week == 3)
					{
						_as.PlayOneShot(_se_tree);
					}
					if (_master_script._week == 4)
					{
						_as.PlayOneShot(_se_metal);
					}
				}
				else if (_time == 350)
				{
					if (_master_script._week == 2)
					{
						_as.PlayOneShot(_se_spark);
					}
					if (_master_script._week == 3)
					{
						_as.PlayOneShot(_se_spark);
					}
					if (_master_script._week == 4)
					{
						_as.PlayOneShot(_se_water);
					}
				}
				else if (_time > 250)
				{
					_txt_night.color = new Color(1, 1, 1, (_time - 300) / 50f);
					_txt_nextday.color = new Color(1, 1, 1, (_time - 300) / 50f);
				}
				// Another separate check. The sparrow sound plays at 220 except in week 5, and at
				// 200 both the night and the next-day objects are hidden.
				if (_time == 220)
				{
					if (_master_script._week != 5)
					{
						_as.PlayOneShot(_se_suzume);
					}
				}
				else if (_time == 200)
				{
					_txt_night.color = new Color(1, 1, 1, 0);
					_txt_nextday.color = new Color(1, 1, 1, 0);
					_obj_night.SetActive(false);
					_obj_nextday.SetActive(false);
				}
				else if (_time == 100)
				{
					//次の天気
					if (_master_script._week == 2)
					{
						// The next weather is chosen by week. Weeks 2 to 4 enable their camera set
						// with weather order 3, and week 5 enables the ending set with weather
						// order 1 and sets _t_shinkou to 9. Week 1 enables no set here. Every week
						// then shows the map, disables the map camera, applies _set and hides the
						// goal and _obj_tatsumaki.
						_obj_cameraset_higai2.SetActive(true);
						_master_script._order_weather = 3;
					}
					else if (_master_script._week == 3)
					{
						_obj_cameraset_higai3.SetActive(true);
						_master_script._order_weather = 3;
					}
					else if (_master_script._week == 4)
					{
						_obj_cameraset_higai4.SetActive(true);
						_master_script._order_weather = 3;
					}
					else if (_master_script._week == 5)
					{
						_obj_cameraset_ending.SetActive(true);
						_master_script._order_weather = 1;
						_master_script._t_shinkou = 9;

					}
					_obj_drive_map.SetActive(true);
					_master_script._camera_map.enabled = false;
					_master_script._set();
					_master_script._goal_set.SetActive(false);
					this._obj_tatsumaki.SetActive(false);
				}

				if (_time < 100)
				{
					// The overlay fades out over the last 99 frames, 0.99 at 99 to 0.01 at 1. The
					// exit then moves to 301 in week 5, or goes idle in any other week.
					_img_black.color = new Color(0, 0, 0, (_time) / 100f);
				}
			}
			//---_state = 308   エンディング 時間経過
			if (_state == 308)
			{
				if (_time == 750)
				{
					_obj_syashin1.SetActive(true);
					_as.PlayOneShot(_se_camera);
				}
				if (_time == 650)
				{
					_obj_syashin2.SetActive(true);
					_as.PlayOneShot(_se_camera);
				}
				if (_time == 580)
				{
					_obj_syashin3.SetActive(true);
					_as.PlayOneShot(_se_camera);
				}
				if (_time == 520)
				{
					_obj_syashin4.SetActive(true);
					_as.PlayOneShot(_se_camera);
				}
				if (_time == 470)
				{
					_obj_syashin5.SetActive(true);
					_as.PlayOneShot(_se_camera);
				}
				if (_time == 450)
				{
					_obj_syashin6.SetActive(true);
					_as.PlayOneShot(_se_camera);
				}
				if (_time == 430)
				{
					_obj_syashin7.SetActive(true);
					_as.PlayOneShot(_se_camera);
				}
				if (_time == 410)
				{
					_obj_syashin8.SetActive(true);
					_as.PlayOneShot(_se_camera);
				}
				if (_time == 390)
				{
					_obj_syashin9.SetActive(true);
					_as.PlayOneShot(_se_camera);
				}
				if (_time == 290)
				{
					_obj_syashin10.SetActive(true);
					_as.PlayOneShot(_se_camera);
				}
				if (_time == 190)
				{
					// The newspaper appears at 190 with the paper sound, ahead of the closing
					// message at 100.
					_obj_newspaper.SetActive(true);
					_as.PlayOneShot(_se_paper);
				}
				if (_time == 100)
				{
					// The message sound flag is set for the closing newspaper text and cleared
					// again in the exit of 309. Setting _time to 0 ends the countdown here, so the
					// exit code for 308 never runs and _close_msg moves 308 to 309 instead.
					_msg_script._sound_nextmessage = 1;
					_msg_ending8();
					_time = 0;
				}
			}
			//---_state = 309   エンディング シーブラックアウト
			if (_state == 309)
			{
				// The value 1 - _time / 300 is at or below 0 until _time falls to 300, so the
				// visible darkening takes the last 299 frames and ends near 0.997 before the exit
				// sets 1.
				_img_black.color = new Color(0, 0, 0, 1 - _time / 300f);
			}

		}


		//特殊ステート---------------------------
		if (_time == 1)
		{
			// Exit block. It clears _time first, so any new _state set here is picked up by the
			// entry block on the next frame.
			_time = 0;

			//---_state = -200   ゲームオーバー
			if (_state == -200)
			{
				// A total loss (_win 2) sets the day back to 0 before _new_day runs. _time_table
				// becomes -1, and the first result dialogue opens under _state 20000, which has no
				// entry code and is advanced by _reset_msg.
				if (_kekkahappyo_script._win == 2)
				{
					_master_script._day = 0;
				}
				_master_script._new_day();
				_master_script._time_table = -1;
				_msg_kekkahappyo();
				_state = 20000;
				_img_black.color = new Color(0, 0, 0, 1f);
				_UI_action_script._obj_msg.SetActive(false);
				_master_script._camera_map.enabled = true;
				_obj_shop_inside.SetActive(false);
				_obj_kekkahappyo.SetActive(false);
				_obj_kekkahappyo_camera.SetActive(false);

				//日にち
				_txt_day.text = "Week" + _master_script._week.ToString("0") + " Day" + _master_script._day.ToString("0");
				_obj_day.SetActive(true);
			}

			//---_state = -100   クリア、黒
			else if (_state == -100)
			{
				_state = 0;
				_obj_black.SetActive(false);
			}

			//---_state = -2   スタートキー
			else if (_state == -2)
			{
				_state = -1;
			}

			//---_state = -1   スタート
			else if (_state == -1)
			{
				// The start sequence ends by hiding the overlay and the day label and starting the
				// action message.
				_state = 0;
				_obj_black.SetActive(false);
				_obj_day.SetActive(false);
				_UI_action_script._start_msg();
			}
			//---_state = 1     ト書
			else if (_state == 1)
			{
				// Failure test. With one order, it fails only when all three first-slot times
				// _time1_1, _time2_1 and _time3_1 are under 0.1. With two orders, it fails unless
				// at least one slot has both of its times above 0.1. For example, _time2_1 = 12
				// with _time2_2 = 30 passes, while _time1_1 = 12 with every other time 0 fails.
				if (_master_script._order_pizza2 == 0)
				{
					_shippai = 0;
					if (_master_script._time1_1 < 0.1f && _master_script._time2_1 < 0.1f && _master_script._time3_1 < 0.1f)
					{
						_shippai = 1;
					}
				}
				else
				{
					_shippai = 1;
					if (_master_script._time1_1 > 0.1f && _master_script._time1_2 > 0.1f) _shippai = 0;
					if (_master_script._time2_1 > 0.1f && _master_script._time2_2 > 0.1f) _shippai = 0;
					if (_master_script._time3_1 > 0.1f && _master_script._time3_2 > 0.1f) _shippai = 0;
				}

				// No order means nothing to judge: the state becomes 2, whose entry forwards to 3
				// while _order_pizza1 is 0, and the food-shop scene is swapped for the drive map.
				// A failure opens the give-up dialogue and waits in 10000. A success shows both
				// report objects, starts the 60-frame wait and goes to 2.
				if (_master_script._order_pizza1 == 0)
				{
					_state = 2;
					//次の日
					_obj_day.SetActive(false);
					_obj_foodshop_common.SetActive(false);
					_obj_drive_map.SetActive(true);
				}
				else if (_shippai == 1)
				{
					_msg_marunage();
					_state = 10000;
				}
				else
				{
					_time_close_hyoka = 60;
					_obj_hyoka1.SetActive(true);
					_obj_hyoka2.SetActive(true);
					_state = 2;
				}

				//リセット
				_master_script._reset();

				// Runs for every outcome: master reset, music fade-out, overlay held solid black
				// for the next state's fade, and clear results hidden. The master is paused with
				// _state 0 and _try 1, time scale is restored, and player input moves to the UI
				// action map.
				_master_script._music_fadeout();

				//黒
				_img_black.color = new Color(0, 0, 0, 1);

				//リザルト類隠す
				_obj_clear.SetActive(false);

				//大雨
				_obj_cameraset_higai1.SetActive(false);

				_master_script._pause = 1;
				_master_script._state = 0;
				_master_script._try = 1;
				Time.timeScale = 1;
				_master_script._pi.SwitchCurrentActionMap("UI");

				// The shop scene is not re-shown on day 5 after a day with an order.
				if (_master_script._day != 5 || _master_script._order_pizza1 == 0)
				{
					_obj_shop.SetActive(true);
				}

				_obj_cameraset_higai1.SetActive(false);
				_obj_cameraset_higai2.SetActive(false);
				_obj_cameraset_higai3.SetActive(false);
				_obj_cameraset_higai4.SetActive(false);
				_obj_cameraset_ending.SetActive(false);

				_master_script._camera_map.enabled = true;

			}
			//---_state = 3    トラフィック
			else if (_state == 3)
			{
				// Morning done: save, clear the overlay and label, and go idle. A _time_table of 0
				// opens the main menu and staff card unless _t_shinkou is 7; any other case starts
				// an action message. The time, order and result fields are zeroed only after _save
				// has been called.
				_master_script._save();
				_img_black.color = new Color(0, 0, 0, 0);
				_txt_day.color = new Color(1, 1, 1, 0);
				_state = 0;

				_obj_black.SetActive(false);
				_obj_day.SetActive(false);
				if (_master_script._time_table == 0)
				{
					if (_master_script._t_shinkou == 7)
					{
						_UI_action_script._start_msg();
					}
					else
					{
						_obj_menu_shop_main1.SetActive(true);
						_UI_action_script._obj_staffcard.SetActive(true);
					}
				}
				else if (_master_script._time_table != 0)
				{
					_UI_action_script._start_msg();
				}

				//リセット
				_master_script._time1_1 = 0;
				_master_script._time1_2 = 0;
				_master_script._time2_1 = 0;
				_master_script._time2_2 = 0;
				_master_script._time3_1 = 0;
				_master_script._time3_2 = 0;

				_master_script._order_pizza1 = 0;
				_master_script._order_pizza2 = 0;

				_master_script._hyoka_pizza1 = 0;
				_master_script._hyoka_pizza2 = 0;
				_master_script._hyoka_haichi1 = 0;
				_master_script._hyoka_haichi2 = 0;

				_master_script._ziko1_1 = 0;
				_master_script._ziko1_2 = 0;
				_master_script._ziko2_1 = 0;
				_master_script._ziko2_2 = 0;
				_master_script._ziko3_1 = 0;
				_master_script._ziko3_2 = 0;


			}
			//---_state = 4    ショップ⇒作業
			else if (_state == 4)
			{
				// The exit of 4 runs under solid black. It does the daytime setup, shows the
				// pizza-making scene, and turns off the drive map and three master cameras before
				// 5 fades back in.
				_img_black.color = new Color(0, 0, 0, 1);
				_state = 5;
				_master_script._set_daytime();
				_obj_make_pizza.SetActive(true);
				_obj_drive_map.SetActive(false);
				_master_script._camera_bike.enabled = false;
				_master_script._camera_side.enabled = false;
				_master_script._camera_map.enabled = false;

			}
			//---_state = 5    作業
			else if (_state == 5)
			{
				_img_black.color = new Color(0, 0, 0, 0);
				_state = 0;
				_obj_black.SetActive(false);
			}
			//---_state = 6    作業⇒ショップ
			else if (_state == 6)
			{
				_img_black.color = new Color(0, 0, 0, 1);
				// The exit of 6 sets the pizza UI to state 14 and calls _move_pizza while the
				// screen is black.
				_state = 7;
				_UI_pizza_script._state = 14;
				_UI_pizza_script._move_pizza();
			}
			//---_state = 7    ショップ
			else if (_state == 7)
			{
				_img_black.color = new Color(0, 0, 0, 0);
				_state = 0;
				_obj_black.SetActive(false);
			}
			//---_state = 8    ショップ⇒ドライブ
			else if (_state == 8)
			{
				// The exit of 8 prepares driving: master _set, _ready_drive, the pizza scene off
				// and the map on, a pizza UI reset through _syokika, wind music and the map
				// camera.
				_img_black.color = new Color(0, 0, 0, 1);
				_state = 9;
				_master_script._set();
				_UI_action_script._ready_drive();
				_obj_make_pizza.SetActive(false);
				_obj_drive_map.SetActive(true);
				_UI_pizza_script._syokika();
				//音楽
				_master_script._music_wind1();
				_master_script._camera_map.enabled = true;
			}
			//---_state = 9    ドライブ
			else if (_state == 9)
			{
				_img_black.color = new Color(0, 0, 0, 0);
				_state = 0;
				_obj_black.SetActive(false);
			}
			//---_state = 10    ドライブ⇒作業
			else if (_state == 10)
			{
				_img_black.color = new Color(0, 0, 0, 1);
				// The exit of 10 returns to the pizza scene. It moves the pizza, shows the second
				// pizza set, sets the pizza UI to 5 and its message script to 3, starts pizza
				// music and swaps the two pizza cameras.
				_state = 11;
				_UI_pizza_script._move_pizza();
				_UI_pizza_script._obj_pizza_set2.SetActive(true);
				_UI_pizza_script._state = 5;
				_UI_pizza_script._msg_script._state = 3;
				_master_script._music_pizza();
				_UI_pizza_script._obj_camera1.SetActive(true);
				_UI_pizza_script._obj_camera2.SetActive(false);
			}
			//---_state = 11    作業
			else if (_state == 11)
			{
				_img_black.color = new Color(0, 0, 0, 0);
				_state = 0;
				_obj_black.SetActive(false);
			}
			//---_state = 20    食料⇒ドライブ
			else if (_state == 20)
			{
				_img_black.color = new Color(0, 0, 0, 1);
				_state = 21;
			}
			//---_state = 21    食料
			else if (_state == 21)
			{
				_img_black.color = new Color(0, 0, 0, 0);
				_state = 0;
				_obj_black.SetActive(false);
			}
			//---_state = 100    ドライブ⇒食料配達
			if (_state == 100)
			{
				_img_black.color = new Color(0, 0, 0, 1);
				_state = 101;
			}
			//---_state = 101    食料配達
			else if (_state == 101)
			{
				_img_black.color = new Color(0, 0, 0, 0);
				_state = 0;
				_obj_black.SetActive(false);
			}
			//---_state = 102    食料配達終了、ショップに戻る
			else if (_state == 102)
			{
				_img_black.color = new Color(0, 0, 0, 0);
				_state = 0;
				_obj_black.SetActive(false);
			}
			//---_state = 300    日没
			else if (_state == 300)
			{
				//移動
				_img_black.color = new Color(0, 0, 0, 0);
				// The night ends with the overlay hidden. Week 5 continues into the ending at 301
				// and other weeks go idle.
				_obj_black.SetActive(false);
				//エンディング
				if (_master_script._week == 5)
				{
					_state = 301;
				}
				else
				{
					_state = 0;
				}
			}
			//---_state = 309   エンディング シーブラックアウト
			else if (_state == 309)
			{
				// The blackout ends on solid black with the message sound flag off and the
				// finished object shown, followed by the 500-frame hold of 310.
				_img_black.color = new Color(0, 0, 0, 1);
				_msg_script._sound_nextmessage = 0;
				_obj_fin.SetActive(true);
				_state = 310;
			}
			//---_state = 310   エンディング 終わり
			else if (_state == 310)
			{
				// Final exit: week and day go back to 1, and the master _clear counter is raised
				// by one and saved before returning to the title.
				_state = 0;
				_master_script._week = 1;
				_master_script._day = 1;
				_master_script._clear = _master_script._clear + 1;
				_master_script._save();
				_UI_action_script._back_title();
			}
		}

		//　-----------------------------------

		//トークボックス閉じる
		if (_msg_script._state == 3)
		{
			//daysetの最終週
			if (_state >= 301 && _state <= 306)
			{
				// Checked on every frame the talk box reports 3. Ending steps 301 to 306 and the
				// first result dialogue 20000 go through _reset_msg, which loads the next text.
				// Every other state goes through _close_msg, which ends the box. Each call moves
				// _state at most one step, and the check repeats on later frames for as long as
				// the box still reports 3.
				_reset_msg();
			}
			//結果発表
			else if (_state == 20000)
			{
				_reset_msg();
			}
			else
			{
				_close_msg();
			}
		}

		//　-----------------------------------

		//がいしょ時入力待ち
		if (_time_close_hyoka > 0)
		{
			// Counts the report wait down by one per frame, stopping at 0.
			_time_close_hyoka = _time_close_hyoka - 1;
		}
	}


	//バイク折れた
	private void _msg_marunage()
	{
		// Give-up dialogue shown when state 1 judges a failure: one page with icon 0, and text
		// picked by _gengo ("jp", "en" or "ch"). The other pages are cleared and _get_text builds
		// the box. Closing it goes through _close_msg, which shows the reports and moves 10000 to
		// 2.
		_msg_script._icon = 0;
		_msg_script._amount = 1;
		_obj_msg.SetActive(true);

		if (_master_script._gengo == "jp")
		{
			_msg_script._string1_1 = "え？ 配達が嫌になったから代わりに配達してくれって？";
			_msg_script._string1_2 = "え？え？本当に言ってる？ 俺、店長だよ？";
		}
		else if (_master_script._gengo == "en")
		{
			_msg_script._string1_1 = "What? You want me to deliver because you're tired?";
			_msg_script._string1_2 = "A... Are you serious? I'm the manager, you know?";
		}
		else if (_master_script._gengo == "ch")
		{
			_msg_script._string1_1 = "什么? 你要我送披萨, 因为你厌倦了?";
			_msg_script._string1_2 = "什么? 什么? 你是认真的吗? 我是经理, 你知道吧?";
		}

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

	//結果発表
	private void _msg_kekkahappyo()
	{
		// First result dialogue. All nine pages are cleared, then lines are chosen by _win (0, 1
		// or 2) and, for 0 and 1, by whether it is week 5, which sets _amount to 3. The other
		// cases use 2 or 1 pages. A _gengo other than "jp", "en" or "ch" leaves the cleared pages
		// empty.
		_obj_msg.SetActive(true);
		_msg_script._icon = 0;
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

		//勝ち
		if (_kekkahappyo_script._win == 0)
		{
			//第5週
			if (_master_script._week == 5)
			{
				_msg_script._amount = 3;
				_msg_script._icon = 0;

				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "え？本気のリサに勝ったのか？";
					_msg_script._string1_2 = "";
					_msg_script._string2_1 = "いや、ノルマを課したのは確かに俺なんだが・・・";
					_msg_script._string2_2 = "";
					_msg_script._string3_1 = "これからはもうノルマは気にするな！";
					_msg_script._string3_2 = "好きなように仕事しろ！";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "Huh? You beat Lisa when she was going all out?";
					_msg_script._string1_2 = "";
					_msg_script._string2_1 = "I mean, yeah, I did set that as your goal, but...";
					_msg_script._string2_2 = "";
					_msg_script._string3_1 = "Forget about quotas from now on!";
					_msg_script._string3_2 = "Do the job however you want!";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "诶? 你居然打败了全力以赴的丽莎?";
					_msg_script._string1_2 = "";
					_msg_script._string2_1 = "呃, 虽然是我定的这个任务...";
					_msg_script._string2_2 = "";
					_msg_script._string3_1 = "但从现在开始别再在意什么指标了!";
					_msg_script._string3_2 = "按照你自己的方式去送披萨吧!";
				}
			}
			//第5週じゃない
			else
			{
				_msg_script._amount = 2;
				_msg_script._icon = 0;

				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "え？同点？";
					_msg_script._string1_2 = "・・・どうしよう、考えてなかったな・・・";
					_msg_script._string2_1 = "ま、いいか！ノルマクリアだ！";
					_msg_script._string2_2 = "来週も頼むぞ！";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "Huh? A tie...?";
					_msg_script._string1_2 = "Didn't think about that...";
					_msg_script._string2_1 = "Oh well! Quota cleared!";
					_msg_script._string2_2 = "See you next week!";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "哈？平局......?";
					_msg_script._string1_2 = "没想到会这样......";
					_msg_script._string2_1 = "算了! 任务完成!";
					_msg_script._string2_2 = "下周见!";
				}
			}
		}
		//負け
		else if (_kekkahappyo_script._win == 1)
		{
			//第5週
			if (_master_script._week == 5)
			{
				_msg_script._amount = 3;
				_msg_script._icon = 0;

				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "え？本気のリサに勝ったのか？";
					_msg_script._string1_2 = "";
					_msg_script._string2_1 = "いや、ノルマを課したのは確かに俺なんだが・・・";
					_msg_script._string2_2 = "";
					_msg_script._string3_1 = "これからはもうノルマは気にするな！";
					_msg_script._string3_2 = "好きなように仕事しろ！";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "Huh? You beat Lisa when she was going all out?";
					_msg_script._string1_2 = "";
					_msg_script._string2_1 = "I mean, yeah, I did set that as your goal, but...";
					_msg_script._string2_2 = "";
					_msg_script._string3_1 = "Forget about quotas from now on!";
					_msg_script._string3_2 = "Do the job however you want!";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "诶? 你居然打败了全力以赴的丽莎?";
					_msg_script._string1_2 = "";
					_msg_script._string2_1 = "呃, 虽然是我定的这个任务...";
					_msg_script._string2_2 = "";
					_msg_script._string3_1 = "但从现在开始别再在意什么指标了!";
					_msg_script._string3_2 = "按照你自己的方式去送披萨吧!";
				}
			}
			//第5週じゃない
			else
			{
				_msg_script._amount = 1;
				_msg_script._icon = 0;

				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "よし！言う事無し！";
					_msg_script._string1_2 = "来週も来い！";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "Alright! No complaints!";
					_msg_script._string1_2 = "Come back next week!";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "好吧! 没问题!";
					_msg_script._string1_2 = "下周再来吧!";
				}
			}
		}
		//全敗
		else if (_kekkahappyo_script._win == 2)
		{
			_msg_script._amount = 2;
			_msg_script._icon = 0;
			if (_master_script._gengo == "jp")
			{
				_msg_script._string1_1 = "ええ・・・？  マジかよ・・・";
				_msg_script._string1_2 = "また別のバイト探さないと・・・";
				_msg_script._string2_1 = "いや・・・これはきっと夢だ・・・";
				_msg_script._string2_2 = "夢に違いない・・・・・・・・・・・・";
			}
			else if (_master_script._gengo == "en")
			{
				_msg_script._string1_1 = "Huh...? Seriously...?";
				_msg_script._string1_2 = " I have to find another job again...";
				_msg_script._string2_1 = "No... This must be a dream...";
				_msg_script._string2_2 = "It should be a dream...........";
			}
			else if (_master_script._gengo == "ch")
			{
				_msg_script._string1_1 = "哈...? 真的假的...?";
				_msg_script._string1_2 = "我又得找另一份工作了...";
				_msg_script._string2_1 = "不... 这一定是梦...";
				_msg_script._string2_2 = "一定是梦...........";
			}
		}
		_msg_script._get_text();
	}

	//結果発表２
	private void _msg_kekkahappyo2()
	{
		// Second result dialogue, opened by _reset_msg when 20000 becomes 20001, with _amount and
		// _icon varying by case. A win gives four pages with icon 1 in week 5, or one page
		// otherwise. A loss uses separate checks for weeks 2 to 5, and a total loss gives one page
		// chosen by weeks 1 to 4. When it closes, _close_msg sends _win 2 or more to -1 and
		// anything else to 300.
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

		//勝ち
		if (_kekkahappyo_script._win == 0)
		{
			//第5週
			if (_master_script._week == 5)
			{
				_msg_script._amount = 4;
				_msg_script._icon = 1;

				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "うあー！！";
					_msg_script._string1_2 = "だぁー！！！！";
					_msg_script._string2_1 = "あのさあ！ あたしさあ！";
					_msg_script._string2_2 = "バイクだけは誰にも負けないって思ってたんだよね！";
					_msg_script._string3_1 = "なのに負けちゃったよ！";
					_msg_script._string3_2 = "完全に全力だったのに！";
					_msg_script._string4_1 = "ぜっったい！リベンジするから！";
					_msg_script._string4_2 = "辞めたりしないでね！";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "Waaah!!";
					_msg_script._string1_2 = "Gahhh!!";
					_msg_script._string2_1 = "Hey, You know, I...";
					_msg_script._string2_2 = "I really thought no one could beat me on a motorbike!";
					_msg_script._string3_1 = "But I lost!";
					_msg_script._string3_2 = "Even though I gave it everything I had!";
					_msg_script._string4_1 = "I swear I'm getting my revenge!";
					_msg_script._string4_2 = "So don't you quit the shop, okay!?";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "啊啊啊——!!";
					_msg_script._string1_2 = "气死我了!!";
					_msg_script._string2_1 = "我一直以为,";
					_msg_script._string2_2 = "骑摩托我绝对不会输给任何人!";
					_msg_script._string3_1 = "结果居然输了!";
					_msg_script._string3_2 = "而且我是拼尽全力了啊!";
					_msg_script._string4_1 = "我一定会复仇的!";
					_msg_script._string4_2 = "你可千万别辞职不干了啊!";
				}
			}
			//第5週じゃない
			else
			{
				_msg_script._amount = 1;
				_msg_script._icon = 2;

				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "頼むぞ！";
					_msg_script._string1_2 = "";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "See you！";
					_msg_script._string1_2 = "";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "再来吧!";
					_msg_script._string1_2 = "";
				}
			}
		}
		//負け
		else if (_kekkahappyo_script._win == 1)
		{
			//リサ癪
			if (_master_script._week == 2)
			{
				_msg_script._amount = 1;
				_msg_script._icon = 2;

				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "ま、流石にこれくらいは出来てもらわなきゃね？";
					_msg_script._string1_2 = "来週からは私も出勤日増やすよ！";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "Well, I expected at least this much from you.";
					_msg_script._string1_2 = "I'll be working more days starting next week!";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "嗯, 这点成绩是你应得的";
					_msg_script._string1_2 = "从下周开始, 我会增加工作日数!";
				}
			}
			//リサ以外
			if (_master_script._week == 3)
			{
				_msg_script._amount = 1;
				_msg_script._icon = 2;
				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "おー！やるね！";
					_msg_script._string1_2 = "来週はガンガン入るから覚悟しててね！";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "Oh! Not bad!";
					_msg_script._string1_2 = "I'm working a ton next week, so be ready!";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "哦! 不错嘛!";
					_msg_script._string1_2 = "下周我要疯狂加班, 你可要做好准备!";
				}
			}
			//マルコ
			if (_master_script._week == 4)
			{
				_msg_script._amount = 1;
				_msg_script._icon = 1;
				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "え？ホントに？";
					_msg_script._string1_2 = "じゃあもう出すしかないじゃん・・・”本気”・・・";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "Huh? Seriously?";
					_msg_script._string1_2 = "Guess I'll have to give it my all then...";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "啊? 真的吗?";
					_msg_script._string1_2 = "看来我得全力以赴了...";
				}
			}
			//第5週
			if (_master_script._week == 5)
			{
				_msg_script._amount = 4;
				_msg_script._icon = 1;

				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "うあー！！";
					_msg_script._string1_2 = "だぁー！！！！";
					_msg_script._string2_1 = "あのさあ！ あたしさあ！";
					_msg_script._string2_2 = "バイクだけは誰にも負けないって思ってたんだよね！";
					_msg_script._string3_1 = "なのに負けちゃったよ！";
					_msg_script._string3_2 = "完全に全力だったのに！";
					_msg_script._string4_1 = "ぜっったい！リベンジするから！";
					_msg_script._string4_2 = "辞めたりしないでね！";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "Waaah!!";
					_msg_script._string1_2 = "Gahhh!!";
					_msg_script._string2_1 = "Hey, You know, I...";
					_msg_script._string2_2 = "I really thought no one could beat me on a motorbike!";
					_msg_script._string3_1 = "But I lost!";
					_msg_script._string3_2 = "Even though I gave it everything I had!";
					_msg_script._string4_1 = "I swear I'm getting my revenge!";
					_msg_script._string4_2 = "So don't you quit the shop, okay!?";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "啊啊啊——!!";
					_msg_script._string1_2 = "气死我了!!";
					_msg_script._string2_1 = "我一直以为,";
					_msg_script._string2_2 = "骑摩托我绝对不会输给任何人!";
					_msg_script._string3_1 = "结果居然输了!";
					_msg_script._string3_2 = "而且我是拼尽全力了啊!";
					_msg_script._string4_1 = "我一定会复仇的!";
					_msg_script._string4_2 = "你可千万别辞职不干了啊!";
				}
			}
		}
		//全敗
		else if (_kekkahappyo_script._win == 2)
		{
			_msg_script._amount = 1;

			//第1週
			if (_master_script._week == 1)
			{
				_msg_script._icon = 1;
				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "うーん・・・";
					_msg_script._string1_2 = "向いてないというより考え方が違うような？";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "Hmm... Rather than not being suited for this job,";
					_msg_script._string1_2 = "it feels more like we just have different ways of thinking.";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "嗯...与其说是不适合这份工作,";
					_msg_script._string1_2 = "不如说我们只是思维方式不同";
				}
			}
			//第2週
			if (_master_script._week == 2)
			{
				_msg_script._icon = 1;
				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "うーん、マルコさんの話を聞いてみるといいかも？";
					_msg_script._string1_2 = "";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "Hmm... Maybe you should try talking to Marco?";
					_msg_script._string1_2 = "";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "嗯...也许你应该试着和马尔科谈谈？";
					_msg_script._string1_2 = "";
				}
			}
			//第3週
			if (_master_script._week == 3)
			{
				_msg_script._icon = 2;
				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "ピザ配達って、いかにボーナスもらうかが重要なんだよね～";
					_msg_script._string1_2 = "";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "Pizza delivery is all about how much bonus you can rack up!";
					_msg_script._string1_2 = "";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "披萨配送的关键是能累计多少奖金!";
					_msg_script._string1_2 = "";
				}
			}
			//第4週
			if (_master_script._week == 4)
			{
				_msg_script._icon = 2;
				if (_master_script._gengo == "jp")
				{
					_msg_script._string1_1 = "ここまでこれたなら行ける！";
					_msg_script._string1_2 = "諦めないで！";
				}
				else if (_master_script._gengo == "en")
				{
					_msg_script._string1_1 = "If you've made it this far, you can do it!";
					_msg_script._string1_2 = "Don't give up!";
				}
				else if (_master_script._gengo == "ch")
				{
					_msg_script._string1_1 = "既然你都坚持到这里了, 就一定能做到!";
					_msg_script._string1_2 = "别放弃!";
				}
			}
		}
		_msg_script._get_text();
	}


	//エンディング

	private void _msg_ending1()
	{
		// Each ending method has the same shape: open the box, set _amount and _icon, clear the
		// nine pages, fill them for the current _gengo and call _get_text. Ending 1 is one page
		// with icon 6, shown by state 301.
		_obj_msg.SetActive(true);
		_msg_script._amount = 1;
		_msg_script._icon = 6;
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

		if (_master_script._gengo == "jp")
		{
			_msg_script._string1_1 = "ご覧ください！";
			_msg_script._string1_2 = "街全体が浸水しております！";
		}
		else if (_master_script._gengo == "en")
		{
			_msg_script._string1_1 = "Please take a look!";
			_msg_script._string1_2 = "The entire town is flooded!";
		}
		else if (_master_script._gengo == "ch")
		{
			_msg_script._string1_1 = "请看!";
			_msg_script._string1_2 = "整个城镇都被淹没了!";
		}
		_msg_script._get_text();
	}

	/// <summary>
	/// Three pages with icon 3, shown by state 302 along with the second ending camera.
	/// </summary>
	private void _msg_ending2()
	{
		_obj_msg.SetActive(true);
		_msg_script._amount = 3;
		_msg_script._icon = 3;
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

		if (_master_script._gengo == "jp")
		{
			_msg_script._string1_1 = "現場のエドモンドです！";
			_msg_script._string1_2 = "この地域は約1か月間に渡り台風の被害を受け続けました";
			_msg_script._string2_1 = "ようやく台風が消滅したためヘリが入ることが出来ましたが、";
			_msg_script._string2_2 = "その間に町は甚大な被害を被っております！";
			_msg_script._string3_1 = "さらに調査によると、逃げ遅れた人々が";
			_msg_script._string3_2 = "まだ町に取り残されているとのことです！";
		}
		else if (_master_script._gengo == "en")
		{
			_msg_script._string1_1 = "This is Edmond reporting from the scene! This area";
			_msg_script._string1_2 = "has been suffering from typhoon damage for a month";
			_msg_script._string2_1 = "Now that the typhoon has finally dissipated!";
			_msg_script._string2_2 = "However, the town has suffered immense destruction!";
			_msg_script._string3_1 = "Furthermore, investigations indicate that people who";
			_msg_script._string3_2 = "failed to evacuate are still stranded in the town!";
		}
		else if (_master_script._gengo == "ch")
		{
			_msg_script._string1_1 = "我是现场记者埃德蒙";
			_msg_script._string1_2 = "这个地区已经连续一个月遭受台风侵袭";
			_msg_script._string2_1 = "现在台风终于消散, 直升机终于可以进入了";
			_msg_script._string2_2 = "然而, 在此期间, 城镇遭受了严重破坏!";
			_msg_script._string3_1 = "此外, 调查显示,";
			_msg_script._string3_2 = "仍有未能及时撤离的人被困在城镇中!";
		}
		_msg_script._get_text();
	}

	/// <summary>
	/// One page with icon 5, shown by state 303.
	/// </summary>
	private void _msg_ending3()
	{
		_obj_msg.SetActive(true);
		_msg_script._amount = 1;
		_msg_script._icon = 5;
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

		if (_master_script._gengo == "jp")
		{
			_msg_script._string1_1 = "エドモンドさん！ 1か月というとかなり長い期間ですが、";
			_msg_script._string1_2 = "食料の問題はどうなっているのでしょうか！？";
		}
		else if (_master_script._gengo == "en")
		{
			_msg_script._string1_1 = "Edmond! A month is quite a long time";
			_msg_script._string1_2 = "What's the situation with food supplies!?";
		}
		else if (_master_script._gengo == "ch")
		{
			_msg_script._string1_1 = "埃德蒙! 一个月可是很长的时间";
			_msg_script._string1_2 = "粮食供应情况如何!?";
		}
		_msg_script._get_text();
	}
	/// <summary>
	/// One page with icon 4, shown by state 304.
	/// </summary>
	private void _msg_ending4()
	{
		_obj_msg.SetActive(true);
		_msg_script._amount = 1;
		_msg_script._icon = 4;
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

		if (_master_script._gengo == "jp")
		{
			_msg_script._string1_1 = "はい！そちらですが、なんと地元のピザ屋さんがこの災害の中";
			_msg_script._string1_2 = "配達を続けられていたとの話をうかがっております！";
		}
		else if (_master_script._gengo == "en")
		{
			_msg_script._string1_1 = "Yes! Regarding that, I've heard that a local pizza shop";
			_msg_script._string1_2 = "has been continuing deliveries even during this disaster!";
		}
		else if (_master_script._gengo == "ch")
		{
			_msg_script._string1_1 = "是的! 据我所知, 当地的一家披萨店";
			_msg_script._string1_2 = "在这场灾难中依然坚持送餐!";
		}
		_msg_script._get_text();
	}
	/// <summary>
	/// One page with icon 4, shown by state 305 as the scene moves inside the shop.
	/// </summary>
	private void _msg_ending5()
	{
		_obj_msg.SetActive(true);
		_msg_script._amount = 1;
		_msg_script._icon = 4;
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

		if (_master_script._gengo == "jp")
		{
			_msg_script._string1_1 = "このような状態で配送を続けられるというのはかなり";
			_msg_script._string1_2 = "難しい判断だったかと思いますが、いかがでしょうか？";
		}
		else if (_master_script._gengo == "en")
		{
			_msg_script._string1_1 = "Continuing deliveries under these conditions must";
			_msg_script._string1_2 = "have been a tough decision. What are your thoughts?";
		}
		else if (_master_script._gengo == "ch")
		{
			_msg_script._string1_1 = "在这样的情况下坚持配送,";
			_msg_script._string1_2 = "一定是个艰难的决定吧. 您怎么看?";
		}
		_msg_script._get_text();
	}
	/// <summary>
	/// Two pages with icon 0, shown by state 306.
	/// </summary>
	private void _msg_ending6()
	{
		_obj_msg.SetActive(true);
		_msg_script._amount = 2;
		_msg_script._icon = 0;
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

		if (_master_script._gengo == "jp")
		{
			_msg_script._string1_1 = "え？・・・いや、まあ・・・";
			_msg_script._string1_2 = "その、なんというか・・・";
			_msg_script._string2_1 = "あー、うん、難しかった！";
			_msg_script._string2_2 = "難しい難しい！";
		}
		else if (_master_script._gengo == "en")
		{
			_msg_script._string1_1 = "Huh? ...Well, um...";
			_msg_script._string1_2 = "how should I put this...";
			_msg_script._string2_1 = "Ah, yeah,";
			_msg_script._string2_2 = "it was tough! Really tough!";
		}
		else if (_master_script._gengo == "ch")
		{
			_msg_script._string1_1 = "啊？...呃, 嗯...";
			_msg_script._string1_2 = "怎么说呢...";
			_msg_script._string2_1 = "啊, 对, 很难!";
			_msg_script._string2_2 = "真的很难!";
		}
		_msg_script._get_text();
	}

	/// <summary>
	/// Two pages with icon 4, shown by state 307, the one ending step advanced by _close_msg rather
	/// than _reset_msg.
	/// </summary>
	private void _msg_ending7()
	{
		_obj_msg.SetActive(true);
		_msg_script._amount = 2;
		_msg_script._icon = 4;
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

		if (_master_script._gengo == "jp")
		{
			_msg_script._string1_1 = "なるほど、ありがとうございました！";
			_msg_script._string1_2 = "";
			_msg_script._string2_1 = "すみませんが、記事のためのお写真も";
			_msg_script._string2_2 = "撮らせていただいてよろしいでしょうか？";
		}
		else if (_master_script._gengo == "en")
		{
			_msg_script._string1_1 = "I see, thank you very much!";
			_msg_script._string1_2 = "";
			_msg_script._string2_1 = "If you don't mind,";
			_msg_script._string2_2 = "may I take a photo for the article?";
		}
		else if (_master_script._gengo == "ch")
		{
			_msg_script._string1_1 = "原来如此, 非常感谢!";
			_msg_script._string1_2 = "";
			_msg_script._string2_1 = "不好意思,";
			_msg_script._string2_2 = "我可以为报道拍张照片吗?";
		}
		_msg_script._get_text();
	}
	/// <summary>
	/// Four pages with icon 7, called from the 308 countdown at _time 100. Closing it moves 308 to
	/// 309.
	/// </summary>
	private void _msg_ending8()
	{
		_obj_msg.SetActive(true);
		_msg_script._amount = 4;
		_msg_script._icon = 7;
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

		if (_master_script._gengo == "jp")
		{
			_msg_script._string1_1 = "”嵐の中のピザ配達”  店長『難しい判断だった』";
			_msg_script._string1_2 = "";
			_msg_script._string2_1 = "『私はいわゆる良い人ではありませんが、こうして記事を";
			_msg_script._string2_2 = "書いていただいたことで、”良い人”になることが出来ました』";
			_msg_script._string3_1 = "『その人が”良い人”なのか、”クズ”なのかは、その人の";
			_msg_script._string3_2 = "特性ではなく、環境で決まるものと思っております』";
			_msg_script._string4_1 = "『自分が”良い人”だと思ってもらえる環境、それこそが";
			_msg_script._string4_2 = "その人の居るべき場所なのだと思います』";
		}
		else if (_master_script._gengo == "en")
		{
			_msg_script._string1_1 = "'Pizza Delivery in the Storm'";
			_msg_script._string1_2 = "Store Manager:'It Was a Tough Decision'";
			_msg_script._string2_1 = "''I am not what you would call a good person,";
			_msg_script._string2_2 = "but thanks to this article, I have become one''";
			_msg_script._string3_1 = "''Whether someone is 'good' or 'bad' depends";
			_msg_script._string3_2 = "on their environment, not their nature''";
			_msg_script._string4_1 = "''The place where one is seen as a";
			_msg_script._string4_2 = "'good person'—that is where they truly belong''";
		}
		else if (_master_script._gengo == "ch")
		{
			_msg_script._string1_1 = "'风暴中的披萨配送' 店长: '这是一个艰难的决定' ";
			_msg_script._string1_2 = "";
			_msg_script._string2_1 = "''我并不算是所谓的 '好人',";
			_msg_script._string2_2 = "但托这篇报道的福, 我成了一个 '好人' ''";
			_msg_script._string3_1 = "''一个人是 '好人' 还是 '坏人', 取决于环境, 而非天性''";
			_msg_script._string3_2 = "";
			_msg_script._string4_1 = "''能让自己被认为是 '好人' 的环境,";
			_msg_script._string4_2 = "才是那个人真正该待的地方''";
		}
		_msg_script._get_text();
	}


	//トークボックス閉じる
	public void _close_msg()
	{
		// Ends the talk box, then advances only the states that wait for a closed message. 10000
		// shows the reports with the 60-frame wait and goes to 2, and 20001 goes to -1 when _win
		// is 2 or more, or to the night 300 otherwise. 307 starts the photos at 308, and 308
		// starts the blackout at 309. Any other state is left unchanged; the method is public.
		_msg_script._end();

		if (_state == 10000)
		{
			_time_close_hyoka = 60;
			_obj_hyoka1.SetActive(true);
			_obj_hyoka2.SetActive(true);
			_state = 2;
		}
		//結果発表２
		else if (_state == 20001)
		{
			if (_kekkahappyo_script._win >= 2)
			{
				_state = -1;
			}
			else
			{
				_state = 300;
			}
		}
		//ラストシーン
		else if (_state == 307)
		{
			_state = 308;
		}
		else if (_state == 308)
		{
			_state = 309;
		}

	}

	//エンディング　前のセリフへ
	public void _reset_msg()
	{
		// Resets the talk box and moves one step along a chained dialogue. 20000 becomes 20001 and
		// loads the second result text at once. 301 to 306 each move to the next number, whose
		// entry code fills the box on the next frame. Other states are unchanged.
		_msg_script._reset();
		//結果発表２
		if (_state == 20000)
		{
			_state = 20001;
			_msg_kekkahappyo2();
		}
		else if (_state == 301)
		{
			_state = 302;
		}
		else if (_state == 302)
		{
			_state = 303;
		}

		else if (_state == 303)
		{
			_state = 304;
		}
		else if (_state == 304)
		{
			_state = 305;
		}
		else if (_state == 305)
		{
			_state = 306;
		}
		else if (_state == 306)
		{
			_state = 307;
		}
	}

	//---------------------------------------

	//曜日変化
	private void _dayset_false()
	{
		// Hides the three objects that mark the telephone mornings; called for the sparrow
		// mornings, the -100 reset and _t_shinkou 3.
		this._obj_tatsumaki.SetActive(false);
		_obj_kuzure_return.SetActive(false);
		_obj_pizza_nimotsu.SetActive(false);
	}
	/// <summary>
	/// Shows the same three objects, except that _obj_tatsumaki stays hidden on week 1 day 1.
	/// </summary>
	private void _dayset_true()
	{
		if (_master_script._week == 1 && _master_script._day == 1)
		{
			this._obj_tatsumaki.SetActive(false);
		}
		else
		{
			this._obj_tatsumaki.SetActive(true);
		}

		_obj_kuzure_return.SetActive(true);
		_obj_pizza_nimotsu.SetActive(true);
	}

	//背景変化
	private void _set_shop_back()
	{
		// Leaves exactly one of the three backdrops active: back1 when _time_table is below 1,
		// otherwise back3 on week 1 day 1 and back2 on any other day.
		if (_master_script._time_table < 1)
		{
			_obj_back1.SetActive(true);
			_obj_back2.SetActive(false);
			_obj_back3.SetActive(false);
		}
		else
		{
			if (_master_script._week == 1 && _master_script._day == 1)
			{
				_obj_back3.SetActive(true);
				_obj_back2.SetActive(false);
			}
			else
			{
				_obj_back2.SetActive(true);
				_obj_back3.SetActive(false);
			}
			_obj_back1.SetActive(false);
		}
	}
}
