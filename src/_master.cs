/*
 * Holds the progress, settings and current-order fields that the linked scene scripts share, and
 * runs a per-frame state machine in Update keyed on _state, which this class sets to -1, 0, 1, 2,
 * 3 and 4 and also reads at 5. Awake loads every persisted value through ES3. Start then applies
 * screen and volume, binds the input actions and calls _set to choose the target count and the
 * weather look. _reset and _back_shop both go through _syokika, which reinitialises each linked
 * script and destroys objects tagged gomi. Integer countdowns (_time_crash, _time_camera, the
 * music fades, _delay_bgm) drop by one per Update call and fire their action when they reach 1.
 * _new_day advances the day and week, sets week-start money and star tables, picks the order set
 * through _set_order and saves.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.InputSystem;

public class _master : MonoBehaviour
{
	public bool _demo;

	/// <summary>
	/// Gets "FPS n" from _fps_keisan after every ninth sample, and is blanked each frame while
	/// _state is below 1.
	/// </summary>
	public Text _text_fps;
	/// <summary>
	/// The "jp" initializer never lasts, because _load in Awake overwrites it with the stored
	/// value, or "en" when no key exists.
	/// </summary>
	public string _gengo = "jp";

	/// <summary>
	/// Holds a horizontal width. _set_screen acts only on 1280, 1920, 2560, 3200 and 3840, and any
	/// other stored value leaves the screen size unchanged.
	/// </summary>
	public int _resolution;
	public bool _fullscreen;
	/// <summary>
	/// Holds the latest instantaneous frame rate, which _fps_keisan then replaces with the rounded
	/// nine-sample average.
	/// </summary>
	private float _fps;
	/// <summary>
	/// _fps1 to _fps9 form a shift register of the last nine samples. They are seeded at 100 so the
	/// first averages start from that value instead of from zero.
	/// </summary>
	private float _fps1 = 100f;
	private float _fps2 = 100f;
	private float _fps3 = 100f;
	private float _fps4 = 100f;
	private float _fps5 = 100f;
	private float _fps6 = 100f;
	private float _fps7 = 100f;
	private float _fps8 = 100f;
	private float _fps9 = 100f;
	/// <summary>
	/// Counts samples since the text was last refreshed and wraps at 9.
	/// </summary>
	private int _fps_count;

	/// <summary>
	/// Each _syokika call in _syokika goes through these references, so every one of them must be
	/// set before a reset or that call throws.
	/// </summary>
	public _UI_action _UI_script;
	public _bike _bike_script;
	public _driver_hantei _driver_hantei_script;
	public _brake _brake_f_script;
	public _brake _brake_r_script;
	public _goal _goal_script1;
	public _goal _goal_script2;
	public _engine _engine_script;
	public _camera_bike _camera_script;
	public _body _body_script;
	public _tire_front _tire_front_script;
	public _camera_side _camera_side_script;
	public _arrow_goal _arrow_script1;
	public _arrow_goal _arrow_script2;
	public _start _start_script;
	public _suiteki_kanri _suiteki_script;
	public _helmet _helmet_script;
	public _character _character_script;
	public _car _car_script1;
	public _car _car_script2;
	public _action _action_script;
    public _effector_tire _effector_script;

    /// <summary>
    /// The full music volume. Both fades scale _as.volume between 0 and this value, and _load
    /// overwrites the 0.5 initializer.
    /// </summary>
    public float _music_volume_max = 0.5f;
	/// <summary>
	/// Applied to AudioListener.volume by _set_volume, so it scales all audio and not only the
	/// music.
	/// </summary>
	public float _master_volume = 0.5f;

	/// <summary>
	/// Supplies the named actions, the current control scheme and the action-map switching used
	/// here.
	/// </summary>
	public PlayerInput _pi;

	//キーボード
	public InputAction _input_reset;
	/// <summary>
	/// These fields and _input_reset are looked up by name from _pi.actions in Start, so they stay
	/// null until Start has run.
	/// </summary>
	public InputAction _input_map;
	public InputAction _input_pause;
	public InputAction _input_pauseUI;
	public InputAction _input_submit;
	public InputAction _input_cancel;
	public InputAction _input_tokusyu;

	/// <summary>
	/// Keeps the last Vector2 delivered to _navigate until the next callback replaces it.
	/// </summary>
	public Vector2 _input_navigate;


	/// <summary>
	/// Refreshed from _pi every frame, so it always names the scheme in use for the current frame.
	/// </summary>
	public string _device;

	/// <summary>
	/// _music_drive picks the morning track only when this is 0. _new_day sets it to -1, which is
	/// also the load default.
	/// </summary>
	public int _time_table = 0;
	/// <summary>
	/// Only the value 0 lets _time accumulate and _delay_bgm count down, and the value 1 stops
	/// _fps_keisan from refreshing the text.
	/// </summary>
	public int _pause = 0;
	/// <summary>
	/// Selects which Update branch runs: 1 switches cameras and waits for ground contact, 2 drives
	/// and times, 5 only moves the target marker, and values below 1 blank the fps text.
	/// </summary>
	public int _state;
	/// <summary>
	/// Seconds of unpaused driving, summed from Time.deltaTime in state 2 and zeroed in _syokika.
	/// </summary>
	public float _time;
	public int _try;

	public float _time1_1;
	public float _time1_2;
	public float _time2_1;
	public float _time2_2;
	public float _time3_1;
	public float _time3_2;

	public Vector3 _ichi_ground;

	/// <summary>
	/// Number of destinations left. _set makes it 1, or 2 when a second pizza is ordered, and state
	/// 2 ends the drive once it reads 0.
	/// </summary>
	public int _target;
	public int _last_target;

	/// <summary>
	/// A 100-frame countdown. While it is above 1 the volume is _music_volume_max * n / 100, and at
	/// 1 the clip stops.
	/// </summary>
	int _time_music_fadeout;
	/// <summary>
	/// The rising counterpart of the fade-out counter, with volume _music_volume_max * (100 - n) /
	/// 100.
	/// </summary>
	public int _time_music_fadein;
    /// <summary>
    /// The only music source in this class. Each _music_ method assigns a clip and plays it, so
    /// starting a track replaces whatever was playing.
    /// </summary>
    public AudioSource _as;
	public AudioClip _bgm_shop;
	public AudioClip _bgm_drive1;
	public AudioClip _bgm_drive2;    
	public AudioClip _bgm_drive3;
    public AudioClip _bgm_pizza;
    public AudioClip _bgm_wind1;
    public AudioClip _bgm_morning;
    public AudioClip _bgm_t_drive;
    public AudioClip _bgm_opening;
    public AudioClip _bgm_kekka;
    public AudioClip _bgm_kekka2;
    public AudioClip _bgm_marco;
    /// <summary>
    /// Played through the same source as the music, so it loops as well, because Start sets
    /// _as.loop.
    /// </summary>
    public AudioClip _se_cry;
    public AudioClip _bgm_helicopter;
    public AudioClip _bgm_kankyo;

    /// <summary>
    /// Flips between 0 and 1 so that sunny drives alternate between two tracks.
    /// </summary>
    int _random_bgm;
    /// <summary>
    /// Frames to wait before drive music starts. It is set to 30 when driving begins, and the
    /// countdown freezes while _pause is not 0.
    /// </summary>
    int _delay_bgm;

	/// <summary>
	/// Timer and meter are shown only in state 2 and after _close_map, while the goal set is shown
	/// on arrival.
	/// </summary>
	public GameObject _timer;
	public GameObject _meter;
	public GameObject _goal_set;
	public GameObject _arrow;
	public GameObject _obj_tatsumaki_futa;
    /// <summary>
    /// Active only for weather 1 and 2 in _set.
    /// </summary>
    public GameObject _obj_storm;

    /// <summary>
    /// The methods here enable at most one of the map, side and bike cameras at the end of each
    /// call.
    /// </summary>
    public Camera _camera_map;
	public Camera _camera_bike;
	public Camera _camera_side;

	/// <summary>
	/// Replaces the bike camera during a crash countdown, but only when the bike's _dead is 1.
	/// </summary>
	public Camera _camera_crash;
	/// <summary>
	/// Frames of side view left before state 1 switches to the bike camera. _reset sets 60
	/// normally, or 1 when _t_drive is above 0.
	/// </summary>
	public int _time_camera;
	/// <summary>
	/// Only counted down and acted on here. When it reaches 0, either the crash result or the
	/// bike's _fukki_syori runs.
	/// </summary>
	public int _time_crash;

	public Material _sky_sunny;
	public Material _sky_night;
	public Material _sky_morning;
	public Light _sun;
	public Transform _tr_sun;

	/// <summary>
	/// Weathers 1, 2 and 4 use the day rotation, and weather 3 uses the morning one.
	/// </summary>
	Vector3 _rot_sun_day = new Vector3(130, -80, 0);
	Vector3 _rot_sun_morning = new Vector3(30, -30, 0);

	/// <summary>
	/// One local position for _tr_tatsumaki per day 1 to 5, applied in _new_day.
	/// </summary>
	Vector3 _pos_tatsumaki1 = new Vector3(192, -1.9f, 639);
	Vector3 _pos_tatsumaki2 = new Vector3(-14.3f, -1.9f, 627.8f);
	Vector3 _pos_tatsumaki3 = new Vector3(162, 12.7f, 332);
	Vector3 _pos_tatsumaki4 = new Vector3(59, 12.7f, 392);
	Vector3 _pos_tatsumaki5 = new Vector3(196, -1.9f, 714);

    //GMパラメーター
    public int _nannido = 2;

	/// <summary>
	/// _day runs from 1 to 5 and rolls into the next _week. The load defaults of week 0 and day 5
	/// make the first _new_day yield week 1, day 1.
	/// </summary>
	public int _week;
	public int _day;
	/// <summary>
	/// Cycles from 1 to 6. It is rolled at random on day 1 and advanced by _set_order. It is not
	/// saved, so after a restart it starts at 0.
	/// </summary>
	public int _sentakushi;
	/// <summary>
	/// The three set ids offered for the day. Each week uses its own hundreds block, from 1 to 18
	/// in week 1 up to 301 to 318 in week 4.
	/// </summary>
	public int _sentakushi1;
	public int _sentakushi2;
	public int _sentakushi3;
	
	public int _order_number = 0;
    /// <summary>
    /// A value of 0 keeps the timer hidden when driving begins and after _close_map.
    /// </summary>
    public int _order_pizza1;
    public int _order_location1; //1住宅街 2学校 3外国人街 4大学 5空港 6河川敷 7ラブホテル 2列車区 3オフィス街 4川 5運動場 6ビジネスホテル 7温泉街
    /// <summary>
    /// A value of 0 means a single destination in _set.
    /// </summary>
    public int _order_pizza2;
    public int _order_location2;
	/// <summary>
	/// Picks one of four looks in _set. Awake forces it to 1 after loading because it is not
	/// persisted, and values outside 1 to 4 leave the rendering as it was.
	/// </summary>
	public int _order_weather;

	public float _hyoka_pizza1;
	public float _hyoka_pizza2;
	public int _hyoka_haichi1;
	public int _hyoka_haichi2;

    public int _ziko1_1;
    public int _ziko1_2;
    public int _ziko2_1;
    public int _ziko2_2;
    public int _ziko3_1;
	public int _ziko3_2;

    /// <summary>
    /// Overwritten by the week tables on each day 1, so the week-start amount does not depend on
    /// earlier earnings.
    /// </summary>
    public int _money;
    /// <summary>
    /// All five are zeroed on each day 1 of a week.
    /// </summary>
    public int _star_day1;
    public int _star_day2;
    public int _star_day3;
    public int _star_day4;
    public int _star_day5;
    /// <summary>
    /// Per-day values taken from one of the tables in _new_day, chosen by _clear, the _sentakushi
    /// band and the week.
    /// </summary>
    public int _star_day1_lisa;
    public int _star_day2_lisa;
    public int _star_day3_lisa;
    public int _star_day4_lisa;
    public int _star_day5_lisa;
    public int _star_total;

    /// <summary>
    /// These counters, like the shop, talk, unlock and _hojo fields below, are only loaded and
    /// saved in this class.
    /// </summary>
    public int _mochimono_cheese1;
    public int _mochimono_cheese2;
    public int _mochimono_cheese3;
    public int _mochimono_cheese4;
    public int _mochimono_cheese5;
    public int _mochimono_meat1;
    public int _mochimono_meat2;
    public int _mochimono_meat3;
    public int _mochimono_meat4;
    public int _mochimono_meat5;
    public int _mochimono_meat6;
    public int _mochimono_seafood1;
    public int _mochimono_seafood2;
    public int _mochimono_seafood3;
    public int _mochimono_seafood4;
    public int _mochimono_vegetable1;
    public int _mochimono_vegetable2;
    public int _mochimono_vegetable3;
    public int _mochimono_vegetable4;
    public int _mochimono_vegetable5;
    public int _mochimono_vegetable6;
    public int _mochimono_vegetable7;
    public int _mochimono_vegetable8;

    public int _order1_dough;
	public int _order1_sauce;
  	public int _order1_c1;
  	public int _order1_c2;
  	public int _order1_c3;
  	public int _order1_c4;
  	public int _order1_c5;
  	public int _order1_m1;
  	public int _order1_m2;
  	public int _order1_m3;
  	public int _order1_m4;
  	public int _order1_m5;
  	public int _order1_m6;
  	public int _order1_s1;
  	public int _order1_s2;
  	public int _order1_s3;
  	public int _order1_s4;
  	public int _order1_v1;
  	public int _order1_v2;
  	public int _order1_v3;
  	public int _order1_v4;
  	public int _order1_v5;
  	public int _order1_v6;
  	public int _order1_v7;
  	public int _order1_v8;
	public int _order2_dough;
	public int _order2_sauce;
  	public int _order2_c1;
  	public int _order2_c2;
  	public int _order2_c3;
  	public int _order2_c4;
  	public int _order2_c5;
  	public int _order2_m1;
  	public int _order2_m2;
  	public int _order2_m3;
  	public int _order2_m4;
  	public int _order2_m5;
  	public int _order2_m6;
  	public int _order2_s1;
  	public int _order2_s2;
  	public int _order2_s3;
  	public int _order2_s4;
  	public int _order2_v1;
  	public int _order2_v2;
  	public int _order2_v3;
  	public int _order2_v4;
  	public int _order2_v5;
  	public int _order2_v6;
  	public int _order2_v7;
  	public int _order2_v8;

	/// <summary>
	/// Moved to the day's preset position by _new_day.
	/// </summary>
	public Transform _tr_tatsumaki;

    /// <summary>
    /// When this is 0, Start leaves the map camera off. Below 8, week 1 day 1 gets fixed set ids in
    /// _set_order.
    /// </summary>
    public int _t_shinkou;
	public int _t_shop;
	/// <summary>
	/// A stage code that driving advances: 1 becomes 2 and shows _obj_t_drive, and 11, 21, 31, 41
	/// and 51 each step up by one. Any positive value except 100 selects _bgm_t_drive.
	/// </summary>
	public int _t_drive;
	public int _t_foodshop;
	/// <summary>
	/// All three are cleared on every new day before the save.
	/// </summary>
	public int _bought_foodshop1;
	public int _bought_foodshop2;
	public int _bought_foodshop3;
	public int _talk_foodshop1;
	public int _talk_foodshop2;
	public int _talk_foodshop3;
	public int _talk_foodshop4;
	public int _talk_foodshop5;
	public int _talk_foodshop6;
	public int _talk_foodshop7;
	public int _talk_foodshop8;

	public int _mariage1_unlock;
	public int _mariage2_unlock;
	public int _mariage3_unlock;
	public int _mariage4_unlock;
	public int _mariage5_unlock;

	public int _pineapple_shinja2;
	public int _pineapple_shinja6;
	public int _pineapple_shinja7;
	public int _pineapple_shinja9;

    public bool _show_fps = true;

    /// <summary>
    /// Only loaded and saved in this class.
    /// </summary>
    public bool _shindou = true;

	public GameObject _obj_t_drive;

	/// <summary>
	/// The "a" initializer is replaced in Awake by the stored name, or by "R" when none is stored.
	/// </summary>
	public string _name_player = "a";
	public TMP_InputField _inputfield;

	public GameObject _obj_fps;

	/// <summary>
	/// Snapped to the bike position every frame of states 2 and 5.
	/// </summary>
	public Transform _tr_d_target;
	public Transform _tr_bike;

	//Action_tokubetsu
	public int _focus;
	/// <summary>
	/// When this is non-zero, _new_day reads the second set of week tables.
	/// </summary>
	public int _clear;

	//サービスポイント
	public int _hojo_int1;
	/// <summary>
	/// Like _hojo_int1, these are only loaded and saved in this class.
	/// </summary>
	public int _hojo_int2;
	public int _hojo_int3;
	public float _hojo_float1;
	public float _hojo_float2;
	public float _hojo_float3;

	/// <summary>
	/// Runs before Start, so the loaded values are already present when Start applies the screen,
	/// the volume and the first _new_day.
	/// </summary>
	private void Awake()
	{
		// Sets the 60 fps target that the frame-based countdowns are sized against. For example,
		// 100 frames of fade is about 1.7 seconds.
		Application.targetFrameRate = 60;
		Cursor.visible = false;
		_load();
		// Forced to 1 after _load because the weather is not persisted, so each session begins
		// with the first look.
		_order_weather = 1;
	}


	/// <summary>
	/// The order matters here. Screen and volume use the loaded values, the actions must be bound
	/// before Update reads them, and _set runs before the states and UI are reset.
	/// </summary>
	void Start()
	{
		_set_screen();
		_set_volume();
		Cursor.visible = false;

		// The name indexer on the action asset throws if a name is missing, so each string must
		// match an action in that asset.
		_input_reset = _pi.actions["Reset"];
		_input_map = _pi.actions["Map"];
		_input_pause = _pi.actions["Pause"];
		_input_submit = _pi.actions["Submit"];
		_input_cancel = _pi.actions["Cancel"];
		_input_pauseUI = _pi.actions["PauseUI"];
		_input_tokusyu = _pi.actions["TokusyuUI"];

		// Looping applies to every clip played through _as, including the crying effect.
		_as.loop = true;

		_set();

		_state = 0;
        _time1_1 = 0;
        _time1_2 = 0;
        _time2_1 = 0;
        _time2_2 = 0;
        _time3_1 = 0;
        _time3_2 = 0;
        _try = 1;
        _timer.SetActive(false);
        _meter.SetActive(false);
        _goal_set.SetActive(false);
        _arrow.SetActive(true);
		// A fresh progress value of 0 starts with the map camera off, while any later value starts
		// on the map view.
		if (_t_shinkou == 0) _camera_map.enabled = false;
		else _camera_map.enabled = true;
		_camera_side.enabled = false;
        _camera_bike.enabled = false;

		// The far fog range is used for the map view, and _close_map and _start_drive narrow it
		// back to 0 to 1000.
		RenderSettings.fogStartDistance = 500;
		RenderSettings.fogEndDistance = 1500;

		_ichi_ground = new Vector3(200,-300,200);

		// The week is 0 only when no save exists yet, and then _new_day turns day 5 into day 1 of
		// week 1, fills the tables and saves.
		if(_week == 0) _new_day();
    }


	/// <summary>
	/// Update runs the crash and state branches first, then the fades and the music delay, so a
	/// fade started this frame takes effect on the next one.
	/// </summary>
	void Update()
	{
		// While paused in a driving state the text keeps its last value instead of being blanked.
		if (_state < 1) _text_fps.text = "";
		else if (_pause != 1) _fps_keisan();

        //プレイヤーの入力コントロール方式を更新する
        _device = _pi.currentControlScheme;

		//クラッシュ妨害カメラ
		if (_time_crash > 0)
        {
			// The crash camera takes over on the first frame of the countdown where the bike's
			// _dead is 1. With any other _dead value the bike camera stays on.
			if (!_camera_crash.enabled && _bike_script._dead == 1)
			{
				_camera_crash.enabled = true;
				_camera_bike.enabled = false;
			}

			_time_crash--;

			// When the countdown ends the bike camera is restored. Then either the crash result
			// runs and _state becomes 3, or the bike's own _fukki_syori runs, depending on _fukki.
			if(_time_crash == 0)
			{
				_camera_bike.enabled = true;
				_camera_crash.enabled = false;

				if (_bike_script._fukki == 0)
				{
					_UI_script._crash();
					_state = 3;
					_music_stop();
					// The cry clip is played only for _dead values 1 and 2, right after the music
					// stops.
					if (_bike_script._dead == 1 || _bike_script._dead ==2) _music_cry();
				}
				else
				{
					_bike_script._fukki_syori();
				}
			}
		}

		//行き先の矢印
		if(_state == 5)
        {
			// State 5 only keeps the target marker on the bike, and no other state logic runs.
			_tr_d_target.position = _tr_bike.position;
        }

        //運転開始1 カメラ切り替え
        if (_state == 1)
        {
			//カメラの位置切り替え
			if(_time_camera > 1)
            {
				// State 1 has three phases: count _time_camera down, switch to the bike camera
				// when it reads 1, then wait for ground contact. From 60, the switch happens on
				// the 60th frame.
				_time_camera--;
            }
			else if (_time_camera == 1)
            {
				_time_camera = 0;
                _camera_bike.enabled = true;
                _camera_side.enabled = false;
				_camera_map.enabled = false;
				// The ground flags are cleared at the switch, so the next phase waits for contact
				// reported after the camera change and not for contact left over from before.
				_bike_script._ground_front = 0;
				_bike_script._ground_rear = 0;
			}
			else if (_bike_script._ground_front > 0 || _bike_script._ground_rear > 0)
			{
				// The pause is cleared here only when _t_drive is 0, so in any other stage an
				// existing pause survives the start.
				if (_t_drive == 0) _pause = 0;
				_state = 2;
				// The time scale is restored to 1 whatever it was before, so a slowed or stopped
				// clock resumes when driving begins.
				Time.timeScale = 1;
                if(_order_pizza1 != 0) _timer.SetActive(true);
                _meter.SetActive(true);
                _goal_set.SetActive(false);
                _arrow.SetActive(false);
				// Drive music starts 30 unpaused frames later, through the _delay_bgm countdown.
				_delay_bgm = 30;

				// Each stage code moves from its x1 value to its x2 value the first time driving
				// begins, and stage 1 also reveals _obj_t_drive.
				if (_t_drive == 1)
                {
					_t_drive = 2;
					_obj_t_drive.SetActive(true);
				}
				if (_t_drive == 11) _t_drive = 12;
				if (_t_drive == 21) _t_drive = 22;
				if (_t_drive == 31) _t_drive = 32;
				if (_t_drive == 41) _t_drive = 42;
				if (_t_drive == 51) _t_drive = 52;
			}
		}

		//運転中！
		if (_state == 2)
        {
			//行き先の矢印
			_tr_d_target.position = _tr_bike.position;

            // Only unpaused frames add to _time, and paused time is not recovered later.
            if (_pause == 0)
            {
                _time += Time.deltaTime;
            }

            //運転終了 ゴール到着
            if (_target == 0)
            {
				if (_state < 4)
				{
					// Entering state 4 stops this block from running again. It hides the timer and
					// meter, shows the goal set, switches input to the UI map until _start_drive
					// selects Player again, stops the music and plays the bike's drift sparks.
					_state = 4;
					_timer.SetActive(false);
					_meter.SetActive(false);
					_goal_set.SetActive(true);

					//ゴールが来たら操作方法を変更する
					_pi.SwitchCurrentActionMap("UI");
					_music_stop();

					//ドリフトしているっぽく見せる
					_bike_script._time_drift = 60;
					_bike_script._pa_spark_drift.Play();
					_bike_script._pa_spark_drift2.Play();
				}
            }
		}

		//BGMボリューム調整 FadeOut
		if (_time_music_fadeout > 1)
        {
			// For example, with a maximum of 0.5 and n at 50, the volume is 0.25. Each frame
			// lowers it by 1% of the maximum.
			_time_music_fadeout--;
			_as.volume = _music_volume_max * _time_music_fadeout /100f;
		}
		if (_time_music_fadeout == 1)
		{
			_time_music_fadeout = 0; 
			_music_stop();
			// The volume is restored after the stop, so the next Play starts at full level.
			_as.volume = _music_volume_max;
		}

		//BGMボリューム調整 FadeIn
		if (_time_music_fadein > 1)
		{
			// The first frame after setting 100 gives n of 99, or 1% of the maximum. The volume
			// then rises 1% per frame until n reaches 1 and the full value is set.
			_time_music_fadein--;
			_as.volume = _music_volume_max * (100 - _time_music_fadein) /100f;
		}
		if (_time_music_fadein == 1)
		{
			_time_music_fadein = 0; 
			_as.volume = _music_volume_max;
		}

		//BGM待機
		if (_delay_bgm > 1 && _pause == 0)
        {
			// The countdown waits while paused, so the drive music never starts during a pause.
			_delay_bgm--;
        }
		if (_delay_bgm == 1)
		{
			// When the countdown reaches 1 it is cleared before _music_drive runs, so the music
			// starts only once.
			_delay_bgm = 0;
			_music_drive();
		}
	}

	//---------------------------------------

	public void _navigate(InputAction.CallbackContext context)
    {
		// Stores only the latest value, and readers poll _input_navigate instead of reacting to
		// the callback.
		_input_navigate = context.ReadValue<Vector2>();
    }

    //---------------------------------------

    //オーダーセットが押されたとき
    public void _set()
    {
        // The target count comes only from whether a second pizza is set, so _syokika resets it
        // through this call.
        if(_order_pizza2 == 0 )
        {
            _target = 1;
        }
        else
        {
            _target = 2;
        }

		//天候反映
		if (_order_weather == 1)
        {
			// Weathers 1 and 2 share the storm object and the day sun rotation but differ in sky,
			// fog and light levels. Weather 4 pairs the night sky with the day light levels of
			// weather 1.
			_obj_storm.SetActive(true);
			RenderSettings.skybox = _sky_sunny;
			RenderSettings.fogColor = new Color(0.72f, 0.80f, 1f, 1f);
			RenderSettings.ambientIntensity = 0.7f;
			RenderSettings.reflectionIntensity = 1;
			_sun.intensity = 1;
			_sun.shadowStrength = 1.0f;
			_tr_sun.localEulerAngles = _rot_sun_day;
			// Bloom is written to the shared post-processing settings, so it affects the whole
			// scene until the next call changes it.
			Beautify.Universal.BeautifySettings.settings.bloomIntensity.value = 0.8f;
		} 
		else if(_order_weather == 2)
		{
			_obj_storm.SetActive(true);
			RenderSettings.skybox = _sky_night;
			RenderSettings.fogColor = new Color(0.17f, 0.15f, 0.17f, 1);
			RenderSettings.ambientIntensity = 0.3f;
			RenderSettings.reflectionIntensity = 0.45f;
			_sun.intensity = 0f;
			_sun.shadowStrength = 0.3f;
			_tr_sun.localEulerAngles = _rot_sun_day;
			Beautify.Universal.BeautifySettings.settings.bloomIntensity.value = 0.8f;
		} 
		else if(_order_weather == 3)
		{
			_obj_storm.SetActive(false);
			RenderSettings.skybox = _sky_morning;
            RenderSettings.fogColor = new Color(0.5f, 0.5f, 0.5f, 1);
			RenderSettings.ambientIntensity = 0.45f;
			RenderSettings.reflectionIntensity = 0.45f;
			_sun.intensity = 0.17f;
			_sun.shadowStrength = 0.3f;
			_tr_sun.localEulerAngles = _rot_sun_morning;
			Beautify.Universal.BeautifySettings.settings.bloomIntensity.value = 0.17f;
		} 
		else if(_order_weather == 4)
		{
			_obj_storm.SetActive(false);
			RenderSettings.skybox = _sky_night;
            RenderSettings.fogColor = new Color(0.17f, 0.15f, 0.17f, 1f);
			RenderSettings.ambientIntensity = 0.7f;
			RenderSettings.reflectionIntensity = 1;
			_sun.intensity = 1;
			_sun.shadowStrength = 1.0f;
			_tr_sun.localEulerAngles = _rot_sun_day;
			Beautify.Universal.BeautifySettings.settings.bloomIntensity.value = 0.8f;
		}

    }

	//デモの時間変更
	public void _set_daytime()
    {
        // Changes only the sky, fog colour, ambient light, sun intensity and bloom. The storm
        // object, reflections, shadows and sun rotation keep their current values.
        RenderSettings.skybox = _sky_sunny;
        RenderSettings.fogColor = new Color(0.72f, 0.80f, 1f, 1f);
        RenderSettings.ambientIntensity = 0.7f;
        _sun.intensity = 1;
        Beautify.Universal.BeautifySettings.settings.bloomIntensity.value = 0.4f;
    }


    //バイク以外を超初期化
    private void _syokika()
    {
		// Calling _set first restores _target and the weather look before the other scripts reset.
		_set();

		_time = 0;
		_delay_bgm = 0;
        _last_target = 0;

        // Every linked script resets through its own _syokika here, and the bike camera is turned
        // on, so callers set their cameras again afterwards.
        _bike_script._syokika();
        _driver_hantei_script._syokika();
        _camera_bike.enabled = true;
		_camera_crash.enabled = false;
		_time_crash = 0;
		_brake_f_script._syokika();
		_brake_r_script._syokika();
		_goal_script1._syokika();
		_goal_script2._syokika();
		_engine_script._syokika();
		_camera_script._syokika();
		_body_script._syokika();
		_tire_front_script._syokika();
		_camera_side_script._syokika();
        _arrow_script1._syokika();
        _arrow_script2._syokika();
        _start_script._syokika();
		_suiteki_script._syokika();
		_helmet_script._syokika();
		_character_script._syokika();
		_UI_script._syokika();
		_car_script1._syokika();
		_car_script2._syokika();
		_action_script._syokika();

        //エフェクト削除
        _effector_script._syokika();

		//ゴミ削除
		foreach (GameObject obj in GameObject.FindGameObjectsWithTag("gomi"))
		{
			// Destroy takes effect after the current Update loop, so these objects still exist for
			// the rest of this frame.
			Destroy(obj);
		}
    }


    //運転タイム再開!
    public void _reset()
    {
        // Setting state 1 hands control to Update's camera-switch and ground-contact phases.
        _state = 1;
        _timer.SetActive(false);
        _meter.SetActive(false);
        _goal_set.SetActive(false);
        _arrow.SetActive(false);
		_camera_map.enabled = false;

		_syokika();

		// With a positive _t_drive, _time_camera is 1 and the bike view takes over on the next
		// frame. Otherwise the side view is held for 60 frames.
		if (_t_drive > 0)
        {
			_camera_side.enabled = false;
			_camera_bike.enabled = true;
			_time_camera = 1;
		}
		else
        {
			_camera_side.enabled = true;
			_camera_bike.enabled = false;
			_time_camera = 60;
		}
	}

	//再挑戦 所持金0円になった時のみ
	public void _back_shop()
	{
		// State 0 blanks the fps text and skips every driving branch of Update.
		_state = 0;
		_timer.SetActive(false);
		_meter.SetActive(false);
		_goal_set.SetActive(false);
		_arrow.SetActive(false);

		_camera_side.enabled = true;
		_camera_map.enabled = false;
		_camera_bike.enabled = false;
        _time_camera = 60;

		_syokika();
	}

	//マップ表示
	public void _open_map()
    {
        // The map view shows the arrow and widens fog to 500 to 1500, and _close_map restores the
        // driving range.
        _timer.SetActive(false);
        _meter.SetActive(false);
        _arrow.SetActive(true);
		_camera_map.enabled = true;
		_camera_side.enabled = false;
		_camera_bike.enabled = false;
		_obj_tatsumaki_futa.SetActive(false);
		RenderSettings.fogStartDistance = 500;
		RenderSettings.fogEndDistance = 1500;
    }

	//マップからカムバック
	public void _close_map()
	{
		_camera_map.enabled = false;
		_camera_side.enabled = false;
		_camera_bike.enabled = true;
		_arrow.SetActive(false);
		_obj_tatsumaki_futa.SetActive(true);
		// The timer and meter come back only while destinations remain, and the timer needs a
		// first pizza as well.
		if (_target != 0)
		{
            if (_order_pizza1 != 0) _timer.SetActive(true);
            _meter.SetActive(true);
		}
        RenderSettings.fogStartDistance = 0;
        RenderSettings.fogEndDistance = 1000;
	}

    //スタートボタン
    public void _start_drive()
    {
        // _reset runs first, then its camera choice is overridden to the side view. With a
        // positive _t_drive, _time_camera stays at 1, so Update still switches to the bike view on
        // the next frame.
        _reset();
        RenderSettings.fogStartDistance = 0;
        RenderSettings.fogEndDistance = 1000;
        // Input returns to the Player map, which state 4 left on UI.
        _pi.SwitchCurrentActionMap("Player");
        _camera_map.enabled = false;
        _camera_side.enabled = true;
        _camera_bike.enabled = false;
        _obj_tatsumaki_futa.SetActive(true);
    }

    //注文を受ける
    public void _accept_order()
    {        
		_as.Stop();
        // State -1 blanks the fps text and runs none of the state branches.
        _state = -1;
        _pause = 0;
    }

    //BGM ショップ音
    public void _music_shop()
    {
		// A pending fade-out is cancelled and full volume restored, so an earlier fade cannot stop
		// the shop music or leave it quiet.
		_time_music_fadeout = 0;
		_as.volume = _music_volume_max;
        _as.clip = _bgm_shop;
        _as.Play();
    }

    //BGM 接客
    public void _music_wind1()
    {
        // The volume is left as it is, so a running fade still applies to this track.
        _as.clip = _bgm_wind1;
        _as.Play();
    }

    //BGM 運転ランダム
    public void _music_drive()
    {
		_as.time = 0;

		// Priority order: a stage code other than 0 or 100 comes first, then _time_table 0 gives
		// the morning track, then sunny weather alternates two tracks, and every other case plays
		// _bgm_drive2.
		if (_t_drive > 0 && _t_drive != 100) _as.clip = _bgm_t_drive;
		else if (_time_table == 0) _as.clip = _bgm_morning;
		else if (_order_weather == 1)
        {
			// For example, the first sunny drive plays _bgm_drive1 and sets the flag, and the next
			// one plays _bgm_drive3 and clears it.
			if(_random_bgm == 0)
            {
				_as.clip = _bgm_drive1;
				_random_bgm = 1;
			}
			else
            {
				_as.clip = _bgm_drive3;
				_random_bgm = 0;
			}
		}
		else _as.clip = _bgm_drive2;
		_as.Play();
    }

    //BGM 陰鬱なBGM
    public void _music_pizza()
    {
        _as.clip = _bgm_pizza;
        _as.Play();
    }

	public void _music_marco()
    {
		_as.clip = _bgm_marco;
		_as.Play();
	}

    //BGM オープニング
    public void _music_opening()
    {
        _as.clip = _bgm_opening;
        _as.Play();
    }

    //BGM 結果
    public void _music_kekka()
    {
		// Week 4 gets the second result track, and every other week gets the first.
		if (_week == 4) _as.clip = _bgm_kekka2;
		else _as.clip = _bgm_kekka;
        _as.Play();
    }

    //SE 号泣
    public void _music_cry()
    {
        _as.clip = _se_cry;
        _as.Play();
    }

	//BGM ヘリコプター
	public void _music_helicopter()
    {
		_as.clip = _bgm_helicopter;
		// Starts silent and lets Update raise it over 100 frames.
		_as.volume = 0;
		_time_music_fadein = 100;
		_as.Play();
	}

	//BGM 環境音
	public void _music_kankyo()
	{
		_as.clip = _bgm_kankyo;
		_as.volume = 0;
		_time_music_fadein = 100;
		_as.Play();
	}

	//BGM 停止
	public void _music_stop()
    {
        _as.Stop();
    }

	//BGM フェードアウト
	public void _music_fadeout()
    {
		// Only arms the counter. Update lowers the volume and then stops the clip, and _music_shop
		// cancels it.
		_time_music_fadeout = 100;
	}

	//BGM フェードイン
	public void _music_fadein()
	{
		// The volume is not zeroed first, so a track already at full level drops to 1% on the next
		// frame and then climbs back.
		_time_music_fadein = 100;
	}

	//BGM ポーズ
	public void _music_pause()
	{
		// Pause and UnPause keep the playback position, unlike _music_stop.
		_as.Pause();
	}

	//BGM ポーズ解除
	public void _music_unpause()
	{
		_as.UnPause();
	}

	public void _new_day()
	{
		// The day rolls over after 5. For example, week 1 day 5 becomes week 2 day 1.
		_day++;
		if(_day >= 6)
        {
			_day = 1;
			_week++;
		}

		if(_day == 1)
		{
			// Random.Range with integers excludes the maximum, so the roll is 1 to 6. It picks the
			// table band here, and _set_order then advances it by one.
			_sentakushi = UnityEngine.Random.Range(1, 7);

            _star_day1 = 0;
            _star_day2 = 0;
            _star_day3 = 0;
            _star_day4 = 0;
            _star_day5 = 0;

			// Three bands of rolls (1 to 2, 3 to 4, 5 to 6) times four weeks, in each of the two
			// _clear modes. Weeks outside 1 to 4 leave the money and the _lisa values unchanged.
			if (_clear == 0) //クリア後以外
			{
				if(_sentakushi <= 2)
				{
					if (_week == 1)
					{
						_money = 0;
						//1:住宅街 0 2,学校 0 3外国人街 7 4大学 0 5空港 8
						_star_day1_lisa = 0;
						_star_day2_lisa = 0;
						_star_day3_lisa = 7;
						_star_day4_lisa = 0;
						_star_day5_lisa = 8;
					}
					if (_week == 2)
					{
						_money = 300;
						//2列車区 5 3オフィス街 10 4川 0 5運動場 8 6ビジネスホテル 8
						_star_day1_lisa = 0;
						_star_day2_lisa = 5;
						_star_day3_lisa = 10;
						_star_day4_lisa = 0;
						_star_day5_lisa = 8;
					}
					if (_week == 3)
					{
						_money = 600;
						//1:住宅街 5 2:列車区 7 3:オフィス街 0 4:川 12 5:運動場 9
						_star_day1_lisa = 5;
						_star_day2_lisa = 7;
						_star_day3_lisa = 0;
						_star_day4_lisa = 12;
						_star_day5_lisa = 9;
					}
					if (_week == 4)
					{
						_money = 1000;
						//1学校 9 7ホテル 4 3外国人街 4 大学 6　空港 14
						_star_day1_lisa = 9;
						_star_day2_lisa = 4;
						_star_day3_lisa = 4;
						_star_day4_lisa = 6;
						_star_day5_lisa = 14;
					}
				}
				else if (_sentakushi <= 4)
				{
					if(_week == 1)
					{
						_money = 0;
						//1:住宅街 0 2,学校 0 3外国人街 6 4大学 0 5空港 10
						_star_day1_lisa = 0;
						_star_day2_lisa = 0;
						_star_day3_lisa = 6;
						_star_day4_lisa = 0;
						_star_day5_lisa = 10;
					}
					if(_week == 2)
					{
						_money = 300;
						_star_day1_lisa = 0;
						_star_day2_lisa = 4;
						_star_day3_lisa = 10;
						_star_day4_lisa = 0;
						_star_day5_lisa = 10;
					}
					if(_week == 3)
					{
						_money = 600;
						//1:住宅街 8 2:列車区 6 3:オフィス街 0 4:川 10 5:運動場 10
						_star_day1_lisa = 8;
						_star_day2_lisa = 6;
						_star_day3_lisa = 0;
						_star_day4_lisa = 10;
						_star_day5_lisa = 10;
					}
					if(_week == 4)
					{
						_money = 1000;
						_star_day1_lisa = 5;
						_star_day2_lisa = 6;
						_star_day3_lisa = 7;
						_star_day4_lisa = 4;
						_star_day5_lisa = 16;
					}
				}
				else
				{
					if(_week == 1)
					{
						_money = 0;
						//1:住宅街 0 2:学校 0 3外国人街 10 4大学 0 5空港 8
						_star_day1_lisa = 0;
						_star_day2_lisa = 0;
						_star_day3_lisa = 10;
						_star_day4_lisa = 0;
						_star_day5_lisa = 8;
					}
					if (_week == 2)
					{
						_money = 300;
						_star_day1_lisa = 0;
						_star_day2_lisa = 10;
						_star_day3_lisa = 10;
						_star_day4_lisa = 0;
						_star_day5_lisa = 8;
					}
					if (_week == 3)
					{
						_money = 600;
						//1:住宅街 3 2:列車区 10 3:オフィス街 0 4:川 10 5:運動場 12
						_star_day1_lisa = 3;
						_star_day2_lisa = 10;
						_star_day3_lisa = 0;
						_star_day4_lisa = 10;
						_star_day5_lisa = 12;
					}
					if (_week == 4)
					{
						_money = 1000;
						_star_day1_lisa = 7;
						_star_day2_lisa = 6;
						_star_day3_lisa = 8;
						_star_day4_lisa = 6;
						_star_day5_lisa = 12;
					}
				}
			}
			else //クリア後
			{
				if (_sentakushi <= 2)
				{
					if (_week == 1)
					{
						_money = 0;
						_star_day1_lisa = 0;
						_star_day2_lisa = 0;
						_star_day3_lisa = 18;
						_star_day4_lisa = 0;
						_star_day5_lisa = 18;
					}
					if (_week == 2)
					{
						_money = 300;
						_star_day1_lisa = 0;
						_star_day2_lisa = 12;
						_star_day3_lisa = 12;
						_star_day4_lisa = 0;
						_star_day5_lisa = 16;
					}
					if (_week == 3)
					{
						_money = 600;
						_star_day1_lisa = 10;
						_star_day2_lisa = 10;
						_star_day3_lisa = 0;
						_star_day4_lisa = 10;
						_star_day5_lisa = 12;
					}
					if (_week == 4)
					{
						_money = 1000;
						_star_day1_lisa = 10;
						_star_day2_lisa = 7;
						_star_day3_lisa = 10;
						_star_day4_lisa = 7;
						_star_day5_lisa = 10;
					}
				}
				else if (_sentakushi <= 4)
				{
					if (_week == 1)
					{
						_money = 0;
						_star_day1_lisa = 0;
						_star_day2_lisa = 0;
						_star_day3_lisa = 17;
						_star_day4_lisa = 0;
						_star_day5_lisa = 20;
					}
					if (_week == 2)
					{
						_money = 300;
						_star_day1_lisa = 0;
						_star_day2_lisa = 14;
						_star_day3_lisa = 14;
						_star_day4_lisa = 0;
						_star_day5_lisa = 13;
					}
					if (_week == 3)
					{
						_money = 600;
						_star_day1_lisa = 10;
						_star_day2_lisa = 10;
						_star_day3_lisa = 0;
						_star_day4_lisa = 10;
						_star_day5_lisa = 13;
					}
					if (_week == 4)
					{
						_money = 1000;
						_star_day1_lisa = 10;
						_star_day2_lisa = 10;
						_star_day3_lisa = 7;
						_star_day4_lisa = 8;
						_star_day5_lisa = 10;
					}
				}
				else
				{
					if (_week == 1)
					{
						_money = 0;
						_star_day1_lisa = 0;
						_star_day2_lisa = 0;
						_star_day3_lisa = 18;
						_star_day4_lisa = 0;
						_star_day5_lisa = 20;
					}
					if (_week == 2)
					{
						_money = 300;
						_star_day1_lisa = 0;
						_star_day2_lisa = 10;
						_star_day3_lisa = 12;
						_star_day4_lisa = 0;
						_star_day5_lisa = 20;
					}
					if (_week == 3)
					{
						_money = 600;
						_star_day1_lisa = 10;
						_star_day2_lisa = 10;
						_star_day3_lisa = 0;
						_star_day4_lisa = 10;
						_star_day5_lisa = 15;
					}
					if (_week == 4)
					{
						_money = 1000;
						_star_day1_lisa = 7;
						_star_day2_lisa = 5;
						_star_day3_lisa = 10;
						_star_day4_lisa = 5;
						_star_day5_lisa = 20;
					}
				}
			}
		}

		// Only days 1 to 5 move _tr_tatsumaki, and any other day leaves it where it was.
		if (_day == 1) _tr_tatsumaki.localPosition = _pos_tatsumaki1;
		if (_day == 2) _tr_tatsumaki.localPosition = _pos_tatsumaki2;
		if (_day == 3) _tr_tatsumaki.localPosition = _pos_tatsumaki3;
		if (_day == 4) _tr_tatsumaki.localPosition = _pos_tatsumaki4;
		if (_day == 5) _tr_tatsumaki.localPosition = _pos_tatsumaki5;


		// Must run after the day-1 roll, because _set_order increments _sentakushi. A roll of 6
		// wraps to 1.
		_set_order();
		// Setting -1 keeps _music_drive off the morning track until other code sets _time_table to
		// 0.
		_time_table = -1;

		_bought_foodshop1 = 0;
		_bought_foodshop2 = 0;
		_bought_foodshop3 = 0;
		
		// Everything, including the new day, tables and set ids, is written at the end, so a
		// restart resumes at this day.
		_save();
    }

    /// <summary>
    /// Each call advances the cycle, so the ids change even if _new_day is not involved.
    /// </summary>
    public void _set_order()
    {
		// This wraps from 6 to 1. A counter of 0 after a restart becomes 1 here.
		_sentakushi++;
		if(_sentakushi >= 7)
        {
			_sentakushi = 1;
		}

        //１週間 帰宅完了後にここを通る
        if (_week == 1)
        {
            //月、火
            if (_sentakushi == 1)
            {
				// Each week maps s to its block base plus 3s-2, 3s-1 and 3s. For example, week 3
				// with s at 4 gives 210, 211 and 212. Weeks outside 1 to 4 keep the previous ids.
				_sentakushi1 = 1;
				_sentakushi2 = 2;
				_sentakushi3 = 3;
			}
			//水、木
			if (_sentakushi == 2)
            {
				_sentakushi1 = 4;
				_sentakushi2 = 5;
				_sentakushi3 = 6;
			}
			//金
			if (_sentakushi == 3)
            {
				_sentakushi1 = 7;
				_sentakushi2 = 8;
				_sentakushi3 = 9;
			}
			//土、日
			if (_sentakushi == 4)
            {
				_sentakushi1 = 10;
				_sentakushi2 = 11;
				_sentakushi3 = 12;
			}

			//一日目限定
			if (_sentakushi == 5)
			{
				_sentakushi1 = 13;
				_sentakushi2 = 14;
				_sentakushi3 = 15;
			}
			if (_sentakushi >= 6)
			{
				_sentakushi1 = 16;
				_sentakushi2 = 17;
				_sentakushi3 = 18;
			}
		}

		//２週目 帰宅完了後にここを通る
		if (_week == 2)
		{
			//月、火
			if (_sentakushi == 1)
			{
				_sentakushi1 = 101;
				_sentakushi2 = 102;
				_sentakushi3 = 103;
			}
			//水、木
			if (_sentakushi == 2)
			{
				_sentakushi1 = 104;
				_sentakushi2 = 105;
				_sentakushi3 = 106;
			}
			//金
			if (_sentakushi == 3)
			{
				_sentakushi1 = 107;
				_sentakushi2 = 108;
				_sentakushi3 = 109;
			}
			//土、日
			if (_sentakushi == 4)
			{
				_sentakushi1 = 110;
				_sentakushi2 = 111;
				_sentakushi3 = 112;
			}

			//一日目限定
			if (_sentakushi == 5)
			{
				_sentakushi1 = 113;
				_sentakushi2 = 114;
				_sentakushi3 = 115;
			}
			if (_sentakushi >= 6)
			{
				_sentakushi1 = 116;
				_sentakushi2 = 117;
				_sentakushi3 = 118;
			}
		}

		//３週目 帰宅完了後にここを通る
		if (_week == 3)
		{
			//月、火
			if (_sentakushi == 1)
			{
				_sentakushi1 = 201;
				_sentakushi2 = 202;
				_sentakushi3 = 203;
			}
			//水、木
			if (_sentakushi == 2)
			{
				_sentakushi1 = 204;
				_sentakushi2 = 205;
				_sentakushi3 = 206;
			}
			//金
			if (_sentakushi == 3)
			{
				_sentakushi1 = 207;
				_sentakushi2 = 208;
				_sentakushi3 = 209;
			}
			//土、日
			if (_sentakushi == 4)
			{
				_sentakushi1 = 210;
				_sentakushi2 = 211;
				_sentakushi3 = 212;
			}

			//一日目限定
			if (_sentakushi == 5)
			{
				_sentakushi1 = 213;
				_sentakushi2 = 214;
				_sentakushi3 = 215;
			}
			if (_sentakushi >= 6)
			{
				_sentakushi1 = 216;
				_sentakushi2 = 217;
				_sentakushi3 = 218;
			}
		}

        //4週目 帰宅完了後にここを通る
        if (_week == 4)
		{
			//月、火
			if (_sentakushi == 1)
			{
				_sentakushi1 = 301;
				_sentakushi2 = 302;
				_sentakushi3 = 303;
			}
			//水、木
			if (_sentakushi == 2)
			{
				_sentakushi1 = 304;
				_sentakushi2 = 305;
				_sentakushi3 = 306;
			}
			//金
			if (_sentakushi == 3)
			{
				_sentakushi1 = 307;
				_sentakushi2 = 308;
				_sentakushi3 = 309;
			}
			//土、日
			if (_sentakushi == 4)
			{
				_sentakushi1 = 310;
				_sentakushi2 = 311;
				_sentakushi3 = 312;
			}

			//一日目限定
			if (_sentakushi == 5)
			{
				_sentakushi1 = 313;
				_sentakushi2 = 314;
				_sentakushi3 = 315;
			}
			if (_sentakushi >= 6)
			{
				_sentakushi1 = 316;
				_sentakushi2 = 317;
				_sentakushi3 = 318;
			}
		}

		if (_week == 1)
		{
			if (_day == 1)
			{
				// On week 1 day 1 with progress below 8, the block result is replaced by fixed ids
				// 4, 1 and 3. A counter of 6 is moved to 1 without recomputing the ids.
				if (_t_shinkou < 8)
				{
					_sentakushi1 = 4; //猫食い
					_sentakushi2 = 1; //ヤギ乗り
					_sentakushi3 = 3; //森の動物パーティ

					//初日以外のセットが選ばれている時はjクラウトとハムに強制変更
					if(_sentakushi == 6) _sentakushi = 1;
				}
			}
		}
	}

	//名前入力部分
	public void _input_name()
	{
		// Copies the field text as is, with no trimming or length check, and does not save it.
		_name_player = _inputfield.text;
	}

	// ロード
	private void _load()
	{
		//音量
		_master_volume = ES3.Load<float>("_master_volume", 0.5f);
		// ES3.Load returns the given default when a key is absent, so a fresh install gets these
		// defaults, including week 0 and day 5 for the first _new_day.
		_music_volume_max = ES3.Load<float>("_music_volume_max", 0.5f);

		//言語
		_gengo = ES3.Load<string>("_gengo", "en");

		//画面
		_resolution = ES3.Load<int>("_resolution", 1920);
		_fullscreen = ES3.Load<bool>("_fullscreen", true);

		//難易度
		_nannido = ES3.Load<int>("_nannido", 2);

		_shindou = ES3.Load<bool>("_shindou", true);

		// The keys match the field names and the keys in _save, so a new persisted field needs
		// matching lines in both methods.
		_t_shinkou = ES3.Load<int>("_t_shinkou", 0);
		_t_foodshop = ES3.Load<int>("_t_foodshop", 0);
		_name_player = ES3.Load<string>("_name_player", "R");
		_money = ES3.Load<int>("_money", 0);
		_time_table = ES3.Load<int>("_time_table", -1);
		_star_day1 = ES3.Load<int>("_star_day1", 0);
		_star_day2 = ES3.Load<int>("_star_day2", 0);
		_star_day3 = ES3.Load<int>("_star_day3", 0);
		_star_day4 = ES3.Load<int>("_star_day4", 0);
		_star_day5 = ES3.Load<int>("_star_day5", 0);
		_star_day1_lisa = ES3.Load<int>("_star_day1_lisa", 0);
		_star_day2_lisa = ES3.Load<int>("_star_day2_lisa", 0);
		_star_day3_lisa = ES3.Load<int>("_star_day3_lisa", 0);
		_star_day4_lisa = ES3.Load<int>("_star_day4_lisa", 0);
		_star_day5_lisa = ES3.Load<int>("_star_day5_lisa", 0);
		_week = ES3.Load<int>("_week", 0);
		_day = ES3.Load<int>("_day", 5);
		_sentakushi1 = ES3.Load<int>("_sentakushi1", 1);
		_sentakushi2 = ES3.Load<int>("_sentakushi2", 2);
		_sentakushi3 = ES3.Load<int>("_sentakushi3", 3);

		_mochimono_cheese1 = ES3.Load<int>("_mochimono_cheese1", 0);
		_mochimono_cheese2 = ES3.Load<int>("_mochimono_cheese2", 0);
		_mochimono_cheese3 = ES3.Load<int>("_mochimono_cheese3", 0);
		_mochimono_cheese4 = ES3.Load<int>("_mochimono_cheese4", 0);
		_mochimono_cheese5 = ES3.Load<int>("_mochimono_cheese5", 0);
		_mochimono_meat1 = ES3.Load<int>("_mochimono_meat1", 0);
		_mochimono_meat2 = ES3.Load<int>("_mochimono_meat2", 0);
		_mochimono_meat3 = ES3.Load<int>("_mochimono_meat3", 0);
		_mochimono_meat4 = ES3.Load<int>("_mochimono_meat4", 0);
		_mochimono_meat5 = ES3.Load<int>("_mochimono_meat5", 0);
		_mochimono_meat6 = ES3.Load<int>("_mochimono_meat6", 0);
		_mochimono_seafood1 = ES3.Load<int>("_mochimono_seafood1", 0);
		_mochimono_seafood2 = ES3.Load<int>("_mochimono_seafood2", 0);
		_mochimono_seafood3 = ES3.Load<int>("_mochimono_seafood3", 0);
		_mochimono_seafood4 = ES3.Load<int>("_mochimono_seafood4", 0);
		_mochimono_vegetable1 = ES3.Load<int>("_mochimono_vegetable1", 0);
		_mochimono_vegetable2 = ES3.Load<int>("_mochimono_vegetable2", 0);
		_mochimono_vegetable3 = ES3.Load<int>("_mochimono_vegetable3", 0);
		_mochimono_vegetable4 = ES3.Load<int>("_mochimono_vegetable4", 0);
		_mochimono_vegetable5 = ES3.Load<int>("_mochimono_vegetable5", 0);
		_mochimono_vegetable6 = ES3.Load<int>("_mochimono_vegetable6", 0);
		_mochimono_vegetable7 = ES3.Load<int>("_mochimono_vegetable7", 0);
		_mochimono_vegetable8 = ES3.Load<int>("_mochimono_vegetable8", 0);

		_bought_foodshop1 = ES3.Load<int>("_bought_foodshop1", 0);
		_bought_foodshop2 = ES3.Load<int>("_bought_foodshop2", 0);
		_bought_foodshop3 = ES3.Load<int>("_bought_foodshop3", 0);

		_talk_foodshop1 = ES3.Load<int>("_talk_foodshop1", 0);
		_talk_foodshop2 = ES3.Load<int>("_talk_foodshop2", 0);
		_talk_foodshop3 = ES3.Load<int>("_talk_foodshop3", 0);
		_talk_foodshop4 = ES3.Load<int>("_talk_foodshop4", 0);
		_talk_foodshop5 = ES3.Load<int>("_talk_foodshop5", 0);
		_talk_foodshop6 = ES3.Load<int>("_talk_foodshop6", 0);
		_talk_foodshop7 = ES3.Load<int>("_talk_foodshop7", 0);
		_talk_foodshop8 = ES3.Load<int>("_talk_foodshop8", 0);

		_mariage1_unlock = ES3.Load<int>("_mariage1_unlock", 0);
		_mariage2_unlock = ES3.Load<int>("_mariage2_unlock", 0);
		_mariage3_unlock = ES3.Load<int>("_mariage3_unlock", 0);
		_mariage4_unlock = ES3.Load<int>("_mariage4_unlock", 0);
		_mariage5_unlock = ES3.Load<int>("_mariage5_unlock", 0);

		_pineapple_shinja2 = ES3.Load<int>("_pineapple_shinja2", 0);
		_pineapple_shinja6 = ES3.Load<int>("_pineapple_shinja6", 0);
		_pineapple_shinja7 = ES3.Load<int>("_pineapple_shinja7", 0);
		_pineapple_shinja9 = ES3.Load<int>("_pineapple_shinja9", 0);

		_clear = ES3.Load<int>("_clear", 0);

		_hojo_int1 = ES3.Load<int>("_hojo_int1", 0);
		_hojo_int2 = ES3.Load<int>("_hojo_int2", 0);
		_hojo_int3 = ES3.Load<int>("_hojo_int3", 0);
		_hojo_float1 = ES3.Load<float>("_hojo_float1", 0f);
		_hojo_float2 = ES3.Load<float>("_hojo_float2", 0f);
		_hojo_float3 = ES3.Load<float>("_hojo_float3", 0f);

		//バージョンアップしたとき
		if (_resolution == 0)
		{
			// A stored width of 0 becomes 1920 and is saved at once. That save writes every field
			// with its freshly loaded value.
			_resolution = 1920;
			_save();
		}
		if (_gengo == "")
		{
			_gengo = "en";
			_save();
		}
	}

	// セーブ
	public void _save()
	{
		//音量
		ES3.Save("_master_volume", _master_volume);
		// Writes every persisted field under its own name as the key. _sentakushi and
		// _order_weather are not among them, and both start fresh each session.
		ES3.Save("_music_volume_max", _music_volume_max);

		//言語
		ES3.Save("_gengo", _gengo);

		//画面
		ES3.Save("_resolution", _resolution);
		ES3.Save("_fullscreen", _fullscreen);

		//難易度
		ES3.Save("_nannido", _nannido);

		// SAVE
		ES3.Save("_shindou", _shindou);

		ES3.Save("_t_shinkou", _t_shinkou);
		ES3.Save("_t_foodshop", _t_foodshop);
		ES3.Save("_name_player", _name_player);
		ES3.Save("_money", _money);
		ES3.Save("_star_day1", _star_day1);
		ES3.Save("_star_day2", _star_day2);
		ES3.Save("_star_day3", _star_day3);
		ES3.Save("_star_day4", _star_day4);
		ES3.Save("_star_day5", _star_day5);
		ES3.Save("_star_day1_lisa", _star_day1_lisa);
		ES3.Save("_star_day2_lisa", _star_day2_lisa);
		ES3.Save("_star_day3_lisa", _star_day3_lisa);
		ES3.Save("_star_day4_lisa", _star_day4_lisa);
		ES3.Save("_star_day5_lisa", _star_day5_lisa);
		ES3.Save("_week", _week);
		ES3.Save("_day", _day);
		ES3.Save("_time_table", _time_table);
		ES3.Save("_sentakushi1", _sentakushi1);
		ES3.Save("_sentakushi2", _sentakushi2);
		ES3.Save("_sentakushi3", _sentakushi3);

		ES3.Save("_mochimono_cheese1", _mochimono_cheese1);
		ES3.Save("_mochimono_cheese2", _mochimono_cheese2);
		ES3.Save("_mochimono_cheese3", _mochimono_cheese3);
		ES3.Save("_mochimono_cheese4", _mochimono_cheese4);
		ES3.Save("_mochimono_cheese5", _mochimono_cheese5);
		ES3.Save("_mochimono_meat1", _mochimono_meat1);
		ES3.Save("_mochimono_meat2", _mochimono_meat2);
		ES3.Save("_mochimono_meat3", _mochimono_meat3);
		ES3.Save("_mochimono_meat4", _mochimono_meat4);
		ES3.Save("_mochimono_meat5", _mochimono_meat5);
		ES3.Save("_mochimono_meat6", _mochimono_meat6);
		ES3.Save("_mochimono_seafood1", _mochimono_seafood1);
		ES3.Save("_mochimono_seafood2", _mochimono_seafood2);
		ES3.Save("_mochimono_seafood3", _mochimono_seafood3);
		ES3.Save("_mochimono_seafood4", _mochimono_seafood4);
		ES3.Save("_mochimono_vegetable1", _mochimono_vegetable1);
		ES3.Save("_mochimono_vegetable2", _mochimono_vegetable2);
		ES3.Save("_mochimono_vegetable3", _mochimono_vegetable3);
		ES3.Save("_mochimono_vegetable4", _mochimono_vegetable4);
		ES3.Save("_mochimono_vegetable5", _mochimono_vegetable5);
		ES3.Save("_mochimono_vegetable6", _mochimono_vegetable6);
		ES3.Save("_mochimono_vegetable7", _mochimono_vegetable7);
		ES3.Save("_mochimono_vegetable8", _mochimono_vegetable8);

		ES3.Save("_bought_foodshop1", _bought_foodshop1);
		ES3.Save("_bought_foodshop2", _bought_foodshop2);
		ES3.Save("_bought_foodshop3", _bought_foodshop3);

		ES3.Save("_talk_foodshop1", _talk_foodshop1);
		ES3.Save("_talk_foodshop2", _talk_foodshop2);
		ES3.Save("_talk_foodshop3", _talk_foodshop3);
		ES3.Save("_talk_foodshop4", _talk_foodshop4);
		ES3.Save("_talk_foodshop5", _talk_foodshop5);
		ES3.Save("_talk_foodshop6", _talk_foodshop6);
		ES3.Save("_talk_foodshop7", _talk_foodshop7);
		ES3.Save("_talk_foodshop8", _talk_foodshop8);

		ES3.Save("_mariage1_unlock", _mariage1_unlock);
		ES3.Save("_mariage2_unlock", _mariage2_unlock);
		ES3.Save("_mariage3_unlock", _mariage3_unlock);
		ES3.Save("_mariage4_unlock", _mariage4_unlock);
		ES3.Save("_mariage5_unlock", _mariage5_unlock);

		ES3.Save("_pineapple_shinja2", _pineapple_shinja2);
		ES3.Save("_pineapple_shinja6", _pineapple_shinja6);
		ES3.Save("_pineapple_shinja7", _pineapple_shinja7);
		ES3.Save("_pineapple_shinja9", _pineapple_shinja9);

		ES3.Save("_clear", _clear);

		ES3.Save("_hojo_int1", _hojo_int1);
		ES3.Save("_hojo_int2", _hojo_int2);
		ES3.Save("_hojo_int3", _hojo_int3);
		ES3.Save("_hojo_float1", _hojo_float1);
		ES3.Save("_hojo_float2", _hojo_float2);
		ES3.Save("_hojo_float3", _hojo_float3);
	}

	//音量を初期化
	public void _set_volume()
    {
		// AudioListener.volume scales all output, while _as.volume carries the music level that
		// the fades modify.
		AudioListener.volume = _master_volume;
		_as.volume = _music_volume_max;
    }

    //画面の初期化
    public void _set_screen()
    {
		// Each accepted width maps to its 16:9 height. For example, 2560 gives 2560 by 1440 in the
		// stored fullscreen mode.
		if(_resolution == 1280) Screen.SetResolution(1280, 720, _fullscreen);
		if (_resolution == 1920) Screen.SetResolution(1920, 1080, _fullscreen);
		if (_resolution == 2560) Screen.SetResolution(2560, 1440, _fullscreen);
		if (_resolution == 3200) Screen.SetResolution(3200, 1800, _fullscreen);
		if (_resolution == 3840) Screen.SetResolution(3840, 2160, _fullscreen);
	}

	//FPS計算
	private void _fps_keisan()
    {
		// Uses the scaled frame time. At a steady 60 fps, 1 divided by about 0.0167 gives about
		// 60.
		_fps = (1 / Time.deltaTime);

		// Shifts the samples down one slot, so the value from nine frames ago drops out.
		_fps9 = _fps8;
		_fps8 = _fps7;
		_fps7 = _fps6;
		_fps6 = _fps5;
		_fps5 = _fps4;
		_fps4 = _fps3;
		_fps3 = _fps2;
		_fps2 = _fps1;
		_fps1 = _fps;

		// For example, the first sample of 60 with eight seeds of 100 gives 860 / 9, or about
		// 95.6. The seeds wash out after nine frames.
		_fps = (((_fps1 + _fps2 + _fps3 + _fps4 + _fps5 + _fps6 + _fps7 + _fps8 + _fps9)) / 9);
		// Rounds up, so an average of 59.2 is shown as 60.
		_fps = Mathf.Ceil(_fps);

		// The text changes only on every ninth sample, which is about 6.7 times a second at 60
		// fps, so the number stays readable.
		_fps_count ++;
		if(_fps_count >= 9)
        {
			_text_fps.text = "FPS " + _fps;
			_fps_count = 0;
		}
	}
}
