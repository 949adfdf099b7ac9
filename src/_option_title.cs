/*
 * Drives a set of left/right settings: Update turns the master's horizontal navigate input into
 * one _right or _left call per push, and that call changes whichever setting _UI_script._sousa
 * points at. Language, master volume, music volume and the FPS display are written straight to
 * _master_script, and _set_volume is called after each volume change. Resolution and screen mode
 * are stepped only in this script's own fields, which OnEnable copies from the master. After each
 * step a confirm sound plays, the matching arrow's _on is called and that setting's label is
 * redrawn.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class _option_title : MonoBehaviour
{
    public _master_title _master_script;
    public _UI_title _UI_script;

    /// <summary>
    /// Edge latch for the horizontal stick. "none" lets the next push past ±0.1 act, then "right"
    /// or "left" blocks further steps until x comes back inside (-0.1, 0.1), so holding the stick
    /// changes a setting only once.
    /// </summary>
    public string _input = "none";

    public _arrow _arrow_gengo_right;
    public _arrow _arrow_gengo_left;
    public _arrow _arrow_volume_right;
    public _arrow _arrow_volume_left;
    public _arrow _arrow_bgm_right;
    public _arrow _arrow_bgm_left;
    public _arrow _arrow_resolution_right;
    public _arrow _arrow_resolution_left;
    public _arrow _arrow_screen_right;
    public _arrow _arrow_screen_left;
    public _arrow _arrow_fps_right;
    public _arrow _arrow_fps_left;

    /// <summary>
    /// Screen width of the chosen preset. The stepping and label code know only 1280, 1920, 2560,
    /// 3200 and 3840, and leave any other value as it is.
    /// </summary>
    public int _resolution = 1920;
    public bool _fullscreen = true;

    public TextMeshProUGUI _txt_volume_master;
    public TextMeshProUGUI _txt_volume_bgm;
    public TextMeshProUGUI _txt_resolution;
    public TextMeshProUGUI _txt_screen;
    public TextMeshProUGUI _txt_fps;

    public AudioSource _as;
    public AudioClip _se_confirm;

    void Start()
    {
        
    }

    void OnEnable()
    {
        // The copies are taken before the labels are built, so the resolution and screen texts
        // show the master's current values each time this is enabled.
        _resolution = _master_script._resolution;
        _fullscreen = _master_script._fullscreen;

        _set_volume_text();
        _set_resolution_text();
        _set_screen_text();
        _set_fps_text();
    }


    void Update()
    {
        //コントローラー左右入力
        if (_input == "none") 
        {
            // Both directions are tested, but x cannot be above 0.1 and below -0.1 at once, so one
            // push gives one step.
            if (_master_script._input_navigate.x > 0.1f)
            {
                _input = "right";
                _right();
            }

            if (_master_script._input_navigate.x < -0.1f)
            {
                _input = "left";
                _left();
            
            }
           
        }
        else if(_master_script._input_navigate.x > -0.1f && _master_script._input_navigate.x < 0.1f) 
        {
            _input = "none";
        }
    }

    /// <summary>
    /// Steps the setting picked by _UI_script._sousa one place forward and wraps at the end: 21
    /// language, 22 master volume, 23 music volume, 24 resolution, 25 screen mode, 28 FPS display;
    /// other values change nothing.
    /// </summary>
    void _right()
    {

        if (_UI_script._sousa == 21)
        {
            // Cycles jp, en, ch, then back to jp. A _gengo outside these three is left as it is,
            // but the sound and arrow still play.
            if (_master_script._gengo == "jp")
            {
                _master_script._gengo = "en";
            }
            else if (_master_script._gengo == "en")
            {
                _master_script._gengo = "ch";
            }
            else if (_master_script._gengo == "ch")
            {
                _master_script._gengo = "jp";
            }

            _as.PlayOneShot(_se_confirm);
            _arrow_gengo_right._on();
        }

        if (_UI_script._sousa == 22)
        {
            // Adds 0.1 until the value reaches 0.95 or more, then wraps to 0, so 0.8 goes to 0.9,
            // then 1.0, then 0. Testing against 0.95 rather than 1 lets float rounding from
            // repeated 0.1 steps still count as full.
            if (Mathf.Abs(_master_script._master_volume) < 0.95f)
            {
                _master_script._master_volume += 0.1f;
            }
            else 
            {
                _master_script._master_volume = 0;
            }

            _master_script._set_volume();
            _as.PlayOneShot(_se_confirm);

            _arrow_volume_right._on();

            _set_volume_text();
        }

        if (_UI_script._sousa == 23)
        {
            // Same stepping as the master volume, on _music_volume_max, and the same _set_volume
            // call applies it.
            if (Mathf.Abs(_master_script._music_volume_max) < 0.95f)
            {
                _master_script._music_volume_max += 0.1f;
            }
            else
            {
                _master_script._music_volume_max = 0;
            }

            _master_script._set_volume();
            _as.PlayOneShot(_se_confirm);

            _arrow_bgm_right._on();

            _set_volume_text(); 
        }

        if (_UI_script._sousa == 24)
        {
            // Cycles 1280, 1920, 2560, 3200, 3840, then back to 1280. Only the local copy changes
            // here.
            if (_resolution == 1280)
            {
                _resolution = 1920;
            }
            else if (_resolution == 1920)
            {
                _resolution = 2560;
            }
            else if (_resolution == 2560)
            {
                _resolution = 3200;
            }
            else if (_resolution == 3200)
            {
                _resolution = 3840;
            }
            else if (_resolution == 3840)
            {
                _resolution = 1280;
            }

            _as.PlayOneShot(_se_confirm);

            _arrow_resolution_right._on();
            _set_resolution_text();
        }

        // Both directions flip the same flag, so _right and _left have the same effect on this
        // row.
        if (_UI_script._sousa == 25)
        {
            if (_fullscreen == true)
            {
                _fullscreen = false;
            }
            else
            {
                _fullscreen = true;
            }

            _as.PlayOneShot(_se_confirm);

            _arrow_screen_right._on();
            _set_screen_text();
        }

        if (_UI_script._sousa == 28)
        {
            // The flag and the FPS object's active state are switched together so they stay in
            // step.
            if (_master_script._show_fps == true)
            {
                _master_script._show_fps = false;
                _master_script._obj_fps.SetActive(false);
            }
            else
            {
                _master_script._show_fps = true;
                _master_script._obj_fps.SetActive(true);
            }

            _as.PlayOneShot(_se_confirm);

            _arrow_fps_right._on();
            _set_fps_text();
        }
    }



    /// <summary>
    /// Mirror of _right for the same _sousa values, stepping each setting one place back.
    /// </summary>
    void _left()
    {
        if (_UI_script._sousa == 21)
        {
            // Reverse of the _right order: jp, ch, en, then back to jp.
            if (_master_script._gengo == "jp")
            {
                _master_script._gengo = "ch";
            }
            else if (_master_script._gengo == "ch")
            {
                _master_script._gengo = "en";
            }
            else if (_master_script._gengo == "en")
            {
                _master_script._gengo = "jp";
            }


            _as.PlayOneShot(_se_confirm);
            _arrow_gengo_left._on();
        }

        if (_UI_script._sousa == 22)
        {
            // Subtracts 0.1 while the value is above 0.05 and wraps to 1 otherwise, so 0.1 goes to
            // 0.0 and then to 1. The 0.05 margin stops a near-zero rounding leftover from stepping
            // below zero.
            if (Mathf.Abs(_master_script._master_volume) > 0.05f)
            {
                _master_script._master_volume -= 0.1f;
            }
            else
            {
                _master_script._master_volume = 1;
            }

            _master_script._set_volume();
            _as.PlayOneShot(_se_confirm);

            _arrow_volume_left._on();
            _set_volume_text();
        }

        if (_UI_script._sousa == 23)
        {
            if (Mathf.Abs(_master_script._music_volume_max) > 0.05f)
            {
                _master_script._music_volume_max -= 0.1f;
            }
            else
            {
                _master_script._music_volume_max = 1;
            }

            _master_script._set_volume();
            _as.PlayOneShot(_se_confirm);

            _arrow_bgm_left._on();
            _set_volume_text();
        }

        if (_UI_script._sousa == 24)
        {
            // Reverse of the _right cycle, so 1280 wraps to 3840.
            if (_resolution == 1280)
            {
                _resolution = 3840;
            }
            else if (_resolution == 1920)
            {
                _resolution = 1280;
            }
            else if (_resolution == 2560)
            {
                _resolution = 1920;
            }
            else if (_resolution == 3200)
            {
                _resolution = 2560;
            }
            else if (_resolution == 3840)
            {
                _resolution = 3200;
            }

            _as.PlayOneShot(_se_confirm);

            _arrow_resolution_left._on();
            _set_resolution_text();
        }

        if (_UI_script._sousa == 25)
        {
            if (_fullscreen == true)
            {
                _fullscreen = false;
            }
            else
            {
                _fullscreen = true;
            }

            _as.PlayOneShot(_se_confirm);

            _arrow_screen_left._on();
            _set_screen_text();
        }

        if (_UI_script._sousa == 28)
        {
            if (_master_script._show_fps == true)
            {
                _master_script._show_fps = false;
                _master_script._obj_fps.SetActive(false);
            }
            else
            {
                _master_script._show_fps = true;
                _master_script._obj_fps.SetActive(true);
            }

            _as.PlayOneShot(_se_confirm);

            _arrow_fps_left._on();
            _set_fps_text();
        }
    }

    /// <summary>
    /// Scales the 0–1 volume to a percent and picks a format by range: below 0.05 uses "0" (0 gives
    /// "0%"), below 0.95 uses "00" (0.3 gives "30%"), and above that "000" (1.0 gives "100%"). The
    /// formats also round away float error such as 30.000001.
    /// </summary>
    void _set_volume_text()
    {
        if (_master_script._master_volume < 0.05f)
        {
            _txt_volume_master.text = (_master_script._master_volume * 100).ToString("0") + "%";
        }
        else if (_master_script._master_volume < 0.95f)
        {
            _txt_volume_master.text = (_master_script._master_volume * 100).ToString("00") + "%";
        }
        else
        {
            _txt_volume_master.text = (_master_script._master_volume * 100).ToString("000") + "%";
        }

        if (_master_script._music_volume_max < 0.05f)
        {
            _txt_volume_bgm.text = (_master_script._music_volume_max * 100).ToString("0") + "%";
        }
        else if (_master_script._music_volume_max < 0.95f)
        {
            _txt_volume_bgm.text = (_master_script._music_volume_max * 100).ToString("00") + "%";
        }
        else
        {
            _txt_volume_bgm.text = (_master_script._music_volume_max * 100).ToString("000") + "%";
        }

    }

    /// <summary>
    /// Builds the width × height text for each known preset. Any other width leaves the previous
    /// text in place.
    /// </summary>
    void _set_resolution_text()
    {
        if (_resolution == 1280)
        {
            _txt_resolution.text = "1280 * 720";
        }
        if (_resolution == 1920)
        {
            _txt_resolution.text = "1920 * 1080";
        }
        if (_resolution == 2560)
        {
            _txt_resolution.text = "2560 * 1440";
        }
        if (_resolution == 3200)
        {
            _txt_resolution.text = "3200 * 1800";
        }
        if (_resolution == 3840)
        {
            _txt_resolution.text = "3840 * 2160";
        }

    }

    void _set_screen_text()
    {
        if (_fullscreen == true)
        {
            _txt_screen.text = "FullScreen";
        }
        if (_fullscreen == false)
        {
            _txt_screen.text = "Window";
        }
    }

    /// <summary>
    /// Reads the master's flag, which _right and _left update before calling this.
    /// </summary>
    void _set_fps_text() 
    {
        if (_master_script._show_fps == true)
        {
            _txt_fps.text = "ON";
        }
        else 
        {
            _txt_fps.text = "OFF";
        }
    }
}
