/*
 * Runs the results sequence as a frame-driven state machine in Update. OnEnable resets cameras,
 * props and character poses. Once _black_script._state reads 0, a frame timer starts, and _state
 * then advances on timer thresholds or on the _state fields of _message, the five
 * _star_kanri_kekka day objects and _scoreboard, each of which must reach a set value before the
 * next step. Along the way it switches among five cameras, fills messages through _start_msg,
 * copies per-day star counts into the day objects, compares star totals to set _win, and finally
 * writes -200 to _black_script._state.
 */
using UnityEngine;

public class _kekka_happyo : MonoBehaviour
{
    public _master _master_script;
    public _black _black_script;
    public _message _msg_script;
    public _yure_msg _yure_script;
    public _star_kanri_kekka _day1_script, _day2_script, _day3_script, _day4_script, _day5_script;
    public _scoreboard _score_script;
    /// <summary>
    /// Set to -1 while waiting for _black_script; after that it counts up every frame, and most
    /// steps reset it to 0.
    /// </summary>
    int _time;
    int _state;
    int _state_music;
    /// <summary>
    /// Set to 1 when the player's five-day star total is higher, 2 when it is lower, and 0 when the
    /// totals are equal.
    /// </summary>
    public int _win;

    public GameObject _obj_kekkahappyo;
    public GameObject _obj_shop_inside, _obj_cabbage;
    public Camera _camera_side;
    public GameObject _camera1, _camera2, _camera3, _camera4, _camera5;
    public GameObject _obj_msg;
    public GameObject _obj_back;
    public GameObject _obj_day1, _obj_day2, _obj_day3, _obj_day4, _obj_day5;
    public GameObject _obj_scoreboard;
    public GameObject _obj_tables;

    public GameObject _obj_light_player, _obj_light_lisa;

    public GameObject _obj_tencho;
    public AudioReverbFilter _effect;

    public Animator _anim_player, _anim_lisa, _anim_tencho;
    public Transform _tr_player, _tr_lisa;

    public AudioSource _as;
    public AudioClip _se_heiten;
    public AudioClip _se_ashioto1, _se_ashioto2;
    public AudioClip _se_win_player, _se_win_lisa, _se_draw;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnEnable(){
        _state = 0;
        _state_music = 0;
        _time = -1;
        _camera1.SetActive(true);
        _camera2.SetActive(false);
        _camera3.SetActive(false);
        _camera4.SetActive(false);
        _camera5.SetActive(false);
        _camera_side.enabled = false;
        _obj_kekkahappyo.SetActive(true);
        _obj_shop_inside.SetActive(true);
        _obj_back.SetActive(false);

        _obj_day1.SetActive(false);
        _obj_day2.SetActive(false);
        _obj_day3.SetActive(false);
        _obj_day4.SetActive(false);
        _obj_day5.SetActive(false);
        _obj_scoreboard.SetActive(false);
        _obj_tables.SetActive(true);

        _obj_light_player.SetActive(false);
        _obj_light_lisa.SetActive(false);

        _obj_cabbage.SetActive(true);

        // Starting local poses for the two characters; step 5 moves them to new spots, both facing
        // 180 degrees.
        _tr_player.localPosition = new Vector3(74.276f, 0.62f, -297.675f);
        _tr_player.localEulerAngles = new Vector3(0f, 0f, 0f);
        _tr_lisa.localPosition = new Vector3(79.78f, 0.5f, -299.5f);
        _tr_lisa.localEulerAngles = new Vector3(0f, -110f, 0f);
    }

