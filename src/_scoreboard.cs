/*
 * Counts two displayed scores up together from 00 after a 30-frame delay, adding one every 3
 * frames with a tick sound. Each display stops once the shared count reaches that side's five-day
 * star total from _master_script. When both have stopped, _state becomes 1 and the finish sound
 * plays once.
 */
using UnityEngine;
using TMPro;

public class _scoreboard : MonoBehaviour
{
    public _master _master_script;
    public TextMeshProUGUI _txt_score_player;
    public TextMeshProUGUI _txt_score_lisa;
    int _time, _time2, _time_delay;
    public int _state;
    int _state_player, _state_lisa;
    public AudioSource _as;
    public AudioClip _se_count, _se_finish;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnEnable(){
        _time = 0;
        _time2 = 0;
        _time_delay = 30;
        _state = 0;
        _state_player = 0;
        _state_lisa = 0;
        _txt_score_player.text = "";
        _txt_score_lisa.text = "";
    }

    void Update(){
        if(_time_delay > 0){
            _time_delay --;
        }
        if(_time_delay == 0){
            // _time2 stops advancing once both sides are done, so no further ticks play.
            if((_state_player == 0 || _state_lisa == 0)){
                _time2 ++;
            }else{
                if(_state == 0){
                    _state = 1;
                    _as.PlayOneShot(_se_finish);
                }
                
            }
            if(_time2 == 3){
                _time2 = 0;
                _time ++;
                _as.PlayOneShot(_se_count);
            }
        }

        if(_state_player == 0){
            // "d2" pads to two digits, e.g. 7 shows as 07.
            _txt_score_player.text = _time.ToString("d2");
            // A total of 0 stops at once, since _time starts at 0.
            if(_time >= _master_script._star_day1 + _master_script._star_day2 + _master_script._star_day3 + _master_script._star_day4 + _master_script._star_day5){
                _state_player = 1;
            }
        }
        if(_state_lisa == 0){
            _txt_score_lisa.text = _time.ToString("d2");
            if(_time >= _master_script._star_day1_lisa + _master_script._star_day2_lisa + _master_script._star_day3_lisa + _master_script._star_day4_lisa + _master_script._star_day5_lisa){
                _state_lisa = 1;
            }
        }
    }
}
