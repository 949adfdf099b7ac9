/*
 * Drives the rider's shake. Each frame, unless the game is paused, it reads wheel contact, brake
 * and accel input and speed from _bike and picks a shake type. When that type outranks the one
 * already running, it triggers a downward offset of _tr_driver, with side effects on _futa,
 * _shindou, audio and particles. A damped spring then returns the offset to zero over the
 * following frames. _hosei_futa scales the push given to _futa_script._sokudo and is recomputed
 * from the current try's crash counters.
 */
using UnityEngine;

public class _body : MonoBehaviour
{
    public _master _master_script;
    public _bike _bike_script;
    public _futa _futa_script;
    public _shindou _shindou_script;
    public _suiteki_kanri _suiteki_script;

    public Transform _tr_driver;
    private float _sy1, _sy2, _sokudo_suihei;
    /// <summary>
    /// Multiplier on the _futa_script._sokudo kick of every shake; it is 0.25, 0.5 or 1 depending
    /// on how many crashes the current try has.
    /// </summary>
    private float _hosei_futa = 0.1f;
    /// <summary>
    /// Local position of this object captured in Start; _tr_driver is always placed at this base
    /// plus the _zure offsets.
    /// </summary>
    public Vector3 _syoki;
    public float _zure_x, _zure_y, _zure_z, _spring_y;
    public AudioSource _as;
    public AudioClip _se_shake, _se_shake2, _se_mizushibuki;
    /// <summary>
    /// _type is the requested shake, _ninshiki the type that last triggered, and _time counts
    /// frames until both are cleared so a lower or equal type can fire again.
    /// </summary>
    public int _time, _type, _ninshiki;
    /// <summary>
    /// _state_chakuchi counts consecutive frames with a wheel off the ground; _yoyaku_shake is 1
    /// while a braking shake is booked but not yet fired.
    /// </summary>
    private int _state_chakuchi, _yoyaku_shake;
    public ParticleSystem _pa_chakuchi1, _pa_chakuchi2, _pa_chakuchi_mizushibuki1, _pa_chakuchi_mizushibuki2;
    private int _ninshiki_try;
    /// <summary>
    /// Cached sum of the six crash counters, so _hosei_futa is recomputed only on frames where that
    /// sum changes.
    /// </summary>
    private int _ninshiki_ziko = -1;