    void Update(){
        // The timer starts once the _black object reports state 0, and the one-shot plays only
        // that once because _time is no longer -1.
        if(_time == -1 && _black_script._state == 0){
            _time = 0;
            _as.PlayOneShot(_se_heiten);
        }

        if(_time >= 0){
            _time ++;
        }

        // Steps 0 to 2 are timed at 120, 180 and 120 frames; step 2 plays its second footstep
        // sound at frame 60.
        if(_state == 0 && _time >= 120){
            _time = 0;
            _state ++;
            _obj_tencho.SetActive(true);
            _camera2.SetActive(true);
            _camera1.SetActive(false);
        }
        if(_state == 1 && _time >= 180){
            _time = 0;
            _state ++;
            _camera3.SetActive(true);
            _camera2.SetActive(false);
            _as.PlayOneShot(_se_ashioto1);
        }
  
        if(_state == 2){
            if(_time == 60){
                _as.PlayOneShot(_se_ashioto2);
            }
            if(_time >= 120){
                _state ++;
                _time = 0;
                _camera3.SetActive(true);
                _camera2.SetActive(false);
                // _start_msg branches on _state, so it must be called after the increment to load
                // the step-3 text.
                _start_msg();
            }
        }
        // Step 3 waits for the message object to reach state 3; _end is called on the current
        // message before the next one is loaded.
        if(_state == 3 && _msg_script._state == 3){
            _state ++;
            _time = 0;
            _msg_script._end();
            _start_msg();
            _effect.enabled = true;
            _yure_script._start();
            _anim_tencho.SetInteger("_state", 2);
            _camera4.SetActive(true);
            _camera3.SetActive(false);
        }

        if(_state == 4){
            // The results music starts once, on the first frame the message object's state is at
            // least 1, guarded by _state_music.
            if(_msg_script._state >= 1 && _state_music == 0){
                _state_music = 1;
                _master_script._music_kekka();
                
            }
            // Step 4 ends when the message reaches state 3 or after 120 frames, whichever comes
            // first.
            if(_msg_script._state == 3 || _time >= 120){
                _state ++;
                _time = 0;
                _msg_script._end();
                _effect.enabled = false;
                _yure_script._stop();
                _obj_back.SetActive(true);
                _tr_player.localPosition = new Vector3(77f, 0.5f, -291f);
                _tr_player.localEulerAngles = new Vector3(0f, 180f, 0f);
                _anim_player.SetInteger("_state", 202);
                _tr_lisa.localPosition = new Vector3(81f, 0.5f, -290.5f);
                _tr_lisa.localEulerAngles = new Vector3(0f, 180f, 0f);
                _anim_lisa.SetInteger("_state", 102);

                _obj_cabbage.SetActive(false);

                _master_script._order_weather = 1;
                _master_script._set();

                _obj_tencho.SetActive(false);

                _obj_tables.SetActive(false);
            }
        }
        // Uses == 30, which works because _time was reset to 0 when step 4 ended and then counts
        // through 30.
        if(_state == 5 && _time == 30){
            _state ++;
            _obj_day1.SetActive(true);
            // Each day object receives its two star counts in the same frame it is activated; the
            // next day starts only when the previous one's _state reaches 3.
            _day1_script._star_player = _master_script._star_day1;
            _day1_script._star_lisa = _master_script._star_day1_lisa;
        }
        if(_state == 6 && _day1_script._state == 3){
            _state ++;
            _obj_day2.SetActive(true);
            _day2_script._star_player = _master_script._star_day2;
            _day2_script._star_lisa = _master_script._star_day2_lisa;
        }
        if(_state == 7 && _day2_script._state == 3){
            _state ++;
            _obj_day3.SetActive(true);
            _day3_script._star_player = _master_script._star_day3;
            _day3_script._star_lisa = _master_script._star_day3_lisa;
        }
        if(_state == 8 && _day3_script._state == 3){
            _state ++;
            _obj_day4.SetActive(true);
            _day4_script._star_player = _master_script._star_day4;
            _day4_script._star_lisa = _master_script._star_day4_lisa;
        }
        if(_state == 9 && _day4_script._state == 3){
            _state ++;
            _obj_day5.SetActive(true);
            _day5_script._star_player = _master_script._star_day5;
            _day5_script._star_lisa = _master_script._star_day5_lisa;
        }
        // After the fifth day finishes, the music fades and a 30-frame pause leads into step 11.
        if(_state == 10 && _day5_script._state == 3){
            _state ++;
            _time = 0;
            _master_script._music_fadeout();
        }

        // Hides the backdrop and every day object and shows the scoreboard, whose OnEnable
        // restarts its count-up.
        if(_state == 11 && _time == 30){
            _state ++;
            _camera5.SetActive(true);
            _camera4.SetActive(false);
            _obj_back.SetActive(false);
            _obj_day1.SetActive(false);
            _obj_day2.SetActive(false);
            _obj_day3.SetActive(false);
            _obj_day4.SetActive(false);
            _obj_day5.SetActive(false);
            _obj_scoreboard.SetActive(true);
        }
        // _scoreboard sets its _state to 1 once both counts have reached their totals.
        if(_state == 12 && _score_script._state == 1){
            
            _state ++;
            _time = 0;
        }
        if(_state == 13 && _time >= 15){
            _state ++;
            _time = 0;
            // The two sums are recomputed in the else-if. E.g. player days 3, 2, 3, 1 and 2 total
            // 11 against 2, 3, 2, 2 and 1 totalling 10, which gives _win = 1.
            if(_master_script._star_day1 + _master_script._star_day2 + _master_script._star_day3 + _master_script._star_day4 + _master_script._star_day5 > _master_script._star_day1_lisa + _master_script._star_day2_lisa + _master_script._star_day3_lisa + _master_script._star_day4_lisa + _master_script._star_day5_lisa){
                _win = 1;
            }else if(_master_script._star_day1 + _master_script._star_day2 + _master_script._star_day3 + _master_script._star_day4 + _master_script._star_day5 < _master_script._star_day1_lisa + _master_script._star_day2_lisa + _master_script._star_day3_lisa + _master_script._star_day4_lisa + _master_script._star_day5_lisa){
                _win = 2;
            }else{
                _win = 0;
            }
            // A tie plays only the draw sound, with no animator change and no light.
            if(_win == 1){
                _anim_player.SetInteger("_state", 203);
                _anim_lisa.SetInteger("_state", 104);
                _as.PlayOneShot(_se_win_player);
                _obj_light_player.SetActive(true);
            }else if(_win == 2){
                _anim_player.SetInteger("_state", 204);
                _anim_lisa.SetInteger("_state", 103);
                _as.PlayOneShot(_se_win_lisa);
                _obj_light_lisa.SetActive(true);
            }else{
                _as.PlayOneShot(_se_draw);
            }

        }
        // No step handles _state 15, so after this Update does nothing further except count _time.
        if(_state == 14 && _time >= 120){
            _state ++;

            _black_script._state = -200;
        }
    }

