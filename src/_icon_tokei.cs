/*
 * Animates a timer icon from the state of _UI_script. While that state is 4, the icon rocks slowly
 * and a timer sound starts once. When the state leaves 4, the icon shakes, an alarm plays, and the
 * icon grows and then shrinks back. The local _state marks the grow phase (0) and the shrink phase
 * (1), and only OnEnable returns it to 0.
 */
using UnityEngine;

public class _icon_tokei : MonoBehaviour
{
    public _UI_pizza _UI_script;
    /// <summary>
    /// _time has three uses: 0 means the timer sound has not started, -1 means it is playing, and
    /// positive values count frames down to 1.
    /// </summary>
    int _time;
    int _state;
    public RectTransform _tr;
    float _kaiten = 0;
    public AudioSource _as;
    public AudioClip _se_timer_slow;
    public AudioClip _se_timer_mid;
    public AudioClip _se_timer_high;
    public AudioClip _se_timer_alarm;
    int _state_rotate = 1;
    float _size = 300;

    // Start is called before the first frame update
    void Start()
    {
    }

    private void OnEnable() 
    {
        _time = 0;
        _state = 0;
        _size = 300;
        _tr.sizeDelta = new Vector2(300, 300);    
    }

    // Update is called once per frame
    void Update()
    {
        if(_state == 0)
        {
            if(_UI_script._state == 4)
            {
                // The two direction checks are separate ifs. A flip in the first one lets the
                // second step back in the same frame, which keeps _kaiten oscillating around ±10.
                if(_state_rotate == 1)
                {
                    _kaiten += 0.1f;

                    if(_kaiten > 10)
                    {
                        _state_rotate *= -1;
                    }                    
                }
                if(_state_rotate == -1)
                {
                    _kaiten -= 0.1f;
                    
                    if(_kaiten < - 10)
                    {
                        _state_rotate *= -1;   
                    }     
                }        

                if(_time == 0)
                {
                    _time = -1;
                    _as.clip = _se_timer_mid;
                    _as.Play();
                }
            }
            else
            {
                if(_state_rotate == 1)
                {
                    _kaiten += 10 * 1;

                    if(_kaiten > 10)
                    {
                        _state_rotate *= -1;
                    }                    
                }
                if(_state_rotate == -1)
                {
                    _kaiten -= 10 * 1;
                    
                    if(_kaiten < - 10)
                    {
                        _state_rotate *= -1;   
                    }     
                } 

                // This runs once: setting _time to 60 starts the grow countdown. If the state left
                // 4 before the timer sound started, _time goes from 0 to -1 below, and the alarm
                // fires on the next frame instead.
                if(_time == -1)
                {
                    _time = 60;
                    _as.Stop();
                    _as.PlayOneShot(_se_timer_alarm);
                }        
                   
                _time--;
                _size++;
                
                // When entered from the timer sound, the alarm frame drops _time to 59, so
                // reaching 1 takes 59 frames and _size peaks at 359. The shrink branch then needs
                // 59 decrements to bring it back to 300.
                if(_time == 1)
                {
                    _time = 0;
                    _state = 1;
                    _time = 60;
                    _kaiten = 0;
                }
            }
        }
        else
        {
            if(_time > 1)
            {
                _time--;
                _size--;
            }            
            if(_time == 1)
            {
                _time = 0;
                _size = 300;
            }
        }

        _tr.localEulerAngles = new Vector3(0, 0, _kaiten);      
        _tr.sizeDelta = new Vector2(_size, _size);      
    }
}
