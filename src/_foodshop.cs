/*
 * Plays a scripted shop cutscene as a step machine driven once per frame. OnEnable puts it back at
 * step 0 with only the door camera and door room showing. Each Update then moves `_state` forward
 * in one of three ways: when the frame counter `_time` reaches a set value, when the shared
 * `_msg_script` reports `_state` 3, or (in step 9 only) on a fresh submit press. The `_start_msg`
 * methods load one dialog into `_msg_script` in the language given by `_master_script._gengo`. The
 * final step hands control back through `_master_script._new_day` and `_black_script._state`.
 */
using UnityEngine;
using Beautify.Universal;

public class _foodshop : MonoBehaviour
{
	public _master _master_script;

	public Transform _tr_msg;
	/// <summary>
	/// Dialog component shared by every step: the `_start_msg` methods write into its fields, and
	/// Update polls its `_state` to learn when to go on.
	/// </summary>
	public _message _msg_script;

	public _black _black_script;

	/// <summary>
	/// Current step, 0 through 20. Update tests the steps as a chain of separate ifs in rising
	/// order, so a step that advances can let the next step's block run in the same frame. For
	/// example, step 0 ending at frame 200 lets step 1 count its first frame at once.
	/// </summary>
	public int _state;
	/// <summary>
	/// Frames spent in the current step. It is counted only by timed steps and reset to 0 at most
	/// transitions; steps that wait on a message never increment it.
	/// </summary>
	int _time;

	public Animator _anim_door;
	public Animator _anim_bell;
	public Animator _anim_marco;
	public Animator _anim_player;
	public Animator _anim_tencho;

	public GameObject _obj_foodshop;

	public GameObject _obj_camera_door;
	public GameObject _obj_camera_mimawashi;
	public GameObject _obj_camera_player;
	public GameObject _obj_camera_marco_run;
	public GameObject _obj_camera_sashidashi;
	public GameObject _obj_camera_yorokobi;
	public GameObject _obj_camera_kangae;
	public GameObject _obj_camera_shiire;
	public GameObject _obj_camera_yobitome;
	public GameObject _obj_camera_kitaku;

	public GameObject _obj_room_door;
	public GameObject _obj_room_tennai;

	public GameObject _UI_foodshop;

	public GameObject _obj_kabe_tennai;

	public Transform _tr_plate;
	public GameObject _obj_plate;
	public GameObject _obj_cheese;
	public GameObject _icon_cheese;
	public GameObject _obj_paper;

	/// <summary>
	/// Message box object, activated at the start of every dialog.
	/// </summary>
	public GameObject _obj_msg1;
	/// <summary>
	/// Shown only while step 5 runs.
	/// </summary>
	public GameObject _obj_msg_auto1;

	public Transform _tr_tencho;
	public Transform _tr_player;
	public Transform _tr_marco;

	public AudioSource _as;
	public AudioClip _se_door;
	public AudioClip _se_doorbell;
	public AudioClip _se_bukimi;
	public AudioClip _se_eat;
	public AudioClip _se_kirakira;
	public AudioClip _se_marco1;
	public AudioClip _se_marco2;
	public AudioClip _se_marco3;
	// Use this for initialization
	void Start()
	{
	}

	/// <summary>
	/// Runs each time the component is enabled, so re-enabling replays the whole scene from the
	/// door shot. Of the cameras, only the door camera stays on. The cheese is shown, while its
	/// plate, icon and the paper start hidden.
	/// </summary>
	void OnEnable()
	{
		_state=0;
		_time=0;
		_UI_foodshop.SetActive(true);
		_obj_foodshop.SetActive(true);
		// Turns on the depth of field override in Beautify's global settings for this scene.
		BeautifySettings.settings.depthOfField.Override(true);
		if (_state == 0){
			_obj_camera_door.SetActive(true);
			_obj_camera_mimawashi.SetActive(false);
			_obj_camera_player.SetActive(false);
			_obj_camera_marco_run.SetActive(false);
			_obj_camera_sashidashi.SetActive(false);
			_obj_camera_yorokobi.SetActive(false);
			_obj_camera_kangae.SetActive(false);
			_obj_camera_yobitome.SetActive(false);
			_obj_camera_shiire.SetActive(false);
			_obj_camera_kitaku.SetActive(false);
			_obj_plate.SetActive(false);
			_obj_cheese.SetActive(true);
			_icon_cheese.SetActive(false);
			_obj_paper.SetActive(false);
			_obj_room_door.SetActive(true);
			_obj_room_tennai.SetActive(false);
			_obj_kabe_tennai.SetActive(false);
		}
	}
	/// <summary>
	/// Hides only the shop root; `_state` and `_time` keep their values until OnEnable resets them.
	/// </summary>
	void OnDisable()
	{
		_obj_foodshop.SetActive(false);
	}