    // Start is called before the first frame update
    void Start()
    {
        _syoki = this.gameObject.transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs whenever _pause is not 1, and also while paused if the master state is above 2.
        if (_master_script._pause != 1 || _master_script._state > 2)
        {
            _sy1 = _bike_script._sokudo1.y;
            _sy2 = _bike_script._sokudo2.y;
            _sokudo_suihei = _bike_script._sokudo_suihei;

            if(_ninshiki_ziko != _master_script._ziko1_1 + _master_script._ziko1_2 + _master_script._ziko2_1 + _master_script._ziko2_2 + _master_script._ziko3_1 + _master_script._ziko3_2)
            {
                // _driver_hantei._syototsu increments these counters, so a crash raises the factor
                // for later shakes at once. Example: on try 2 with _ziko2_1 = 1 and _ziko2_2 = 1
                // the sum is 2, which falls in the 1 to 3 band and gives 0.5.
                _ninshiki_ziko = _master_script._ziko1_1 + _master_script._ziko1_2 + _master_script._ziko2_1 + _master_script._ziko2_2 + _master_script._ziko3_1 + _master_script._ziko3_2;

                if(_master_script._try == 1)
                {
                    // The current try's counts decide the factor: 4 or more crashes give 1, 1 to 3
                    // give 0.5, none gives 0.25.
                    if(_master_script._ziko1_1 + _master_script._ziko1_2 >= 4)
                    {
                        _hosei_futa = 1f;
                    }
                    else if(_master_script._ziko1_1 + _master_script._ziko1_2 >= 1)
                    {
                        _hosei_futa = 0.5f;
                    }
                    else
                    {
                        _hosei_futa = 0.25f;
                    }
                }
                else if (_master_script._try == 2)
                {
                    if (_master_script._ziko2_1 + _master_script._ziko2_2 >= 4)
                    {
                        _hosei_futa = 1f;
                    }
                    else if (_master_script._ziko2_1 + _master_script._ziko2_2 >= 1)
                    {
                        _hosei_futa = 0.5f;
                    }
                    else
                    {
                        _hosei_futa = 0.25f;
                    }
                }
                else if (_master_script._try == 3)
                {
                    if (_master_script._ziko3_1 + _master_script._ziko3_2 >= 4)
                    {
                        _hosei_futa = 1f;
                    }
                    else if (_master_script._ziko3_1 + _master_script._ziko3_2 >= 1)
                    {
                        _hosei_futa = 0.5f;
                    }
                    else
                    {
                        _hosei_futa = 0.25f;
                    }
                }
            }

            // This check runs after the counter block, so on the frame the try number changes the
            // reset to 0.25 overrides whatever was computed just above.
            if (_ninshiki_try != _master_script._try)
            {
                _ninshiki_try = _master_script._try;
                _hosei_futa = 0.25f;
            }

            //前後両ホイールが接地
            if (_bike_script._ground_front > 0 && _bike_script._ground_rear > 0)
            {
                //強ブレーキングシェイク
                if (Mathf.Abs(_sokudo_suihei) > 1f && _bike_script._input_brake.IsPressed())
                {
                    // A hard brake above horizontal speed 1 only books a shake; the booking is
                    // resolved further down once the bike slows or the input changes.
                    _yoyaku_shake = 1;
                    _state_chakuchi = 0;
                }
                //強着地シェイク
                else if (_state_chakuchi > 40)
                {
                    _state_chakuchi = 0;
                    // Reached on touchdown after more than 40 consecutive airborne frames, for
                    // example a 41-frame jump.
                    _type = 4;
                }
                //通常着地シェイク
                else
                {
                    // Every other grounded frame requests type 1, so the light nudge is requested
                    // continuously while riding and is held back only by the _ninshiki gate below.
                    _type = 1;
                    _state_chakuchi = 0;
                }
            }
            else
            {
                //着地してないから着地シェイクもブレーキングシェイクもしない。
                _state_chakuchi++;
            }

            //ブレーキを離すかアクセルオンなら予約キャンセル
            if (_yoyaku_shake == 1)
            {
                // Releasing the brake or pressing the accelerator drops the booking.
                if (_bike_script._input_brake.IsPressed() == false || _bike_script._input_accel.IsPressed() == true)
                {
                    _yoyaku_shake = 0;
                }
                //片輪でも空中なら予約キャンセル
                if (_bike_script._ground_front == -1 || _bike_script._ground_rear == -1)
                {
                    // A ground value of -1 on either wheel cancels the booking outright and skips
                    // the stop check below.
                    _yoyaku_shake = 0;
                }
                //直前に停止してたら予約キャンセル
                else if (_bike_script._sokudo_suihei < 0.5f)
                {
                    // Still booked and below horizontal speed 0.5, so the braking shake (type 3)
                    // is requested and the booking cleared.
                    _type = 3;
                    _yoyaku_shake = 0;
                }
            }

            //メインメニュー画面（TableMountain状態５）ではシェイクを着地に。
            if (_master_script._state == 5)
            {
                // Overrides whatever type was chosen above, including a type 2 queued by _syokika,
                // so the menu only ever gets the light nudge.
                _type = 1;
            }

            // Higher types pre-empt lower ones: with a type 1 running (_ninshiki 1), a hard
            // landing (4) still fires, but another type 1 waits until _time clears _ninshiki.
            if (_bike_script._dead == 0 && _type > _ninshiki )
            {
                _ninshiki = _type;

                //強着地シェイク
                if (_type == 4)
                {
                    _shake5();
                }

                //弱ブレーキングシェイク
                if (_type == 3)
                {
                    _shake4();
                }


                //強加速の加速制御（アクセル押し始め）
                if (_type == 2)
                {
                    // A type 2 consumed in master state 0 produces no shake but still sets
                    // _ninshiki to 2.
                    if (_master_script._state == 0)
                    {
                        //スタートダッシュでは制御しない。
                    }
                    else
                    {
                        _shake2();//バカつき
                    }
                }


                //弱加速の加速制御（速度変わる時）
                if (_type == 1)
                {
                    // The offset deepens with gear and drops to -0.001 once the handle input is
                    // 0.1 or more off centre; gear 0 ignores the handle, and a gear outside 0 to 5
                    // keeps the previous _zure_y.
                    if (_bike_script._gear == 0)
                    {
                        _zure_y = -0.003f;
                    }
                    if (_bike_script._gear == 1)
                    {
                        if (Mathf.Abs(_bike_script._input_handle.x) < 0.1f)
                        {
                            _zure_y = -0.005f;
                        }
                        else
                        {
                            _zure_y = -0.001f;
                        }
                    }
                    if (_bike_script._gear == 2)
                    {
                        if (Mathf.Abs(_bike_script._input_handle.x) < 0.1f)
                        {
                            _zure_y = -0.007f;
                        }
                        else
                        {
                            _zure_y = -0.001f;
                        }
                    }
                    if (_bike_script._gear == 3)
                    {
                        if (Mathf.Abs(_bike_script._input_handle.x) < 0.1f)
                        {
                            _zure_y = -0.008f;
                        }
                        else
                        {
                            _zure_y = -0.001f;
                        }
                    }
                    if (_bike_script._gear == 4)
                    {
                        if (Mathf.Abs(_bike_script._input_handle.x) < 0.1f)
                        {
                            _zure_y = -0.009f;
                        }
                        else
                        {
                            _zure_y = -0.001f;
                        }
                    }
                    if (_bike_script._gear == 5)
                    {
                        if (Mathf.Abs(_bike_script._input_handle.x) < 0.1f)
                        {
                            _zure_y = -0.009f;
                        }
                        else
                        {
                            _zure_y = -0.001f;
                        }
                    }
                    // The spring velocity starts at half the offset with the opposite sign, for
                    // example -0.008 gives +0.004.
                    _spring_y = _zure_y / -2f;

                    // Trace: the trigger frame takes _time from 5 to 4, and the next three frames
                    // reach 1 and clear it. A grounded rider therefore gets a new type 1 nudge
                    // every fourth frame.
                    _time = 5;
                }
            }

            if (_time > 1)
            {
                _time--;
            }

            // 1 marks the end of a window, and 0 means idle and does nothing.
            if (_time == 1)
            {
                _time = 0;
                _type = 0;
                _ninshiki = 0;
            }

            // Damped spring: the offset integrates the velocity, and the velocity is pulled back
            // by a tenth of the offset and keeps 90 percent. Example: offset -0.008 with velocity
            // 0.004 gives offset -0.004 and velocity (0.004 + 0.0004) × 0.9 = 0.00396.
            if (Mathf.Abs(_spring_y) > 0.0001f)
            {
                _zure_y += _spring_y;
                _spring_y += _zure_y / (-10f);
                _spring_y *= 0.9f;
            }
            else
            {
                // Once the velocity is 0.0001 or less in magnitude, the offset snaps to 0 even if
                // it has not yet returned.
                _zure_y = 0f;
                _spring_y = 0f;
            }

            // This class never writes _zure_x or _zure_z.
            _tr_driver.localPosition = new Vector3(_syoki.x + _zure_x, _syoki.y + _zure_y, _syoki.z + _zure_z);
        }

        
    }


