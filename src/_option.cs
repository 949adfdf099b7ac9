/*
 * Applies left and right input on an options menu to the row selected by _UI_script._sousa, plays
 * a sound, flashes that row's arrow and refreshes its label. Language, volumes, FPS display,
 * _nannido and _shindou are written straight into _master_script. Resolution and fullscreen are
 * only edited in this component's own copies, which OnEnable loads from _master_script. Update
 * turns the navigate axis into a single edge-triggered press, so holding the stick changes a value
 * only once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class _option : MonoBehaviour
{
    public _master _master_script;
    /// <summary>
    /// Its _sousa value picks which row _right and _left act on.
    /// </summary>
    public _UI_action _UI_script;
    /// <summary>
    /// Stays "none" until the axis passes ±0.1, then holds "right" or "left" until the axis returns
    /// inside the dead zone, blocking further presses meanwhile.
    /// </summary>
    public string _input = "none";
    /// <summary>
    /// Each row has a left and a right _arrow, and its _on gives the brief pressed look.
    /// </summary>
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
    /// Working copy of the width, cycling through 1280, 1920, 2560, 3200 and 3840. Any other value
    /// is left unchanged by both arrows and gets no label.
    /// </summary>
    public int _resolution = 1920;
    /// <summary>
    /// Working copy only; toggling it here makes no Screen call.
    /// </summary>
    public bool _fullscreen = true;
    public _arrow _arrow_nannido_right;
    public _arrow _arrow_nannido_left;
    public _arrow _arrow_shindou_right;
    public _arrow _arrow_shindou_left;
    public TextMeshProUGUI _txt_volume_master;
    public TextMeshProUGUI _txt_volume_bgm;
    public TextMeshProUGUI _txt_resolution;
    public TextMeshProUGUI _txt_screen;
    public TextMeshProUGUI _txt_fps;
    public TextMeshProUGUI _txt_nannido;
    public TextMeshProUGUI _txt_shindou;
    public AudioSource _as;
    public AudioClip _se_confirm;
    /// <summary>
    /// Played instead of _se_confirm when a _nannido change is refused.
    /// </summary>
    public AudioClip _se_ng;
    void Start()
    {
    }
    /// <summary>
    /// Reloads the copies from the master each time the menu opens, so edits left from an earlier
    /// opening are replaced, and then repaints every label.
    /// </summary>
    void OnEnable()
    {
        _resolution = _master_script._resolution;
        _fullscreen = _master_script._fullscreen;

        _set_volume_text();
        _set_resolution_text();
        _set_screen_text();
        _set_fps_text();
        _set_nannido_text();
        _set_shindou_text();
    }


    void Update()
    {
        // A press is handled only from the idle state, so each tilt of the stick gives exactly one
        // _right or _left call.
        if (_input == "none")
        {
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
        else
        {
            // The axis must come back strictly inside (-0.1, 0.1) to release. A value of exactly
            // ±0.1 neither presses nor releases.
            if (_master_script._input_navigate.x > -0.1f && _master_script._input_navigate.x < 0.1f)
            {
                _input = "none";
            }
        }

    }
    /// <summary>
    /// Each row check is a separate if, and only one can match the single _sousa value. Any _sousa
    /// outside 31–35 and 38–40 does nothing.
    /// </summary>
    void _right()
    {
        if (_UI_script._sousa == 31)
        {
            // Cycles jp → en → ch → jp. Any other code is left as it is, but the confirm sound and
            // the arrow flash below still happen.
            if (_master_script._gengo == "jp") _master_script._gengo = "en";
            else if (_master_script._gengo == "en") _master_script._gengo = "ch";
            else if (_master_script._gengo == "ch") _master_script._gengo = "jp";

            _as.PlayOneShot(_se_confirm);
            _arrow_gengo_right._on();
        }
        if (_UI_script._sousa == 32)
        {
            // Steps up by 0.1 and wraps to 0 once the value is 0.95 or more, so 0.9 goes to 1.0
            // and then 1.0 goes to 0. The 0.95 threshold tolerates float drift from repeated 0.1
            // additions.
            if (Mathf.Abs(_master_script._master_volume) < 0.95f) _master_script._master_volume += 0.1f;
            else _master_script._master_volume = 0;
            // Called after the field changes, so _set_volume sees the new value.
            _master_script._set_volume();
            _as.PlayOneShot(_se_confirm);
            _arrow_volume_right._on();
            _set_volume_text();
        }
        if (_UI_script._sousa == 33)
        {
            // Same step-and-wrap as the master volume, applied to _music_volume_max.
            if (Mathf.Abs(_master_script._music_volume_max) < 0.95f) _master_script._music_volume_max += 0.1f;
            else _master_script._music_volume_max = 0;
            _master_script._set_volume();
            _as.PlayOneShot(_se_confirm);
            _arrow_bgm_right._on();
            _set_volume_text();
        }
        if (_UI_script._sousa == 34)
        {
            // The else-if chain makes exactly one step per press, wrapping 3840 back to 1280.
            if (_resolution == 1280) _resolution = 1920;
            else if (_resolution == 1920) _resolution = 2560;
            else if (_resolution == 2560) _resolution = 3200;
            else if (_resolution == 3200) _resolution = 3840;
            else if (_resolution == 3840) _resolution = 1280;
            _as.PlayOneShot(_se_confirm);
            _arrow_resolution_right._on();
            _set_resolution_text();
        }
        if (_UI_script._sousa == 35)
        {
            if (_fullscreen) _fullscreen = false;
            else _fullscreen = true;
            _as.PlayOneShot(_se_confirm);
            _arrow_screen_right._on();
            _set_screen_text();
        }
        if (_UI_script._sousa == 38)
        {
            // _show_fps and the _obj_fps object are flipped together, so the flag and the visible
            // counter stay in step.
            if (_master_script._show_fps)
            {
                _master_script._show_fps = false; _master_script._obj_fps.SetActive(false);
            }
            else
            {
                _master_script._show_fps = true; _master_script._obj_fps.SetActive(true);
            }
            _as.PlayOneShot(_se_confirm);
            _arrow_fps_right._on();
            _set_fps_text();
        }
        if (_UI_script._sousa == 39)
        {
            // Refused with the NG sound while _state is at least 1 and _time_table is 1. In that
            // case the value, the arrow and the label are all left unchanged.
            if (_master_script._state >= 1 && _master_script._time_table == 1) _as.PlayOneShot(_se_ng);
            else
            {
                // 2 becomes 1, and every other value becomes 2.
                if (_master_script._nannido == 2) _master_script._nannido = 1;
                else _master_script._nannido = 2;
                _as.PlayOneShot(_se_confirm);
                _arrow_nannido_right._on();
                _set_nannido_text();
            }
        }
        if (_UI_script._sousa == 40)
        {
            if (_master_script._shindou)
            {
                _master_script._shindou = false;
            }
            else
            {
                _master_script._shindou = true;
            }
            _as.PlayOneShot(_se_confirm);
            _arrow_shindou_right._on();
            _set_shindou_text();
        }
    }
    /// <summary>
    /// Mirrors _right in reverse. Language goes jp → ch → en → jp, the volumes step down and wrap
    /// to 1, and resolution steps down, wrapping 1280 to 3840. The boolean rows and the _nannido
    /// row behave exactly as they do for right.
    /// </summary>
    void _left()
    {
        if (_UI_script._sousa == 31)
        {
            if (_master_script._gengo == "jp") _master_script._gengo = "ch";
            else if (_master_script._gengo == "ch") _master_script._gengo = "en";
            else if (_master_script._gengo == "en") _master_script._gengo = "jp";
            
            _as.PlayOneShot(_se_confirm);
            _arrow_gengo_left._on();
        }
        if (_UI_script._sousa == 32)
        {
            // Steps down by 0.1 while the value is above 0.05, and wraps from about 0 to 1. So 0.1
            // goes to 0.0, and then 0.0 goes to 1.0.
            if (Mathf.Abs(_master_script._master_volume) > 0.05f) _master_script._master_volume -= 0.1f;
            else _master_script._master_volume =1f;
            _master_script._set_volume();
            _as.PlayOneShot(_se_confirm);
            _arrow_volume_left._on();
            _set_volume_text();
        }
        if (_UI_script._sousa == 33)
        {
            // Same step-down-and-wrap, applied to _music_volume_max.
            if (Mathf.Abs(_master_script._music_volume_max) > 0.05f) _master_script._music_volume_max -= 0.1f;
            else _master_script._music_volume_max =1f;
            _master_script._set_volume();
            _as.PlayOneShot(_se_confirm);
            _arrow_bgm_left._on();
            _set_volume_text();
        }
        if (_UI_script._sousa == 34)
        {
            // The downward cycle is 3840 → 3200 → 2560 → 1920 → 1280 → 3840.
            if (_resolution == 1280) _resolution = 3840;
            else if (_resolution == 1920) _resolution = 1280;
            else if (_resolution == 2560) _resolution = 1920;
            else if (_resolution == 3200) _resolution = 2560;
            else if (_resolution == 3840) _resolution = 3200;
            _as.PlayOneShot(_se_confirm);
            _arrow_resolution_left._on();
            _set_resolution_text();
        }
        if (_UI_script._sousa == 35)
        {
            // Left and right both just flip the flag, so either arrow toggles it.
            if (_fullscreen) _fullscreen = false;
            else _fullscreen = true;
            _as.PlayOneShot(_se_confirm);
            _arrow_screen_left._on();
            _set_screen_text();
        }
        if (_UI_script._sousa == 38)
        {
            if (_master_script._show_fps)
            {
                _master_script._show_fps = false; _master_script._obj_fps.SetActive(false);
            }
            else
            {
                _master_script._show_fps = true; _master_script._obj_fps.SetActive(true);
            }
            _as.PlayOneShot(_se_confirm);
            _arrow_fps_left._on();
            _set_fps_text();
        }
        if (_UI_script._sousa == 39)
        {
            // Same lock as in _right; while it holds, the _nannido row ignores input apart from
            // the NG sound.
            if (_master_script._state >= 1 && _master_script._time_table == 1) _as.PlayOneShot(_se_ng);
            else
            {
                if (_master_script._nannido == 2) _master_script._nannido = 1;
                else _master_script._nannido = 2;
                _as.PlayOneShot(_se_confirm);
                _arrow_nannido_left._on();
                _set_nannido_text();
            }
        }
        if (_UI_script._sousa == 40)
        {
            if (_master_script._shindou)
            {
                _master_script._shindou = false;
            }
            else
            {
                _master_script._shindou = true;
            }
            _as.PlayOneShot(_se_confirm);
            _arrow_shindou_left._on();
            _set_shindou_text();
        }
    }
    /// <summary>
    /// Picks the zero-pad width by range, and the "0" formats round, which hides float drift from
    /// stepping. For example, 0 prints "0%", 0.3 prints "30%", and 1.0 prints "100%".
    /// </summary>
    void _set_volume_text()
    {
        if (_master_script._master_volume < 0.05f) _txt_volume_master.text = (_master_script._master_volume * 100).ToString("0") + "%";
        else if (_master_script._master_volume < 0.95f) _txt_volume_master.text = (_master_script._master_volume * 100).ToString("00") + "%";
        else _txt_volume_master.text = (_master_script._master_volume * 100).ToString("000") + "%";

        // Same formatting rules, applied to the music volume label.
        if (_master_script._music_volume_max < 0.05f) _txt_volume_bgm.text = (_master_script._music_volume_max * 100).ToString("0") + "%";
        else if (_master_script._music_volume_max < 0.95f) _txt_volume_bgm.text = (_master_script._music_volume_max * 100).ToString("00") + "%";
        else _txt_volume_bgm.text = (_master_script._music_volume_max * 100).ToString("000") + "%";
    }
    /// <summary>
    /// Only the five widths in the cycle have labels; any other value leaves the previous text in
    /// place.
    /// </summary>
    void _set_resolution_text()
    {
        if (_resolution == 1280) _txt_resolution.text = "1280 * 720";
        if (_resolution == 1920) _txt_resolution.text = "1920 * 1080";
        if (_resolution == 2560) _txt_resolution.text = "2560 * 1440";
        if (_resolution == 3200) _txt_resolution.text = "3200 * 1800";
        if (_resolution == 3840) _txt_resolution.text = "3840 * 2160";
    }
    void _set_screen_text()
    {
        if (_fullscreen) _txt_screen.text = "FullScreen";
        if (!_fullscreen) _txt_screen.text = "Window";
    }
    void _set_fps_text()
    {
        if (_master_script._show_fps) _txt_fps.text = "ON";
        else _txt_fps.text = "OFF";
    }
    /// <summary>
    /// The value 2 shows "Biker", and every other value shows "Casual".
    /// </summary>
    void _set_nannido_text()
    {
        if (_master_script._nannido == 2) _txt_nannido.text = "Biker";
        else _txt_nannido.text = "Casual";
    }
    void _set_shindou_text()
    {
        if (_master_script._shindou) _txt_shindou.text = "ON";
        else _txt_shindou.text = "OFF";
    }
}