    /// <summary>
    /// Clears all eighteen message lines so no text from an earlier message remains. It then fills
    /// only the lines for the current _state and sets _amount to the number of line pairs used.
    /// </summary>
    public void _start_msg(){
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

        if(_state == 3){
            _msg_script._amount = 2;
            // Language comes from _master_script._gengo: "jp", "en", and any other value falls to
            // the last branch.
            if(_master_script._gengo == "jp"){
                _msg_script._string1_1 = "ま、こんなとこだな！";
                _msg_script._string1_2 = "閉店作業おわり！";

                // The player name from _master_script is spliced into the second line pair.
                _msg_script._string2_1 = "だが今日は金曜だ！  " + _master_script._name_player + "が";
                _msg_script._string2_2 = "ノルマを越えられたかどうかのジャッジをこれから行う！";
            }else if(_master_script._gengo == "en"){
                _msg_script._string1_1 = "Well, that's that!";
                _msg_script._string1_2 = "Closing up is done!";

                _msg_script._string2_1 = "But today is Friday! Time to judge whether";
                _msg_script._string2_2 = _master_script._name_player + " met the quota!";
            }else{
                _msg_script._string1_1 = "好了, 搞定!";
                _msg_script._string1_2 = "打烊作业结束!";

                _msg_script._string2_1 = "但今天是星期五! 现在要判断";
                _msg_script._string2_2 = _master_script._name_player + "是否达标!";
            }
        }

        // Step 4 shows one line, with the second line left empty.
        if(_state == 4){
            _msg_script._amount = 1;
            if(_master_script._gengo == "jp"){
                _msg_script._string1_1 = "結果発表～～～～～！！！！！！！";
                _msg_script._string1_2 = "";
            }else if(_master_script._gengo == "en"){
                _msg_script._string1_1 = "Here come the results～～～～～!!!!!!";
                _msg_script._string1_2 = "";
            }else{
                _msg_script._string1_1 = "结果揭晓啦～～～～～!!!!!!";
                _msg_script._string1_2 = "";
            }
        }

        // Called last so the message object reads the fields set above.
        _msg_script._get_text();
    }
}