    /// <summary>
    /// Clearing _ninshiki guarantees the queued type 2 outranks whatever ran before. _check_input
    /// is called here, before any shake is evaluated.
    /// </summary>
    public void _syokika()
    {
        _type = 2;
        _ninshiki = 0;
        _shindou_script._check_input();//処理順を調整。加速度計算されてからブレーキ系の加速度制御をしたい。
    }

    /// <summary>
    /// Each shake follows one pattern: set an offset, start the spring at half of it reversed, lock
    /// for 40 frames, drop any booking, and kick _futa speed by a base value times _hosei_futa. For
    /// example, this shake adds 5 when the factor is 0.5.
    /// </summary>
    public void _shake2()
    {
        _zure_y = -0.05f;
        _spring_y = _zure_y / (-2f);
        _time = 40;
        _yoyaku_shake = 0;
        _futa_script._sokudo += 10f * _hosei_futa;
        _shindou_script._shindou_strong();
    }

    public void _shake3()
    {
        // Mildest variant: a base kick of 3, weak vibration and no sound.
        _zure_y = -0.01f;
        _spring_y = _zure_y / (-2f);
        _time = 40;
        _yoyaku_shake = 0;
        _futa_script._sokudo += 3f * _hosei_futa;
        _shindou_script._shindou_weak();
    }

    //弱加速
    public void _shake4()
    {
        // Fired by the braking stop (type 3); the base kick of 7 becomes 1.75 at factor 0.25.
        _zure_y = -0.03f;
        _spring_y = _zure_y / (-2f);
        _time = 40;
        _yoyaku_shake = 0;
        _futa_script._sokudo += 7f * _hosei_futa;
        _shindou_script._shindou_weak();

        //雨天PVのみ
        if (_master_script._week == 4 && _bike_script._ground_type == 1)
        {
            // The splash sound plays in addition to the normal shake sound, not instead of it.
            _as.PlayOneShot(_se_mizushibuki);
        }

        _as.PlayOneShot(_se_shake);
    }

    public void _shake5()
    {
        // Strongest variant: the offset of -0.15 starts the spring at +0.075, with a base kick of
        // 15.
        _zure_y = -0.15f;
        _spring_y = _zure_y / (-2f);
        _time = 40;
        _yoyaku_shake = 0;
        _futa_script._sokudo += 15f * _hosei_futa;
        _shindou_script._shindou_strong();

        //雨天PVのみ。慣性ドリフト発生中は着水扱い。（廊下なり陸地でも慣性ドリフト発生可能なので）
        if (_master_script._week == 4 && _bike_script._ground_type == 1)
        {
            _as.PlayOneShot(_se_mizushibuki);
            _pa_chakuchi_mizushibuki1.Play();
            _pa_chakuchi_mizushibuki2.Play();

            //スキー系スタックかゲームオーバー中ではないたら流される
            if (_suiteki_script._time < 0)
            {
                // Only when the _suiteki timer is negative does this landing switch it to type 2
                // and restart it at 0; a running timer is left alone.
                _suiteki_script._type = 2;
                _suiteki_script._time = 0;
            }

        }
        else
        {
            _pa_chakuchi1.Play();
            _pa_chakuchi2.Play();
        }
        // This sound plays on both the water and the ground branch.
        _as.PlayOneShot(_se_shake2);
    }
}
