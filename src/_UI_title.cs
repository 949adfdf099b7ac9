/*
 * Drives the title screen from the submit and cancel actions on _master_script. Each press becomes
 * one call to _action or _cancel, which choose what to do first from modal state flags and then
 * from the current _sousa value. Opening a panel hides _obj_menu_title and closing it shows the
 * menu again. Every confirmed start, whether direct or after the _nannido and skip-tutorial menus,
 * ends in _start, which stops the music and hands off to _black_script by setting its _state to
 * -2. _master_script._save runs when options close and before a first-run start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using UnityEngine.InputSystem;

using TMPro;

public class _UI_title : MonoBehaviour
{

	public _master_title _master_script;
	public _black_title _black_script;
	public _option_title _option_script;

	public PlayerInput _pi;

	/// <summary>
	/// Each _pressed_ field works as an edge detector: 0 is released, 1 is pressed this frame, and
	/// 2 is pressed and already handled.
	/// </summary>
	int _pressed_submit;
	int _pressed_cancel;
	int _pressed_pause;
	int _pressed_pauseUI;
	/// <summary>
	/// _action compares this against fixed codes (17–20, 26, 27, 29–32, 50–52). _start and
	/// _open_karaoke reset it to 0, so no later branch in the same _action call matches.
	/// </summary>
	public int _sousa; // ボタン操作の状態

	int _state_karaoke;
	public int _state_press_start; // press start 判定
	int _state_keikoku_delete;
	int _state_syokai_kakunin; // 難易度決定 判定

	public GameObject _obj_press_start;
	public GameObject _obj_menu_title;
	public GameObject _obj_logo;
	public GameObject _obj_karaoke;
	public GameObject _obj_option;
	public GameObject _obj_credit;
	public GameObject _obj_keikoku_delete;
	public GameObject _obj_menu_nannido;
	public GameObject _obj_menu_skip_tutorial;

	public AudioSource _as;

	public AudioClip _se_fukashi_dai;
	public AudioClip _se_confirm;
	public AudioClip _se_ng;
	public AudioClip _se_fukki;

	public InputAction _input_camera;

	public TextMeshProUGUI _text_day;




	private void Start()
	{
		// press start は 決定ボタン押せる
		_state_press_start = 1;

		// Looked up by name once. _decide_nannido polls it to see whether the camera action is
		// held at the moment a _nannido choice is confirmed.
		_input_camera = _pi.actions["Camera"];

	}

	private void Update()
	{

		//======================================================================
		//ボタン処理
		//======================================================================

		if(_pressed_submit == 0)
		{
			if(_master_script._input_submit.IsPressed() == true)
			{
				_pressed_submit = 1;
			}
		}

		// This runs in the same frame after the press check, so a new press stays at 1 here. Any
		// nonzero value, including 2, drops back to 0 once the action is released, which re-arms
		// the next press.
		if(_pressed_submit != 0)
		{
			if(_master_script._input_submit.IsPressed() == false)
			{
				_pressed_submit = 0;
			}
		}

		if(_pressed_cancel == 0)
		{
			if(_master_script._input_cancel.IsPressed() == true)
			{
				_pressed_cancel = 1;
			}
		}

		if(_pressed_cancel != 0)
		{
			if(_master_script._input_cancel.IsPressed() == false)
			{
				_pressed_cancel = 0;
			}
		}

		if(_pressed_pause == 0)
		{
			if(_master_script._input_pause.IsPressed() == true)
			{
				_pressed_pause = 1;
			}
		}
		
		if(_pressed_pause != 0)
		{
			if(_master_script._input_pause.IsPressed() == false)
			{
				_pressed_pause = 0;
			}
		}

		if(_pressed_pauseUI == 0)
		{
			if(_master_script._input_pauseUI.IsPressed() == true)
			{
				_pressed_pauseUI = 1;
			}
		}

		if(_pressed_pauseUI != 0)
		{
			if(_master_script._input_pauseUI.IsPressed() == false)
			{
				_pressed_pauseUI = 0;
			}
		}



		//======================================================================
		//UIボタン処理
		//======================================================================
		// 決定ボタンの処理
		if(_pressed_submit == 1)
		{
			// Setting 2 before dispatching means holding submit calls _action only once. It fires
			// again only after a release returns the flag to 0.
			_pressed_submit = 2;
		
			// UIボタン処理
			_action();

		}

		// キャンセルボタンの処理
		if(_pressed_cancel == 1)
		{
			_pressed_cancel = 2;
		
			// UIボタン処理
			_cancel();

		}



		//======================================================================
		// day更新
		//======================================================================

		if(_master_script._t_shinkou != 0)
		{
			// Written only while empty and only once _t_shinkou is nonzero, e.g. week 2 day 3
			// gives "Week2 Day3". Later changes to _week or _day are not shown.
			if(_text_day.text == "")
			{
				_text_day.text = "Week" + _master_script._week.ToString() + " Day" + _master_script._day.ToString();
			}
		}

	}

	/// <summary>
	/// Checks run in priority order. The delete warning, karaoke and press-start states each return
	/// early, so _sousa is ignored while any of them is active. The _sousa branches after that are
	/// separate ifs, not else-if.
	/// </summary>
	public void _action() // 決定ボタン
	{

		// 警告画面
		if(_state_keikoku_delete == 1)
		{
			_state_keikoku_delete = 0;
			_obj_keikoku_delete.SetActive(false);
			_close_option();
			// _close_option has already shown the menu and saved by the time _delete_data runs.
			_master_script._delete_data();
			_as.PlayOneShot(_se_confirm);
			return;
		}

		// カラオケ中
		if(_state_karaoke == 1)
		{
			_close_karaoke();
			_as.PlayOneShot(_se_confirm);
			return;
		}

		// 始めるボタン
		if(_state_press_start == 1)
		{
			// Set to 1 in Start, so the first submit after loading only swaps the prompt for the
			// title menu.
			_state_press_start = 0;
			_obj_press_start.SetActive(false);
			_obj_menu_title.SetActive(true);
			_as.PlayOneShot(_se_confirm);
			return;
		}

		// 開始ボタン
		if(_sousa == 17)
		{
			// 初回スタート時は 難易度決定しに行く
			if(_master_script._t_shinkou == 0)
			{
				// A _t_shinkou of 0 routes through the _nannido menu and sets
				// _state_syokai_kakunin, so cancel can return to the title menu. Any other value
				// starts at once.
				_open_nannido();
				_as.PlayOneShot(_se_fukki);
				_state_syokai_kakunin = 1;
			}
			else
			{
				_start();
				_as.PlayOneShot(_se_fukashi_dai);
			}
		}

		// カラオケボタン
		if(_sousa == 18)
		{
			_open_karaoke();
			_as.PlayOneShot(_se_confirm);
		}

		// 設定ボタン
		if(_sousa == 19)
		{
			_open_option();
			_as.PlayOneShot(_se_confirm);
		}

		// もどる
		if(_sousa == 20)
		{
			_close_option();
			_as.PlayOneShot(_se_confirm);
		}

		// 設定 - ほぞん
		if(_sousa == 26)
		{
			_apply_screen();
			_as.PlayOneShot(_se_confirm);
		}

		// 設定 - ゲーム消去
		if(_sousa == 27)
		{
			_keikoku_delete();
			_as.PlayOneShot(_se_confirm);
		}

		// 初回スタート難易度ボタン - 中 29 or 上 30
		if(_sousa == 29 || _sousa == 30)
		{
			_decide_nannido();
			_as.PlayOneShot(_se_confirm);
		}

		// スキップボタン - する 31 or しない 32
		if(_sousa == 31 || _sousa == 32)
		{
			_decide_skip_tutorial();
			_as.PlayOneShot(_se_confirm);
		}

		// クレジットボタン
		if(_sousa == 50)
		{
			_open_credit();
			_as.PlayOneShot(_se_confirm);
		}

		// クレジットもどる
		if(_sousa == 51)
		{
			_close_credit();
			_as.PlayOneShot(_se_confirm);
		}

		// 終わるボタン
		if(_sousa == 52)
		{
			_quit();
		}



	}

	/// <summary>
	/// Both checks are independent, so one cancel clears both flags if both are 1. With neither
	/// flag set, cancel does nothing.
	/// </summary>
	void _cancel() // キャンセルボタン
	{

		// けいこくでは もどる 消去しない
		if(_state_keikoku_delete == 1)
		{
			_state_keikoku_delete = 0;
			_obj_keikoku_delete.SetActive(false);
			_as.PlayOneShot(_se_ng);
		}

		// 初回のスタート難易度チェック時の もどる
		if(_state_syokai_kakunin == 1)
		{
			_state_syokai_kakunin = 0;
			_obj_menu_nannido.SetActive(false);
			_obj_menu_skip_tutorial.SetActive(false);
			_obj_menu_title.SetActive(true);
			_as.PlayOneShot(_se_ng);
		}

	}

	/// <summary>
	/// Clears _sousa at the end so the remaining branches of the calling _action see 0 and do
	/// nothing more.
	/// </summary>
	void _start()
	{

		_obj_menu_title.SetActive(false);
		// 昭明を落とす自動処理へ
		_black_script._state = -2;

		// カラオケ終了
		_obj_karaoke.SetActive(false);
		// bgm停止
		_master_script._music_stop();

		// ボタン操作clear
		_sousa = 0;

	}

	/// <summary>
	/// Karaoke is shown by moving its transform to the origin and hidden by moving it to y -1000,
	/// so the object itself stays active.
	/// </summary>
	void _open_karaoke()
	{

		// ゲームの説明を消す
		_obj_menu_title.SetActive(false);

		// logo消去
		_obj_logo.SetActive(false);

		// karaoke画像の表示
		_obj_karaoke.transform.localPosition = new Vector3(0, 0, 0);
		// While this is 1, the next submit closes karaoke before any _sousa check.
		_state_karaoke = 1;

		// ボタン操作clear
		_sousa = 0;

	}

	void _close_karaoke()
	{

		// ゲームの説明を出す
		_obj_menu_title.SetActive(true);

		// logo表示
		_obj_logo.SetActive(true);

		// karaoke画像の非表示
		_obj_karaoke.transform.localPosition = new Vector3(0, -1000, 0);
		_state_karaoke = 0;

	}

	void _open_option()
	{

		// もくじ画面の操作無効
		_obj_option.SetActive(true);
		_obj_menu_title.SetActive(false);

	}

	/// <summary>
	/// Also runs when the delete warning is confirmed, so the panel closes and a save happens on
	/// that path too.
	/// </summary>
	void _close_option()
	{

		// もくじ画面の操作有効
		_obj_option.SetActive(false);
		_obj_menu_title.SetActive(true);

		// セーブ
		_master_script._save();

	}

	void _open_credit()
	{

		// もくじ画面の操作無効
		_obj_credit.SetActive(true);
		_obj_menu_title.SetActive(false);

	}

	void _close_credit()
	{

		// もくじ画面の操作有効
		_obj_credit.SetActive(false);
		_obj_menu_title.SetActive(true);

	}

	void _quit()
	{

		// Application.Quit has no effect inside the Unity Editor.
		Application.Quit();

	}

	/// <summary>
	/// Copies the pending _fullscreen and _resolution from _option_script so _master_script holds
	/// them when _set_screen is called.
	/// </summary>
	void _apply_screen() // 適用ボタン
	{

		// 決定ボタンを押したら setscreen
		_master_script._fullscreen = _option_script._fullscreen;
		_master_script._resolution = _option_script._resolution;
		_master_script._set_screen();

	}

	void _keikoku_delete() // ゲーム消去
	{

		_obj_keikoku_delete.SetActive(true);
		// While this is 1, the next submit confirms deletion and the next cancel dismisses the
		// warning; both paths reset it to 0.
		_state_keikoku_delete = 1;

	}

	void _open_nannido() // 初回起動を調べて難易度チェック
	{

		_obj_menu_title.SetActive(false);
		_obj_menu_nannido.SetActive(true);

	}

	/// <summary>
	/// _sousa 29 stores _nannido 2 and 30 stores 1. Holding the camera action while confirming
	/// opens the skip-tutorial choice instead of saving and starting.
	/// </summary>
	void _decide_nannido() // 難易度決定
	{

		_obj_menu_nannido.SetActive(false);

		// 中
		if(_sousa == 29)
		{
			_master_script._nannido = 2;
		}

		// ハード
		if(_sousa == 30)
		{
			_master_script._nannido = 1;
		}

		// カメラボタンを押しながら決定したら
		if(_input_camera.IsPressed() == true)
		{
			// スキップチュートリアルをチェック
			_open_skip_tutorial();
		}
		else
		{
			// セーブして
			_master_script._save();

			// はじめる
			_start();

			_as.PlayOneShot(_se_fukashi_dai);
		}

	}

	void _open_skip_tutorial() // スキップチュートリアルをチェック
	{

		_obj_menu_nannido.SetActive(false);
		_obj_menu_skip_tutorial.SetActive(true);

	}

	/// <summary>
	/// Both state flags are cleared, so a later cancel does nothing. 31 sets _t_shinkou to 0 and 32
	/// sets it to -1 before saving and starting.
	/// </summary>
	void _decide_skip_tutorial() // スキップチュートリアル 決定
	{

		_obj_menu_nannido.SetActive(false);
		_obj_menu_skip_tutorial.SetActive(false);
		_obj_menu_title.SetActive(false);

		_state_syokai_kakunin = 0;
		_state_keikoku_delete = 0;

		// スキップする
		if(_sousa == 31)
		{
			_master_script._t_shinkou = 0;
		}

		// スキップしない
		if(_sousa == 32)
		{
			_master_script._t_shinkou = -1;
		}

		// セーブして
		_master_script._save();

		// はじめる
		_start();

		_as.PlayOneShot(_se_fukashi_dai);

	}

}