	/// <summary>
	/// Submit latch: 0 means not held, 1 means newly pressed this frame, and 2 means still held
	/// after that press was used. A held button goes 0 → 1 → 2 and stays at 2 until release, so
	/// each physical press yields exactly one frame with the value 1.
	/// </summary>
	int _pressed_submit;

	// Update is called once per frame
	void Update()
	{
		// Waits for a press while idle, and for a release once latched.
		if (_pressed_submit == 0){
			if (_master_script._input_submit.IsPressed()){
				_pressed_submit = 1;
			}
		} else {
			if (!_master_script._input_submit.IsPressed()){
				_pressed_submit = 0;
			}
		}

		// The press is used up here whatever the step is. Only step 9 reacts to it, so presses
		// made in other steps are dropped.
		if (_pressed_submit == 1){
			_pressed_submit = 2;
			// Step 9 is set after the fourth dialog with the cheese icon shown. Submit moves the
			// scene to step 10 and hides the cheese.
			if (_state == 9){
				_state=10;
				_time=0;
				_anim_player.SetInteger("_state", 7);
				_obj_cheese.SetActive(false);
			}
		}

		// Step 0: the door opens on frame 1 and the bell rings on frame 50. On frame 200 the scene
		// switches to the inside camera and room.
		if (_state == 0){
			_time++;
			if (_time == 1){
				_anim_door.SetInteger("_state", 1);
				_as.PlayOneShot(_se_door);
			}
			if (_time == 50){
				_anim_bell.SetInteger("_state", 1);
				_as.PlayOneShot(_se_doorbell);
			}
			if (_time == 200){
				_obj_camera_mimawashi.SetActive(true);
				_obj_camera_door.SetActive(false);
				_obj_room_tennai.SetActive(true);
				_obj_room_door.SetActive(false);
				_state=1;
				_time=0;
			}
		}
		// Step 1 starts counting in the same frame step 0 ended. Marco's animation is set at 270,
		// the sound plays at 290, and the first dialog opens at 430.
		if (_state == 1){
			_time++;
			if (_time == 270){
				_anim_marco.SetInteger("_state", 3);
			}
			if (_time == 290){
				_as.PlayOneShot(_se_bukimi);
			}
			if (_time == 430){
				_start_msg1();
				_state=2;
				_time=0;
			}
		}
		// Message-wait pattern, repeated in steps 2, 4, 6, 8, 12 through 17 and 19. Once
		// `_msg_script._state` is 3, `_end` is called and the scene moves on, often opening the
		// next dialog in the same frame.
		if (_state == 2){
			if (_msg_script._state == 3){
				_msg_script._end();
				_state=3;
				_anim_marco.SetInteger("_state", 3);
			}
		}
		// `_time` is still 0 from the step 1 reset, because step 2 does not count. The pause is
		// therefore 60 frames from the end of dialog 1.
		if (_state == 3){
			_time++;
			if (_time == 60){
				_state=4;
				_time=0;
				_obj_kabe_tennai.SetActive(true);
				_obj_camera_player.SetActive(true);
				_obj_camera_mimawashi.SetActive(false);
				_start_msg2();
				// Fixed local positions and facings for the two-shot that goes with dialog 2.
				// These are absolute values, so they hold whatever the characters did before.
				_tr_tencho.localPosition = new Vector3(1.335f, 0.156f, -0.959f);
				_tr_tencho.localEulerAngles = new Vector3(0, -30f, 0);
				_tr_player.localPosition = new Vector3(0.5f, 0.156f, -1.646f);
				_tr_player.localEulerAngles = new Vector3(0, 0f, 0);
				// Starts Marco's music. It runs until `_master_script._music_stop` is called when
				// step 18 ends.
				_master_script._music_marco();
			}
		}

		if (_state == 4){
			if (_msg_script._state == 3){
				_msg_script._end();
				_state=5;
				_time=0;
				// Hides the interior wall for the run shot, and turns it back on when step 5 ends.
				_obj_kabe_tennai.SetActive(false);
				_obj_camera_marco_run.SetActive(true);
				_obj_camera_player.SetActive(false);
				_tr_plate.localPosition = new Vector3(-0.06f, 0.14f, 0.0754f);
				_tr_plate.localEulerAngles = new Vector3(70, 60f, -140);
				_obj_plate.SetActive(true);
				_obj_cheese.SetActive(true);
				_obj_msg_auto1.SetActive(true);
				// Marco is placed at z 4.755 facing 180 degrees before his run animation starts.
				_tr_marco.localPosition = new Vector3(-0.5f, 0.168f, 4.755005f);
				_tr_marco.localEulerAngles = new Vector3(0f, 180f, 0);
				_anim_marco.SetInteger("_state", 4);
			}
		}
		// Step 5: three sounds play at frames 10, 30 and 50. At 100 the shot cuts to the hand-over
		// camera with every character and the plate moved to fixed spots.
		if (_state == 5){
			_time++;
			if (_time == 10){
				_as.PlayOneShot(_se_marco1);
			}
			if (_time == 30){
				_as.PlayOneShot(_se_marco2);
			}
			if (_time == 50){
				_as.PlayOneShot(_se_marco3);
			}
			if (_time == 100){
				_state=6;
				_time=0;
				_obj_camera_sashidashi.SetActive(true);
				_obj_camera_marco_run.SetActive(false);
				_obj_msg_auto1.SetActive(false);
				_obj_kabe_tennai.SetActive(true);
				_tr_plate.localPosition = new Vector3(0.0024f, 0.1826f, 0.0431f);
				_tr_plate.localEulerAngles = new Vector3(110, 70f, -220);
				_tr_tencho.localPosition = new Vector3(2.61f, 0.156f, -0.15f);
				_tr_tencho.localEulerAngles = new Vector3(0, -70f, 0);
				_tr_player.localPosition = new Vector3(1.61f, 0.25f, -1.05f);
				_tr_player.localEulerAngles = new Vector3(0, 0f, 0);
				_tr_marco.localPosition = new Vector3(1.61f, 0.156f, 0.83f);
				_tr_marco.localEulerAngles = new Vector3(0f, 180f, 0);
				_anim_marco.SetInteger("_state", 5);
				_anim_tencho.SetInteger("_state", 9);
				_start_msg3();
			}
		}
		// After dialog 3, only Marco's animation changes; step 7 then waits 100 frames before
		// dialog 4.
		if (_state == 6){
			if (_msg_script._state == 3){
				_msg_script._end();
				_state=7;
				_time=0;
				_anim_marco.SetInteger("_state", 6);
			}
		}
		if (_state == 7){
			_time++;
			if (_time == 100){
				_state=8;
				_time=0;
				_start_msg4();
			}
		}
		// After dialog 4 the cheese icon and a sound appear. Step 9 then holds with no timer until
		// submit.
		if (_state == 8){
			if (_msg_script._state == 3){
				_msg_script._end();
				_state=9;
				_time=0;
				_icon_cheese.SetActive(true);
				_as.PlayOneShot(_se_kirakira);
			}
		}
		// Step 10 began in the submit block earlier this frame, so it already counts frame 1 here.
		// The eat sound plays at 40, and the reaction shot comes at 60.
		if (_state == 10){
			_time++;
			if (_time == 40){
				_as.PlayOneShot(_se_eat);
			}
			if (_time == 60){
				_state=11;
				_time=0;
				_obj_camera_yorokobi.SetActive(true);
				_obj_camera_sashidashi.SetActive(false);
				_anim_player.SetInteger("_state", 8);
				_anim_marco.SetInteger("_state", 5);
				_anim_tencho.SetInteger("_state", 10);
				_icon_cheese.SetActive(false);
				// Marco is pushed back to z 2.0 for the reaction shot. Step 11 puts him back at
				// 0.83 on its frame 90.
				_tr_marco.localPosition = new Vector3(1.61f, 0.156f, 2.0f);
			}
		}
		// Step 11: the hand-over camera returns at frame 90, and dialog 5 opens 30 frames later at
		// 120.
		if (_state == 11){
			_time++;
			if (_time == 90){
				_tr_marco.localPosition = new Vector3(1.61f, 0.156f, 0.83f);
				_obj_camera_sashidashi.SetActive(true);
				_obj_camera_yorokobi.SetActive(false);
			}
			if (_time == 120){
				_state=12;
				_time=0;
				_start_msg5();
			}
		}

		// Steps 12 through 16 chain dialogs 6 to 10, each opened as soon as the previous one
		// reports `_state` 3. The camera and animations change along the way, and step 13 shows
		// the paper.
		if (_state == 12){
			if (_msg_script._state == 3){
				_state=13;
				_msg_script._end();
				_start_msg6();
				_anim_marco.SetInteger("_state", 7);
				_obj_camera_kangae.SetActive(true);
				_obj_camera_sashidashi.SetActive(false);
			}
		}
		if (_state == 13){
			if (_msg_script._state == 3){
				_state=14;
				_msg_script._end();
				_start_msg7();
				_anim_marco.SetInteger("_state", 8);
				_anim_tencho.SetInteger("_state", 11);
				_obj_paper.SetActive(true);
				_obj_camera_shiire.SetActive(true);
				_obj_camera_kangae.SetActive(false);
			}
		}
		if (_state == 14){
			if (_msg_script._state == 3){
				_state=15;
				_msg_script._end();
				_start_msg8();
			}
		}
		if (_state == 15){
			if (_msg_script._state == 3){
				_state=16;
				_msg_script._end();
				_start_msg9();
			}
		}
		// `_time` is reset here and again when step 17 ends, so step 18's walk counts from its own
		// frame 1.
		if (_state == 16){
			if (_msg_script._state == 3){
				_state=17;
				_time=0;
				_msg_script._end();
				_start_msg10();
				_obj_camera_sashidashi.SetActive(true);
				_obj_camera_shiire.SetActive(false);
				_anim_tencho.SetInteger("_state", 12);
				_anim_marco.SetInteger("_state", 9);
			}
		}
		if (_state == 17){
			if (_msg_script._state == 3){
				_state=18;
				_time=0;
				_msg_script._end();
				// Turns the character to face -90 degrees before the walk-out animation.
				_tr_tencho.localEulerAngles = new Vector3(0, -90f, 0);
				_anim_tencho.SetInteger("_state", 13);
				_obj_camera_kitaku.SetActive(true);
				_obj_camera_sashidashi.SetActive(false);
			}
		}
		// Step 18 walk-out: from frame 51 the x position falls linearly by 1 over 40 frames. At
		// frame 70, x = 2.61 - 1*(70-50)/40 = 2.11. At frame 90 it reaches 1.61, but the next
		// block then replaces it with z -10 in the same frame. The float literals keep the
		// division from truncating.
		if (_state == 18){
			_time++;
			if (_time > 50){
				_tr_tencho.localPosition = new Vector3(2.61f - 1f*(_time - 50f) / 40f, 0.156f, -0.15f);
			}
			if (_time == 90){
				_state=19;
				_time=0;
				// Final placement for this character after the walk: x back to 2.61 and z at -10.
				_tr_tencho.localPosition = new Vector3(2.61f, 0.156f, -10f);
				_as.PlayOneShot(_se_doorbell);
				_master_script._music_stop();
				_tr_player.localEulerAngles = new Vector3(0, -120f, 0);
				_anim_player.SetInteger("_state", 9);
				_tr_marco.localPosition = new Vector3(2.0f, 0.156f, -1.05f);
				_tr_marco.localEulerAngles = new Vector3(0, -120f, 0);
				_anim_marco.SetInteger("_state", 10);
				// The plate is hidden here, while the player and Marco are turned to -120 degrees
				// for the last exchange.
				_obj_plate.SetActive(false);


				_start_msg11();
				_obj_camera_yobitome.SetActive(true);
				_obj_camera_kitaku.SetActive(false);
			}
		}
		// Final step: once dialog 11 ends, the master's fields are set before `_new_day` is
		// called. The black overlay then gets `_state` 102. Step 20 has no block, so Update does
		// nothing further until OnEnable runs again.
		if (_state == 19){
			if (_msg_script._state == 3){
				_state=20;
				_msg_script._end();
				_master_script._time_table = -1;
				_master_script._t_shinkou = 5;
				_master_script._new_day();
				_black_script._state = 102;
			}
		}
	}
	/// <summary>
	/// Loads one dialog into `_msg_script`. It opens the box and sets the speaker icon and
	/// `_amount`, the page count. It fills page 1 in the current language and clears pages 2 to 9.
	/// `_get_text` is called only after every field is set. Each `_start_msg` method follows this
	/// same order.
	/// </summary>
	void _start_msg1(){
		_obj_msg1.SetActive(true);
		_msg_script._icon = 1;
		_msg_script._amount = 1;
		// Any `_gengo` value other than "jp" or "en" falls through to the third text set.
		if (_master_script._gengo == "jp"){
			_msg_script._string1_1 = "なあに？  クレームでもつけに来たの？";
			_msg_script._string1_2 = "";
		} else if (_master_script._gengo == "en"){
			_msg_script._string1_1 = "What is it? Are you here to file a complaint?";
			_msg_script._string1_2 = "";
		} else {
			_msg_script._string1_1 = "怎么了? 你是来投诉的吗?";
			_msg_script._string1_2 = "";
		}
		// Clearing every unused page makes sure no strings from a previous dialog stay in these
		// shared fields.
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
	void _start_msg2(){
		_obj_msg1.SetActive(true);
		_msg_script._icon = 1;
		_msg_script._amount = 1;
		if (_master_script._gengo == "jp"){
			_msg_script._string1_1 = "ちょっと！誰よその子！結構かわいいじゃない！";
			_msg_script._string1_2 = "";
		} else if (_master_script._gengo == "en"){
			_msg_script._string1_1 = "Wait a minute! Who's that kid? Quite cute!!!!";
			_msg_script._string1_2 = "";
		} else {
			_msg_script._string1_1 = "等一下! 那孩子是谁? 挺可爱的!!!";
			_msg_script._string1_2 = "";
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
	/// <summary>
	/// Uses `_icon` 0, as `_start_msg5`, 7, 9 and 10 also do; the others use 1. The player's name
	/// from `_master_script` is put at the end of the first line.
	/// </summary>
	void _start_msg3(){
		_obj_msg1.SetActive(true);
		_msg_script._icon = 0;
		_msg_script._amount = 1;
		if (_master_script._gengo == "jp"){
			_msg_script._string1_1 = "こいつは" + _master_script._name_player;
			_msg_script._string1_2 = "今日から新人として店に入ってもらってる！";
		} else if (_master_script._gengo == "en"){
			_msg_script._string1_1 = "This is " + _master_script._name_player;
			_msg_script._string1_2 = "Starting today as a new part-timer!";
		} else {
			_msg_script._string1_1 = "这是" + _master_script._name_player;
			_msg_script._string1_2 = "从今天开始作为新的兼职员工!";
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
	/// <summary>
	/// Two pages, with the player's name in the middle of page 1. Page 2 carries a
	/// `&lt;color=red&gt;` rich text tag, which is passed through as part of the string.
	/// </summary>
	void _start_msg4(){
		_obj_msg1.SetActive(true);
		_msg_script._icon = 1;
		_msg_script._amount = 2;

		if (_master_script._gengo == "jp"){
			_msg_script._string1_1 = "あたしマルコ  よろしくね" + _master_script._name_player + "ちゃん!";
			_msg_script._string1_2 = "そこのオッサンの店に食材入れてるの";
			_msg_script._string2_1 = "これよかったらどーぞ";
			_msg_script._string2_2 = "ま  <color=red>スーパーに売ってるような安物</color>だけどね";
		} else if (_master_script._gengo == "en"){
			_msg_script._string1_1 = "I'm Marco. Nice to meet you " + _master_script._name_player + " chan!";
			_msg_script._string1_2 = "I supply ingredients to that old guy's store";
			_msg_script._string2_1 = "Here, take this if you'd like. Though, it's just";
			_msg_script._string2_2 = "<color=red>some cheap stuff you can find at the supermarket</color>";
		} else {
			_msg_script._string1_1 = "我是马可 很高兴见到你," + _master_script._name_player + "酱!";
			_msg_script._string1_2 = "我给那个老家伙的店里提供食材";
			_msg_script._string2_1 = "这里, 你可以拿这个";
			_msg_script._string2_2 = "虽然只是一些<color=red>超市里常见的便宜货</color>";
		}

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
	/// <summary>
	/// Two pages; each language highlights its cheese name in red.
	/// </summary>
	void _start_msg5(){
		_obj_msg1.SetActive(true);
		_msg_script._icon = 0;
		_msg_script._amount = 2;
		if (_master_script._gengo == "jp"){
			_msg_script._string1_1 = "なになに『こんなおいしい<color=red>チェダーチーズ</color>は食べたことない』？";
			_msg_script._string1_2 = "『濃厚な旨味が口の中に広がり贅沢な気持ちで満たされる』？";
			_msg_script._string2_1 = "はっはっは！";
			_msg_script._string2_2 = "よかったな安物でそんなに満足できるような舌で！";
		} else if (_master_script._gengo == "en"){
			_msg_script._string1_1 = "What? 'I've never had such delicious <color=red>cheddar cheese</color>";
			_msg_script._string1_2 = "before'? 'The rich umami spreads in my mouth'?";
			_msg_script._string2_1 = "Hahaha!";
			_msg_script._string2_2 = "Lucky for you to have such a unrefined palate!";
		} else {
			_msg_script._string1_1 = "什么? ‘我从没吃过这么美味的<color=red>切达奶酪</color>'?";
			_msg_script._string1_2 = "‘浓郁的鲜味在我口中扩散’?";
			_msg_script._string2_1 = "哈哈哈!";
			_msg_script._string2_2 = "真幸运你有这样一种不讲究的味觉!";
		}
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
	/// <summary>
	/// A single one-line page; `_string1_2` is left empty in every language.
	/// </summary>
	void _start_msg6(){
		_obj_msg1.SetActive(true);
		_msg_script._icon = 1;
		_msg_script._amount = 1;
		if (_master_script._gengo == "jp"){
			_msg_script._string1_1 = "(・・・・・・ふ～ん・・・♠)";
			_msg_script._string1_2 = "";
		} else if (_master_script._gengo == "en"){
			_msg_script._string1_1 = "(........Hmm........♠)";
			_msg_script._string1_2 = "";
		} else {
			_msg_script._string1_1 = "(..........嗯........)";
			_msg_script._string1_2 = "";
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
	void _start_msg7(){
		_obj_msg1.SetActive(true);
		_msg_script._icon = 0;
		_msg_script._amount = 1;
		if (_master_script._gengo == "jp"){
			_msg_script._string1_1 = "お、そうだ忘れるところだった";
			_msg_script._string1_2 = "これ来週の仕入れリストだ！  行けるか？";
		} else if (_master_script._gengo == "en"){
			_msg_script._string1_1 = "Oh, right! I almost forgot. Here's the order";
			_msg_script._string1_2 = "list for next week! No problems, right?";
		} else {
			_msg_script._string1_1 = "哦, 对了! 差点忘了";
			_msg_script._string1_2 = "这是下周的订单清单! 没有问题吧?";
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
	/// <summary>
	/// Two pages, with the red-tagged phrase on page 2's first line.
	/// </summary>
	void _start_msg8(){
		_obj_msg1.SetActive(true);
		_msg_script._icon = 1;
		_msg_script._amount = 2;
		if (_master_script._gengo == "jp"){
			_msg_script._string1_1 = "え～っと・・・  小麦粉なんだけどさぁ～・・・";
			_msg_script._string1_2 = "台風の影響で値上げの気配をビンッビンに感じるのよねぇ～";
			_msg_script._string2_1 = "今年は例年よりも<color=red>台風の影響が長引く</color>んじゃないかなあ～？";
			_msg_script._string2_2 = "前世占い師の勘ってかんじぃ～？";
		} else if (_master_script._gengo == "en"){
			_msg_script._string1_1 = "About the flour...I have a strong feeling that";
			_msg_script._string1_2 = "prices might go up because of the Storm";
			_msg_script._string2_1 = "I think <color=red>the storm's impact will last a long time</color>.";
			_msg_script._string2_2 = "Trust me, I was a fortune teller in a past life";
		} else {
			_msg_script._string1_1 = "嗯......关于面粉......";
			_msg_script._string1_2 = "我有种强烈的感觉, 由于风暴, 价格可能会上涨";
			_msg_script._string2_1 = "我觉得<color=red>今年风暴的影响会比往常持续得更久</color>......";
			_msg_script._string2_2 = "相信我, 我可能在前世是个算命师";
		}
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
	void _start_msg9(){
		_obj_msg1.SetActive(true);
		_msg_script._icon = 0;
		_msg_script._amount = 1;
		if (_master_script._gengo == "jp"){
			_msg_script._string1_1 = "じゃあうちの倉庫に無理なく入れられるだけ入れといてくれ！";
			_msg_script._string1_2 = "小麦粉の種類の比率はいつも通りでな！";
		} else if (_master_script._gengo == "en"){
			_msg_script._string1_1 = "Alright, stock up as much as the warehouse allows!";
			_msg_script._string1_2 = "Stick to the usual flour ratio!";
		} else {
			_msg_script._string1_1 = "好吧, 那就尽量在不超出仓库容量的情况下多囤一点吧!";
			_msg_script._string1_2 = "保持平时的面粉种类比例就行!";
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
	/// <summary>
	/// The player's name is appended to the second line in every language.
	/// </summary>
	void _start_msg10(){
		_obj_msg1.SetActive(true);
		_msg_script._icon = 0;
		_msg_script._amount = 1;
		if (_master_script._gengo == "jp"){
			_msg_script._string1_1 = "よし！用事終わり！";
			_msg_script._string1_2 = "帰るぞ！" + _master_script._name_player + "!";
		} else if (_master_script._gengo == "en"){
			_msg_script._string1_1 = "Alright! We're done here!";
			_msg_script._string1_2 = "Let's go, " + _master_script._name_player + "!";
		} else {
			_msg_script._string1_1 = "好了! 我们这边结束了!";
			_msg_script._string1_2 = "走吧! " + _master_script._name_player + "!";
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

	/// <summary>
	/// Two pages; page 1 has an empty second line in every language, so page 2 carries the request.
	/// </summary>
	void _start_msg11(){
		_obj_msg1.SetActive(true);
		_msg_script._icon = 1;
		_msg_script._amount = 2;
		if (_master_script._gengo == "jp"){
			_msg_script._string1_1 = "・・・んねぇ、ちょっとお願いがあるんだけど・・・";
			_msg_script._string1_2 = "";
			_msg_script._string2_1 = "後日でいいからウチにまた来てくれない？";
			_msg_script._string2_2 = "ひ・と・り・で・・・♠";
		} else if (_master_script._gengo == "en"){
			_msg_script._string1_1 = "Hey... I have a little favor to ask... ";
			_msg_script._string1_2 = "";
			_msg_script._string2_1 = "Could you come by my place again, sometime later?";
			_msg_script._string2_2 = "Just you....... alone♠";
		} else {
			_msg_script._string1_1 = "嘿......我有个小忙想请你帮......";
			_msg_script._string1_2 = "";
			_msg_script._string2_1 = "能不能晚点再来我家一趟?";
			_msg_script._string2_2 = "就你......一个人";
		}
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
