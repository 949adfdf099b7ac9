/*
 * Plays the clear screen as a frame-counted sequence once enabled. After a pause it plays sounds
 * and a particle effect, reads the current try's two target times from _master_script, counts the
 * shown times up, stamps, and slides a menu into place. _state steps from 0 to 8, and _time is
 * reset at each step. OnEnable and OnDisable both return the texts, menu positions and objects to
 * their hidden starting values.
 */
using UnityEngine;
using TMPro;

public class _ui_clear : MonoBehaviour
{
    public _master _master_script;
    public _UI_action _UI_script;
    /// <summary>
    /// No branch in Update acts on _state 8.
    /// </summary>
    public int _time, _state;
    public GameObject _text_clear, _text_cleartime;
    public TextMeshProUGUI _text_timer1, _text_timer2 ;
    public GameObject _stamp;
    public RectTransform _tr_stamp;
    public GameObject _smoke;
    public GameObject _menu, _menu2;
    public RectTransform _tr_menu, _tr_menu2;
    float _takasa_menu;
    public GameObject _result;
    public Transform _tr_result;

    /// <summary>
    /// Total and per-target times, copied from the master's _timeN_1 and _timeN_2 fields for the
    /// current try.
    /// </summary>
    public float _time_clear, _time_clear1, _time_clear2;
    float _time_now1, _time_now2;

    public ParticleSystem _particle1, _particle2;

    public AudioSource _as;
    public AudioClip _se_count;
    public AudioClip _se_stamp1;
    public AudioClip _se_stamp2;
    public AudioClip _se_paper;
    public AudioClip _se_brake;
    public AudioClip _se_clear;
    public AudioClip _se_man_pizzahere;
    public AudioClip _se_female_pizzahere;
    public AudioClip _se_rikishi_pizzahere;
    public AudioClip _se_tencho_pizzahere;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    void OnEnable(){
        _time = 0;
        _state = 0;
        _text_timer1.text = "";
        _text_timer2.text = "";
        _tr_menu.localPosition = new Vector3(600f, 1000f, 0);
        _tr_menu2.localPosition = new Vector3(600f, 1000f, 0);
        _time_now1 = 0f;
        _text_clear.SetActive(false);
        _text_cleartime.SetActive(false);
        _stamp.SetActive(false);
        _smoke.SetActive(false);
        _menu.SetActive(false);
        _menu2.SetActive(false);
    }
    void OnDisable(){
        _time = 0;
        _state = 0;
        _text_timer1.text = "";
        _text_timer2.text = "";
        _tr_menu.localPosition = new Vector3(600f, 1000f, 0);
        _tr_menu2.localPosition = new Vector3(600f, 1000f, 0);
        _time_now1 = 0f;
        _text_clear.SetActive(false);
        _text_cleartime.SetActive(false);
        _stamp.SetActive(false);
        _smoke.SetActive(false);
        _menu.SetActive(false);
        _menu2.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        _time ++;

        if(_state == 0 && _time > 30){
            _state = 1;
            _time = 0;
            _as.PlayOneShot(_se_brake);
            _as.PlayOneShot(_se_clear);
            _master_script._bike_script._gear = 0;

            // _particle1 plays for target 1 and _particle2 for any other _last_target value.
            if(_master_script._last_target == 1){
                _particle1.Play();
            }else{
                _particle2.Play();
            }
            
            _text_clear.SetActive(true);
            if(_master_script._try == 1){
                _time_clear = _master_script._time1_1 + _master_script._time1_2;
                _time_clear1 = _master_script._time1_1;
                _time_clear2 = _master_script._time1_2;
            }
            if(_master_script._try == 2){
                _time_clear = _master_script._time2_1 + _master_script._time2_2;
                _time_clear1 = _master_script._time2_1;
                _time_clear2 = _master_script._time2_2;
            }
            if(_master_script._try == 3){
                _time_clear = _master_script._time3_1 + _master_script._time3_2;
                _time_clear1 = _master_script._time3_1;
                _time_clear2 = _master_script._time3_2;
            }
        }

        // Steps 1 and 2 wait 70 and 30 frames; the first ends with a voice clip and the second
        // reveals the time text.
        if(_state == 1 && _time > 70){
            _state = 2;
            _time = 0;
            
            _as.PlayOneShot(_se_man_pizzahere);
        }

        if(_state == 2 && _time > 30){
            _state = 3;
            _time = 0;

            _text_cleartime.SetActive(true);
        }
        // Each frame, each shown time rises by 1 until it is within 1 of its target and then snaps
        // to the exact value. E.g. for 12.4 the display reads 1.0, 2.0 and so on up to 12.0, then
        // 12.4.
        if(_state == 3){
            // A zero _order_location2 counts as a single-target order: the second timer is blanked
            // and only the first must finish.
            if(_master_script._order_location2 != 0){
                if(_time_now1 >= _time_clear1 - 1f && _time_now2 >= _time_clear2 - 1f){
                    _state = 4;
                    _time = 0;
                }
                if(_time_now2 < _time_clear2 - 1f){
                    _time_now2 ++;
                }else{
                    _time_now2 = _time_clear2;
                }
                _text_timer2.text = _time_now2.ToString("f1") + "s";
            }else{
                _text_timer2.text = "";
                if(_time_now1 >= _time_clear1 - 1f){
                    _state = 4;
                    _time = 0;
                }
            }
            if(_time_now1 < _time_clear1 - 1f){
                _time_now1 ++;
            }else{
                _time_now1 = _time_clear1;
            }
            _text_timer1.text = _time_now1.ToString("f1") + "s";
            // The count sound plays on every frame of step 3, including the frame that moves to
            // step 4.
            _as.PlayOneShot(_se_count);
        }

        if(_state == 4 && _time > 30){
            _state = 5;
            _time = 0;
            _stamp.SetActive(true);
            _smoke.SetActive(true);
            _as.PlayOneShot(_se_stamp1);
        }
        if(_state == 5){
            if(_time <= 5){
                // Scale shrinks from 1.5 at frame 0 by 0.1 per frame to 1.0 at frame 5, then holds
                // until step 6 begins at frame 7.
                _tr_stamp.localScale = new Vector3(1f + (0.5f - _time*0.1f), 1f + (0.5f - _time*0.1f), 1f);
            }
            if(_time >= 7){
                _state = 6;
                _time = 0;
                _as.PlayOneShot(_se_stamp2);
            }
        }
        if(_state == 6 && _time > 40){
            _state = 7;
            _time = 0;
            // Tries 1 and 2 show _menu; try 3 or later shows _menu2.
            if(_master_script._try < 3){
                _menu.SetActive(true);
            }else{
                _menu2.SetActive(true);
            }
            
            _tr_result.localPosition = new Vector3(600f, 0f, 0f);
            _result.SetActive(true);
            _as.PlayOneShot(_se_paper);
        }

        if(_state == 7){
            // Each frame, both menus move 1/20 of the remaining distance toward y = 0 at x = -630,
            // using _tr_menu's height for both; e.g. 1000 becomes 950, then 902.5.
            _takasa_menu = _tr_menu.localPosition.y;
            _tr_menu.localPosition = new Vector3(-630, _takasa_menu + (0f - _takasa_menu)/20f, 0);
            _tr_menu2.localPosition = new Vector3(-630, _takasa_menu + (0f - _takasa_menu)/20f, 0);
            if(_takasa_menu < -1f){
                _tr_menu.localPosition = new Vector3(-630, -0f, 0);
                _tr_menu2.localPosition = new Vector3(-630, -0f, 0);
                _state = 8;
                _time = 0;
            }
        }
    }
}
