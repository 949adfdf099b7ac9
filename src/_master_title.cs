/*
 * Title-scene controller that loads or wipes saved data through ES3, applies screen, audio, fog
 * and depth-of-field settings, plays looping title music and shows a smoothed frame-rate counter.
 * Awake runs before Start, so the values read by _load, or written back by _delete_data in demo
 * mode, are already in the fields when Start calls _set_screen and _set_volume. The settings live
 * in public fields: _set_screen, _set_volume and _save apply or store whatever those fields hold
 * when they are called.
 */
using UnityEngine;
using Beautify.Universal;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.InputSystem;

public class _master_title : MonoBehaviour
{
    public bool _demo;

    public Text _text_fps;

    /// <summary>
    /// Nine-slot history of per-frame rates, newest in _fps1; seeding with 100 keeps the first
    /// averages from being pulled toward zero before nine real samples exist.
    /// </summary>
    float _fps1 = 100f, _fps2 = 100f, _fps3 = 100f, _fps4 = 100f, _fps5 = 100f, _fps6 = 100f, _fps7 = 100f, _fps8 = 100f, _fps9 = 100f;

    public float _fps;
    /// <summary>
    /// Frames since the FPS text was last written; reset to 0 on reaching 9.
    /// </summary>
    int _fps_count;

    public PlayerInput _pi;
    /// <summary>
    /// Null until Start looks the actions up by name from _pi.
    /// </summary>
    public InputAction _input_reset, _input_map, _input_pause, _input_pauseUI, _input_submit, _input_cancel;
    /// <summary>
    /// Holds the last value delivered to _navigate and keeps it until the next callback.
    /// </summary>
    public Vector2 _input_navigate;
    public string _device;

    public int _week, _day;
    public string _gengo = "jp";

    public int _t_shinkou, _t_foodshop;

    public int _resolution = 1920;
    public bool _fullscreen = true;
    public bool _show_fps = true;
    public float _music_volume_max = 0.5f;
    public float _master_volume = 0.5f;
    public int _nannido = 2;
    public AudioSource _as;

    public AudioClip _bgm_title;

    public GameObject _obj_demo, _obj_fps;

    void Awake()
    {
        Application.targetFrameRate = 60;
        Cursor.visible = false;
        Time.timeScale = 1;

        // In demo mode, _delete_data resets progress and reloads the fields, and it does not
        // change scene because _demo is set; _show_fps is then forced on, overriding the value
        // just loaded.
        if (_demo)
        {
            _obj_demo.SetActive(true);
            _delete_data();
            _show_fps = true;
        }
        else
        {
            _obj_demo.SetActive(false);
            _load();
        }
        if (_show_fps)
        {
            _obj_fps.SetActive(true);
        }
        else
        {
            _obj_fps.SetActive(false);
        }

        //１週間ごとにsaveを囲む
        if (_week >= 5)
        {
            // Once the loaded _week is 5 or more, both counters go back to 1, for example 5
            // becomes 1. They are saved directly because _save does not write _week or _day.
            _week = 1;
            _day = 1;
            ES3.Save<int>("_week", _week);
            ES3.Save<int>("_day", _day);
            _save();
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Runs after Awake, so the loaded _resolution, _fullscreen and volume values are used
        // here.
        _set_screen();
        _set_volume();

        //shaderにつかわれているfogに向けて距離を入力
        RenderSettings.fogStartDistance = 10;
        RenderSettings.fogEndDistance = 1000;

        //PlayerInput情報を取得
        _input_reset = _pi.actions["Reset"];
        _input_map = _pi.actions["Map"];
        _input_pause = _pi.actions["Pause"];
        _input_submit = _pi.actions["Submit"];
        _input_cancel = _pi.actions["Cancel"];
        // Navigate is not cached here; _input_navigate is filled through the _navigate callback
        // instead.
        _input_pauseUI = _pi.actions["PauseUI"];

        AudioListener.volume = _master_volume;
        _as.volume = _music_volume_max;

        // Looping is set before Play so the title track repeats until _music_stop is called.
        _as.loop = true;
        _as.clip = _bgm_title;
        _as.Play();

        // Title screen starts with depth of field on and a focal length of 25.
        _focus_on();
    }

    // Update is called once per frame
    void Update()
    {
        // Instantaneous rate; a deltaTime of about 0.0167 s gives 60.
        _fps = 1f / Time.deltaTime;
        // Shift the history by one and drop the oldest sample before storing the newest in _fps1.
        _fps9 = _fps8;
        _fps8 = _fps7;
        _fps7 = _fps6;
        _fps6 = _fps5;
        _fps5 = _fps4;
        _fps4 = _fps3;
        _fps3 = _fps2;
        _fps2 = _fps1;
        _fps1 = _fps;
        // Mean of the nine samples, then rounded up: eight samples of 60 and one of 51 give 531/9
        // = 59, and 59.2 would become 60.
        _fps = (_fps1 + _fps2 + _fps3 + _fps4 + _fps5 + _fps6 + _fps7 + _fps8 + _fps9) / 9;
        _fps = Mathf.Ceil(_fps);

        //FPS更新
        _fps_count++;
        // The text is refreshed once every nine frames, about 6.7 times a second at 60 fps, while
        // _fps itself changes every frame.
        if (_fps_count >= 9)
        {
            _text_fps.text = "FPS" + _fps.ToString();
            _fps_count = 0;
        }


        // Re-read each frame so it follows switches between control schemes.
        _device = _pi.currentControlScheme;
    }

    //_input_navigateを定義する
    public void _navigate(InputAction.CallbackContext context)
    {
        // Copies the action's Vector2 so other code can read it from _input_navigate.
        _input_navigate = context.ReadValue<Vector2>();
    }

    //シーン遷移する前に音楽をとめる
    public void _music_stop()
    {
        _as.Stop();
    }

    //Volumesettingsを変更する
    public void _set_volume()
    {
        // AudioListener.volume scales all audio, while _as.volume affects only the music source;
        // call this after changing either field.
        AudioListener.volume = _master_volume;
        _as.volume = _music_volume_max;
    }

    //Dataloadをする
    void _load()
    {
        // Each key falls back to its default when it is absent. _gengo falls back to "en", so it
        // replaces the field's "jp" initializer when nothing is saved.
        _master_volume = ES3.Load<float>("_master_volume", 0.5f);
        _music_volume_max = ES3.Load<float>("_music_volume_max", 0.5f);
        _gengo = ES3.Load<string>("_gengo", "en");
        _resolution = ES3.Load<int>("_resolution", 1920);
        _fullscreen = ES3.Load<bool>("_fullscreen", true);
        _t_shinkou = ES3.Load<int>("_t_shinkou", 0);
        _t_foodshop = ES3.Load<int>("_t_foodshop", 0);
        _show_fps = ES3.Load<bool>("_show_fps", true);
        _nannido = ES3.Load<int>("_nannido", 2);
        _week = ES3.Load<int>("_week", 0);
        _day = ES3.Load<int>("_day", 1);
        _clear = ES3.Load<int>("_clear", 0);
        _hojo_int1 = ES3.Load<int>("_hojo_int1", 0);
        _hojo_int2 = ES3.Load<int>("_hojo_int2", 0);
        _hojo_int3 = ES3.Load<int>("_hojo_int3", 0);
        _hojo_float1 = ES3.Load<float>("_hojo_float1", 0f);
        _hojo_float2 = ES3.Load<float>("_hojo_float2", 0f);
        _hojo_float3 = ES3.Load<float>("_hojo_float3", 0f);
        // A stored resolution of 0 or an empty language string is replaced by its default and
        // written back at once through _save.
        if (_resolution == 0)
        {
            _resolution = 1920;
            _save();
        }
        if (_gengo == "")
        {
            _gengo = "en";
            _save();
        }

    }
    public int _clear;
    //Dataを保存する
    public void _save()
    {
        // Writes only the settings plus _t_shinkou and _t_foodshop; _week, _day, _clear and the
        // _hojo values are not written here.
        ES3.Save<float>("_master_volume", _master_volume);
        ES3.Save<float>("_music_volume_max", _music_volume_max);
        ES3.Save<string>("_gengo", _gengo);
        ES3.Save<int>("_resolution", _resolution);
        ES3.Save<bool>("_fullscreen", _fullscreen);
        ES3.Save<int>("_t_shinkou", _t_shinkou);
        ES3.Save<int>("_t_foodshop", _t_foodshop);
        ES3.Save<bool>("_show_fps", _show_fps);
        ES3.Save<int>("_nannido", _nannido);
    }

    //Dataを消す
    public void _delete_data()
    {
        // Overwrites each listed progress key with its starting value, mostly 0, but _day becomes
        // 1, _time_table -1, _nannido 2 and the _sentakushi keys 1 to 3.
        ES3.Save<int>("_t_shinkou", 0);
        ES3.Save<int>("_t_foodshop", 0);
        ES3.Save<string>("_name_player", "R");
        ES3.Save<int>("_money", 0);
        ES3.Save<int>("_star_day1", 0);
        ES3.Save<int>("_star_day2", 0);
        ES3.Save<int>("_star_day3", 0);
        ES3.Save<int>("_star_day4", 0);
        ES3.Save<int>("_star_day5", 0);
        ES3.Save<int>("_star_day1_lisa", 0);
        ES3.Save<int>("_star_day2_lisa", 0);
        ES3.Save<int>("_star_day3_lisa", 0);
        ES3.Save<int>("_star_day4_lisa", 0);
        ES3.Save<int>("_star_day5_lisa", 0);
        ES3.Save<int>("_week", 0);
        ES3.Save<int>("_day", 1);
        ES3.Save<int>("_time_table", -1);
        ES3.Save<int>("_sentakushi1", 1);
        ES3.Save<int>("_sentakushi2", 2);
        ES3.Save<int>("_sentakushi3", 3);
        ES3.Save<int>("_nannido", 2);
        ES3.Save<int>("_mochimono_cheese1", 0);
        ES3.Save<int>("_mochimono_cheese2", 0);
        ES3.Save<int>("_mochimono_cheese3", 0);
        ES3.Save<int>("_mochimono_cheese4", 0);
        ES3.Save<int>("_mochimono_cheese5", 0);
        ES3.Save<int>("_mochimono_meat1", 0);
        ES3.Save<int>("_mochimono_meat2", 0);
        ES3.Save<int>("_mochimono_meat3", 0);
        ES3.Save<int>("_mochimono_meat4", 0);
        ES3.Save<int>("_mochimono_meat5", 0);
        ES3.Save<int>("_mochimono_meat6", 0);
        ES3.Save<int>("_mochimono_seafood1", 0);
        ES3.Save<int>("_mochimono_seafood2", 0);
        ES3.Save<int>("_mochimono_seafood3", 0);
        ES3.Save<int>("_mochimono_seafood4", 0);
        ES3.Save<int>("_mochimono_vegetable1", 0);
        ES3.Save<int>("_mochimono_vegetable2", 0);
        ES3.Save<int>("_mochimono_vegetable3", 0);
        ES3.Save<int>("_mochimono_vegetable4", 0);
        ES3.Save<int>("_mochimono_vegetable5", 0);
        ES3.Save<int>("_mochimono_vegetable6", 0);
        ES3.Save<int>("_mochimono_vegetable7", 0);
        ES3.Save<int>("_mochimono_vegetable8", 0);
        ES3.Save<int>("_bought_foodshop1", 0);
        ES3.Save<int>("_bought_foodshop2", 0);
        ES3.Save<int>("_bought_foodshop3", 0);
        ES3.Save<int>("_talk_foodshop1", 0);
        ES3.Save<int>("_talk_foodshop2", 0);
        ES3.Save<int>("_talk_foodshop3", 0);
        ES3.Save<int>("_talk_foodshop4", 0);
        ES3.Save<int>("_talk_foodshop5", 0);
        ES3.Save<int>("_talk_foodshop6", 0);
        ES3.Save<int>("_talk_foodshop7", 0);
        ES3.Save<int>("_talk_foodshop8", 0);
        ES3.Save<int>("_mariage1_unlock", 0);
        ES3.Save<int>("_mariage2_unlock", 0);
        ES3.Save<int>("_mariage3_unlock", 0);
        ES3.Save<int>("_mariage4_unlock", 0);
        ES3.Save<int>("_mariage5_unlock", 0);
        ES3.Save<int>("_pineapple_shinja2", 0);
        ES3.Save<int>("_pineapple_shinja6", 0);
        ES3.Save<int>("_pineapple_shinja7", 0);
        ES3.Save<int>("_pineapple_shinja9", 0);

        ES3.Save<int>("_clear", 0);
        ES3.Save<int>("_hojo_int1", 0);
        ES3.Save<int>("_hojo_int2", 0);
        // These four keys take the fields' current values rather than constants, so their saved
        // contents carry through the reset.
        ES3.Save<int>("_hojo_int3", _hojo_int3);
        ES3.Save<float>("_hojo_float1", _hojo_float1);
        ES3.Save<float>("_hojo_float2", _hojo_float2);
        ES3.Save<float>("_hojo_float3", _hojo_float3);
        //アプリの再起動時にセーブデータ再取得するため処理追加
        _load();
        // Outside demo mode the game restarts from the "logo" scene; in demo mode Awake calls
        // this, and control stays in the title scene.
        if (!_demo)
        {
            SceneManager.LoadScene("logo");
        }
    }
    public int _hojo_int1, _hojo_int2, _hojo_int3;
    public float _hojo_float1, _hojo_float2, _hojo_float3;

    //Screenの状態を変更する
    public void _set_screen()
    {
        // Each supported width maps to a fixed 16:9 height, for example 1920 gives 1920×1080. Any
        // other value, such as 1600, matches no branch and leaves the current resolution as it is.
        if (_resolution == 1280)
        {
            Screen.SetResolution(1280, 720, _fullscreen);
        }
        else if (_resolution == 1920)
        {
            Screen.SetResolution(1920, 1080, _fullscreen);
        }
        else if (_resolution == 2560)
        {
            Screen.SetResolution(2560, 1440, _fullscreen);
        }
        else if (_resolution == 3200)
        {
            Screen.SetResolution(3200, 1800, _fullscreen);
        }
        else if (_resolution == 3840)
        {
            Screen.SetResolution(3840, 2160, _fullscreen);
        }
    }

    //BeautifyのFocusをやめる
    public void _focus_off()
    {
        // Override activates the parameter with the new value; here the focal length drops to 1
        // and depth of field is disabled.
        BeautifySettings.settings.depthOfFieldFocalLength.Override(1f);
        BeautifySettings.settings.depthOfFieldFocalLength.value = 1f;
        BeautifySettings.settings.depthOfField.Override(false);
    }

    //BeautifyのFocusをつける
    public void _focus_on()
    {
        // Counterpart of _focus_off: the focal length goes back to 25 and depth of field is
        // enabled again.
        BeautifySettings.settings.depthOfFieldFocalLength.Override(25f);
        BeautifySettings.settings.depthOfFieldFocalLength.value = 25f;
        BeautifySettings.settings.depthOfField.Override(true);
    }
}
