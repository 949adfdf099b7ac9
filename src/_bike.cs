/*
 * Runs a physics-driven bike once per frame from Input System actions and shared game state held
 * on _master_script. Update counts down frame timers, raises a throttle value through five gear
 * bands while accelerate is held, and handles braking, reversing and roll. It then pushes the
 * Rigidbody with force and torque scaled by the horizontal distance covered over the last four
 * frames. Ground contact lives in _ground_front and _ground_rear; Update only ever lowers them by
 * one per unpaused frame, so contact lapses unless they are set again. _handle and _balance store
 * stick vectors for Update to use, _syokika prepares a fresh run, and _fukki_syori moves the bike
 * to a recovery point.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class _bike : MonoBehaviour
{
    public _master _master_script;
    public _UI_action _UI_script;
    public _driver_hantei _driver_script;
    public _body _body_script;
    public _shindou _shindou_script;
    public _camera_bike _camera_script;
    public _action _action_script;

    public Rigidbody _rb;
    public Transform _tr;
    /// <summary>
    /// _rot holds the raw local Euler angles; _rot_x, _rot_y and _rot_z are the same angles mapped
    /// into -180..180, and the *2 fields keep the raw copies used for that mapping.
    /// </summary>
    public Vector3 _rot;
    public float _rot_x;
    public float _rot_y;
    public float _rot_z;
    public float _rot_x2;
    public float _rot_y2;
    public float _rot_z2;
    /// <summary>
    /// Spawn position captured in Start; _syokika returns here whenever _t_drive falls outside
    /// every tutorial band.
    /// </summary>
    public Vector3 _pos_syoki;
    /// <summary>
    /// Throttle value used directly as the drive force. It rises to 100 through the gears, eases
    /// back toward 0 when released, and can reach -30 in reverse.
    /// </summary>
    public float _accel;
    public int _ground_front;
    public int _ground_rear;
    public Transform _tr_secchi;
    public int _ground_type;

    /// <summary>
    /// The five most recent positions, newest first, shifted by one each frame in Update to measure
    /// movement without reading Rigidbody velocity.
    /// </summary>
    public Vector3 _ichi1;
    public Vector3 _ichi2;
    public Vector3 _ichi3;
    public Vector3 _ichi4;
    public Vector3 _ichi5;
    public Vector3 _sokudo1;
    public Vector3 _sokudo2;
    public Vector3 _sokudo3;
    /// <summary>
    /// Horizontal length of the four-frame displacement in world units per four frames, not per
    /// second. It gates braking, drift, foot and steering logic.
    /// </summary>
    public float _sokudo_suihei;
    public float _sokudo_suichoku;
    /// <summary>
    /// Heading of travel in degrees, 0 along +z and positive toward +x. _angle_bike is the bike's
    /// yaw in the same -180..180 range, so the two can be compared directly.
    /// </summary>
    public float _angle_sokudo;
    public float _angle_bike;
    public float _angle_bike2;

    public PlayerInput _pi;
    public InputAction _input_accel;
    public InputAction _input_brake;
    public InputAction _input_camera;
    /// <summary>
    /// _input_handle is the steering vector Update applies. _input_handle2 is a working copy, and
    /// _input_handle3 keeps the last unmodified stick read so _handle_hosei can restore it.
    /// </summary>
    public Vector2 _input_handle;
    public Vector2 _input_balance;
    public Vector2 _input_handle2;
    public Vector2 _input_handle3;

    public ParticleSystem _pa_kemuri;
    public ParticleSystem _pa_haiki;
    public ParticleSystem _pa_spark_drift;
    public ParticleSystem _pa_spark_drift2;
    /// <summary>
    /// Set to 1 once the second drift spark has been started, so it plays only once per drift while
    /// the front is down.
    /// </summary>
    public int _state_drift_front;

    public _ashi _ashi_r_script;
    public _ashi _ashi_l_script;

    public AudioSource _as;
    public AudioClip _se_brake;
    public AudioClip _se_fukashi;
    public AudioClip _se_shift;
    public AudioClip _se_drift;
    public AudioClip _se_OB;

    /// <summary>
    /// Frame timers. For brake and drift, 1 is the expiry step that stops the effect, so a value of
    /// 30 stops it 29 frames later.
    /// </summary>
    public int _time_brake;
    public int _time_drift;
    public int _state_back;
    public int _time_fukashi;

    public GameObject _light;
    public Transform _tr_light;

    /// <summary>
    /// Start state: 0 waits for the game to begin, 1 has physics running, and 2 is frozen kinematic
    /// once _master_script._target reaches 0.
    /// </summary>
    public int _reset;

    /// <summary>
    /// Any nonzero value blocks throttle, brake, steering and balance input; falling out of the
    /// course sets it to 3.
    /// </summary>
    public int _dead;

    /// <summary>
    /// Last gear whose wheel hit-box scale was applied, so each scale is written only once per gear
    /// change.
    /// </summary>
    private int _ninshiki_gear;

    public int _gear = 1;

    public int _tire_front = 1;
    public int _tire_rear = 1;

    public Transform _tr_tire_f;
    public Transform _tr_tire_r;
    public Transform _tr_tire_hantei_f;
    public Transform _tr_tire_hantei_r;

    private GameObject _tire_f;
    private GameObject _tire_r;
    public GameObject _tire1;
    public GameObject _tire2;
    public GameObject _tire11;
    public GameObject _tire12;

    public float _tire_hankei;

    public GameObject _camera_front;

    /// <summary>
    /// While this is 1 and a wheel is grounded with the brake released, _driver_script._syototsu is
    /// called on every such frame.
    /// </summary>
    public int _fukiage;

    /// <summary>
    /// Recoveries left: _syokika sets 2 on difficulty 1 and 1 on difficulty 2, _fukki_syori uses
    /// one, and falling out zeroes it.
    /// </summary>
    public int _fukki;

    public GameObject _obj_ob;

    public Transform _tr_tutorial1;
    public Transform _tr_tutorial2;
    public Transform _tr_tutorial3;
    public Transform _tr_tutorial4;
    public Transform _tr_tutorial5;
    public Transform _tr_tutorial6;
    
    public Transform _tr_d_target;

    public Transform _tr_fukki;
    /// <summary>
    /// Set to 2 by _fukki_syori. Update lowers it to 1 on the next frame and then releases physics
    /// with a small impulse.
    /// </summary>
    public int _time_fukki;

    /// <summary>
    /// Frames of blocked input after a recovery. It counts down only while the rear wheel is
    /// grounded during play, so time in the air does not use it up.
    /// </summary>
    public int _time_kisei;
    /// <summary>
    /// While nonzero, _handle discards the stick's y component; Update counts it down every frame.
    /// </summary>
    public int _time_kisei2;
    /// <summary>
    /// Steering torque multiplier: 1.25 on difficulty 1, 1 otherwise, recomputed only when the
    /// difficulty changes.
    /// </summary>
    private float _hosei_handle = 1;
    private int _ninshiki_nannido = 1;
    /// <summary>
    /// Fills the position history with the current position so the first speed reading is zero. It
    /// then looks up the actions by name and runs _syokika, which needs _pos_syoki already set.
    /// </summary>
    void Start()
    {
        _ichi1 = _tr.position;
        _ichi2 = _tr.position;
        _ichi3 = _tr.position;
        _ichi4 = _tr.position;
        _ichi5 = _tr.position;

        _pos_syoki = _tr.position;

        _input_accel = _pi.actions[("Accel")];
        _input_brake = _pi.actions[("Brake")];
        _input_camera = _pi.actions[("Camera")];

        _rb.drag = 1f;

        _syokika();
    }

    // Update is called once per frame
    void Update()
    {
        // Values above 1 count down. At 1, the kinematic hold ends and a small forward impulse
        // starts the bike moving again.
        if(_time_fukki > 1)
        {
            _time_fukki--;
        }

        if(_time_fukki == 1)
        {
            _time_fukki = 0;
            _rb.isKinematic = false;
            _rb.AddForce(_tr_secchi.forward * 1f, ForceMode.Impulse);
        }

        // While input is blocked, all stick vectors are cleared every frame. The travel heading is
        // also pinned to the bike's yaw, so steering and drift checks treat the bike as moving
        // straight ahead.
        if(_time_kisei != 0)
        {
            _input_handle = new Vector2(0, 0);
            _input_handle2 = new Vector2(0, 0);
            _input_handle3 = new Vector2(0, 0);
            _input_balance = new Vector2(0, 0);

            _angle_sokudo = _tr.localEulerAngles.y;
        }

        if(_time_kisei2 > 0)
        {
            _time_kisei2--;
        }

        // _ninshiki_nannido caches the difficulty last seen, so _hosei_handle is recomputed only
        // on a change.
        if(_ninshiki_nannido != _master_script._nannido)
        {
            _ninshiki_nannido = _master_script._nannido;

            if(_ninshiki_nannido == 1)
            {
                _hosei_handle = 1.25f;
            }
            else
            {
                _hosei_handle = 1f;
            }
        }


        // Start state machine: physics goes live once the game phase is above 0 and the UI ready
        // flag is 0. The bike is frozen again when the target count reaches 0.
        if (_reset == 1 && _master_script._target == 0)
        {
            _rb.isKinematic = true;
            _reset = 2;
        }

        if(_reset == 0)
        {
            if(_master_script._state>0 && _UI_script._state_ready == 0)
            {
                _reset = 1;
                _rb.isKinematic = false;
            }
        }


        // Front contact lapses one step per unpaused frame. On difficulty 1, the frame it reaches
        // 1 restores the full stick value that _handle trimmed while the front wheel was down.
        if (_ground_front > 0 && _master_script._pause == 0)
        {
            _ground_front--;

            if(_ground_front == 1 && _master_script._nannido == 1)
            {
                _handle_hosei();
            }
        }


        if (_time_brake > 1)
        {
            _time_brake--;
        }

        if (_time_brake == 1)
        {
            _time_brake = 0;
            _pa_kemuri.Stop();
        }

        if (_time_drift > 1)
        {
            _time_drift--;
        }

        if (_time_drift == 1)
        {
            _time_drift = 0;
            _pa_spark_drift.Stop();
            _pa_spark_drift2.Stop();
        }

        // Unlike the brake and drift timers, this one only acts as a cooldown for the rev sound,
        // so it runs straight down to 0.
        if (_time_fukashi > 0 )
        {
            _time_fukashi--;
        }


        // Falling below y = -10 during play marks the bike out once. No recoveries are left, and
        // the master's crash timer starts at 60.
        if(this.gameObject.transform.position.y<-10 && _dead == 0 && _master_script._state < 4)
        {
            _dead = 3;
            _fukki = 0;
            _master_script._time_crash = 60;
            _obj_ob.SetActive(true);
            _as.PlayOneShot(_se_OB);
        }

        // In game phase 1 the drive target follows the bike.
        if(_master_script._state == 1)
        {
            _tr_d_target.position = this.gameObject.transform.position;
        }

        //——アクセル操作
        if (_master_script._state == 2 && _master_script._pause == 0)
        {

            // Throttle, brake, camera, roll and steering run only in game phase 2 while unpaused.
            if (_input_accel.IsPressed() && _dead == 0 && _time_kisei == 0 && _master_script._state == 2)
            {
                // The rev sound and exhaust play only when pressing from exactly zero throttle, at
                // most once per 10 frames.
                if (_accel == 0 && _time_fukashi == 0)
                {
                    _as.PlayOneShot(_se_fukashi);
                    _time_fukashi = 10;
                    _pa_haiki.Play();
                }

                // Pressing accelerate while still moving in reverse (negative _accel) plays the
                // brake sound.
                if (_accel < 0 && _time_brake == 0)
                {
                    _as.PlayOneShot(_se_brake);
                    _time_brake = 30;
                }

                // Each gear adds its own step until its threshold, then shifts up instead of
                // adding. For example, gear 1 adds 0.5 per frame and reaches 30 after 60 frames;
                // the next frame shifts to gear 2.
                if (_gear == 1)
                {


                    if (_accel < 30)
                    {
                        _accel += 0.5f;
                    }
                    else
                    {
                        _gear = 2;
                        _as.PlayOneShot(_se_shift);
                        _body_script._shake3();
                    }

                    // The wheel hit-box depth shrinks with each gear (180, 175, 168, 157, 142). It
                    // is rescaled only while accelerate is held, so a downshift keeps the old
                    // scale until the next press.
                    if(_ninshiki_gear != _gear)
                    {
                        _ninshiki_gear = _gear;
                        _tr_tire_hantei_f.localScale = new Vector3(100, 100, 180);
                        _tr_tire_hantei_r.localScale = new Vector3(100, 100, 180);
                    }



                }
                else if (_gear == 2)
                {
                    if (_accel < 55)
                    {
                        _accel += 0.25f;
                    }
                    else
                    {
                        _gear = 3;
                        _as.PlayOneShot(_se_shift);
                        _body_script._shake3();
                    }

                    if(_ninshiki_gear != _gear)
                    {
                        _ninshiki_gear = _gear;
                        _tr_tire_hantei_f.localScale = new Vector3(100, 100, 175);
                        _tr_tire_hantei_r.localScale = new Vector3(100, 100, 175);
                    }

                }
                else if (_gear == 3)
                {
                    if (_accel < 75)
                    {
                        _accel += 0.17f;
                    }
                    else
                    {
                        _gear = 4;
                        _as.PlayOneShot(_se_shift);
                        _body_script._shake3();
                    }

                    if (_ninshiki_gear != _gear)
                    {
                        _ninshiki_gear = _gear;
                        _tr_tire_hantei_f.localScale = new Vector3(100, 100, 168);
                        _tr_tire_hantei_r.localScale = new Vector3(100, 100, 168);
                    }
                }
                else if (_gear == 4)
                {
                    if (_accel < 90)
                    {
                        _accel += 0.17f;
                    }
                    else
                    {
                        _gear = 5;
                        _as.PlayOneShot(_se_shift);
                        _body_script._shake3();
                    }

                    if (_ninshiki_gear != _gear)
                    {
                        _ninshiki_gear = _gear;
                        _tr_tire_hantei_f.localScale = new Vector3(100, 100, 157);
                        _tr_tire_hantei_r.localScale = new Vector3(100, 100, 157);
                    }
                }
                else if (_gear == 5)
                {
                    // Gear 5 has no further shift; once the throttle passes 99.5 it is held at
                    // 100.
                    if (_accel < 99.5f)
                    {
                        _accel += 0.12f;
                    }
                    else
                    {
                        _accel = 100;
                    }

                    if (_ninshiki_gear != _gear)
                    {
                        _ninshiki_gear = _gear;
                        _tr_tire_hantei_f.localScale = new Vector3(100, 100, 142);
                        _tr_tire_hantei_r.localScale = new Vector3(100, 100, 142);
                    }
                }




                // Pressing accelerate always leaves reverse mode.
                _state_back = 0;
            }
            else
            {
                // With accelerate released, throttle moves 0.2 toward zero each frame and snaps to
                // 0 inside ±0.2, in both directions.
                if (_accel > 0.2f)
                {
                    _accel -= 0.2f;
                }
                else if(_accel < -0.2f)
                {
                    _accel += 0.2f;
                }
                else
                {
                    _accel = 0;
                }
            }



            // Downshift thresholds (20, 45, 65, 80) sit below the upshift ones, so gears do not
            // flip back and forth. At most one gear drops per frame; for example, 44 in gear 3
            // gives gear 2.
            if (_gear == 2 && _accel < 20)
            {
                _gear = 1;

            }
            else if (_gear == 3 && _accel < 45)
            {
                _gear = 2;

            }
            else if (_gear == 4 && _accel < 65)
            {
                _gear = 3;

            }
            else if (_gear == 5 && _accel < 80)
            {
                _gear = 4;

            }





            //——ブレーキ操作
            if (_input_brake.IsPressed() && _dead == 0 && _time_kisei == 0)
            {
                // Braking first slows the throttle by 1 per frame. Once the bike is nearly
                // stopped, _state_back switches later brake frames to building reverse.
                if (_state_back == 0)
                {


                    if (_accel > 1)
                    {
                        _accel -= 1f;


                    } 
                    else if(_accel < -1)
                    {
                        _accel += 1f;
                    }
                    else
                    {
                        _accel = 0;
                    }

                    // Drag depends on contact: 2 with both wheels down, 1.5 with one, 0.5 in the
                    // air. Smoke shows only when the rear wheel is down.
                    if (_ground_rear > 0 && _ground_front > 0)
                    {
                        _rb.drag = 2f;

                        if(_sokudo_suihei > 1 && _time_brake == 0)
                        {
                            _as.PlayOneShot(_se_brake);
                            _pa_kemuri.Play();
                            _time_brake = 30;
                        }
                    }
                    else if (_ground_rear > 0)
                    {
                        _rb.drag = 1.5f;

                        if (_sokudo_suihei > 1 && _time_brake == 0)
                        {
                            _as.PlayOneShot(_se_brake);
                            _pa_kemuri.Play();
                            _time_brake = 30;
                        }
                    }
                    else if (_ground_front > 0)
                    {
                        _rb.drag = 1.5f;

                        if (_sokudo_suihei > 1 && _time_brake == 0)
                        {
                            _as.PlayOneShot(_se_brake);
                            _time_brake = 30;
                        }
                    }
                    else
                    {
                        _rb.drag = 0.5f;
                    }

                    // Reverse mode starts only once horizontal movement is under 0.1 and throttle
                    // under 0.25.
                    if (_sokudo_suihei < 0.1f && _accel < 0.25f)
                    {
                        _state_back = 1;

                    }
                }
                else
                {
                    // Reverse throttle drops 0.5 per frame, then jumps to -30 once it passes
                    // -19.8. For example, -19.5 goes to -20, and the next frame sets -30.
                    _rb.drag = 1f;

                    if (_accel > -19.8f)
                    {
                        _accel -= 0.5f;


                    }
                    else
                    {
                        _accel = -30;
                    }
                }





            }
            else
            {
                // Releasing the brake leaves reverse mode and restores drag: 1 with any wheel
                // down, 0.45 airborne.
                _state_back = 0;

                if (_ground_rear > 0 || _ground_front > 0)
                {
                    _rb.drag = 1f;

                    if(this._fukiage == 1)
                    {
                        _driver_script._syototsu();
                    }
                }
                else
                {
                    _rb.drag = 0.45f;
                }
            }

            

            // The front camera shows only while the camera action is held, the bike is not out,
            // and the master's target is nonzero.
            if(_input_camera.IsPressed() && _dead == 0 && _master_script._target != 0)
            {
                _camera_front.SetActive(true);
                _master_script._camera_bike.enabled = false;
            }
            else
            {
                _master_script._camera_bike.enabled = true;
                _camera_front.SetActive(false);
            }
            //——回転
            _rot = _tr.localEulerAngles;
            // localEulerAngles returns 0..360, so values above 180 are shifted down. For example,
            // 350 becomes -10, letting the limits below compare signed angles.
            _rot_x2 = _rot.x;

            if (_rot_x2 > 180)
            {
                _rot_x = _rot_x2 - 360;
            }
            else if(_rot_x2 < -180)
            {
                _rot_x = _rot_x2 + 360;
            }
            else
            {
                _rot_x = _rot_x2;
            }

            _rot_y2 = _rot.y;

            if (_rot_y2 > 180)
            {
                _rot_y = _rot_y2 - 360;
            }
            else if (_rot_y2 < -180)
            {
                _rot_y = _rot_y2 + 360;
            }
            else
            {
                _rot_y = _rot_y2;
            }

            _rot_z2 = _rot.z;

            if (_rot_z2 > 180)
            {
                _rot_z = _rot_z2 - 360;
            }
            else if (_rot_z2 < -180)
            {
                _rot_z = _rot_y2 + 360;
            }
            else
            {
                _rot_z = _rot_z2;
            }




            if (_time_kisei == 0)
            {
                // Pitch torque from the stick's y axis about the bike's right axis. The +0.1 keeps
                // some effect even at a standstill.
                _rb.AddTorque(this.transform.right * (_sokudo_suihei + 0.1f) * _input_handle.y * 24f);
            }

            // On difficulty 1 roll is auto-levelled: reduced 10% per frame while under 90° with
            // pitch under 40°, and snapped to 0 below 1°.
            if(_master_script._nannido == 1)
            {
                if(Mathf.Abs(_rot_z) < 1)
                {
                    _rot_z = 0;
                }
                else if(Mathf.Abs(_rot_z) < 90 && Mathf.Abs(_rot_x) < 40)
                {
                    _rot_z *= 0.9f;
                }
            }
            else
            {
                // The balance gain is 0.69 + 1/(v²+1): 1.69 at rest, 1.19 at v = 1, and toward
                // 0.69 at speed. Self-levelling (1% per frame) applies only while the balance
                // stick is idle.
                _rot_z -= _input_balance.x * (0.69f + 1 / (Mathf.Pow(_sokudo_suihei, 2) + 1));

                if(Mathf.Abs(_input_balance.x) < 0.01f)
                {
                    if (Mathf.Abs(_rot_z) < 1)
                    {
                        _rot_z = 0;
                    }
                    else if (Mathf.Abs(_rot_z) < 90 && Mathf.Abs(_rot_x) < 20)
                    {
                        _rot_z *= 0.99f;
                    }
                }
            }
            // The adjusted angles are written back, overriding whatever roll the physics produced
            // this frame.
            _tr.localEulerAngles = new Vector3(_rot_x, _rot_y, _rot_z);

            //——旋回
            if (_ground_rear > 0)
            {

                // Drive force, steering and feet apply only with the rear wheel down; the
                // post-recovery input block also counts down only here.
                if(_time_kisei>0)
                {
                    _time_kisei--;
                }

                // Drive force follows the _tr_secchi forward axis in proportion to throttle, so
                // negative throttle pushes backward.
                _rb.AddForce(_tr_secchi.forward * _accel * 1f, ForceMode.Force);

                if (_ground_front > 0)
                {
                    // Yaw torque scales with v/(1+v²), which peaks at v = 1. With full stick at
                    // difficulty 2, that gives 40·0.5 = 20 at v = 1 but 40·3/10 = 12 at v = 3. The
                    // sign flips when travel and facing differ by 90..270°, that is, when moving
                    // backward.
                    if (Mathf.Abs(_angle_sokudo - _angle_bike) < 90 || Mathf.Abs(_angle_sokudo - _angle_bike) > 270)
                    {
                        _rb.AddTorque(this.transform.up * _sokudo_suihei * _input_handle.x * 40f * _hosei_handle * 1 / (1 + _sokudo_suihei * _sokudo_suihei));
                    }
                    else
                    {

                        if(_accel < 0)
                        {
                            _rb.AddTorque(this.transform.up * _sokudo_suihei * _input_handle.x * -64f * _hosei_handle / (1 + _sokudo_suihei * _sokudo_suihei));
                        }
                        else
                        {
                            _rb.AddTorque(this.transform.up * _sokudo_suihei * _input_handle.x * -40f * _hosei_handle / (1 + _sokudo_suihei * _sokudo_suihei));
                        }

                        
                    }

                    // A drift starts when travel and facing differ by 30..150°, the bike is
                    // moving, and no brake or drift timer is running. It lasts 50 frames with
                    // sound, sparks and a weak vibration.
                    if (Mathf.Abs(_angle_sokudo - _angle_bike) > 30 && Mathf.Abs(_angle_sokudo - _angle_bike) < 150 && _time_brake == 0 && _sokudo_suihei > 0.3f && _time_drift == 0)
                    {
                        _time_drift = 50;

                        _as.PlayOneShot(_se_drift);
                        _pa_spark_drift.Play();

                        _shindou_script._shindou_weak();
                    }

                    //傾き


                    if(_sokudo_suihei < 0.1f)
                    {
                        // Feet: at rest, one foot goes down on the side chosen by a lean over 5°,
                        // or both when upright. Below v = 2, a foot goes down only for a lean over
                        // 5°, and faster than that both stay up.
                        if (_rot_z > 5)
                        {
                            _ashi_l_script._state = 1;
                            _ashi_r_script._state = 0;
                        }
                        else if (_rot_z < -5)
                        {
                            _ashi_l_script._state = 0;
                            _ashi_r_script._state = 1;
                        }
                        else
                        {
                            _ashi_l_script._state = 1;
                            _ashi_r_script._state = 1;
                        }
                    }
                    else if (_sokudo_suihei < 2f)
                    {
                        if (_rot_z > 5)
                        {
                            _ashi_l_script._state = 1;
                            _ashi_r_script._state = 0;
                        }
                        else if (_rot_z < -5)
                        {
                            _ashi_l_script._state = 0;
                            _ashi_r_script._state = 1;
                        }
                        else
                        {
                            _ashi_l_script._state = 0;
                            _ashi_r_script._state = 0;
                        }
                    }
                    else
                    {
                        _ashi_l_script._state = 0;
                        _ashi_r_script._state = 0;
                    }

                    
                }
                else
                {
                    //傾き
                    _ashi_l_script._state = 0;
                    // With only the rear wheel down, the feet stay up and steering uses the weaker
                    // 24 gain in both directions.
                    _ashi_r_script._state = 0;


                    if (Mathf.Abs(_angle_sokudo - _angle_bike) < 90 || Mathf.Abs(_angle_sokudo - _angle_bike) > 270)
                    {
                        _rb.AddTorque(this.transform.up * _sokudo_suihei * _input_handle.x * 24f * _hosei_handle * 1 / (1 + _sokudo_suihei * _sokudo_suihei));
                    }
                    else
                    {
                        if (_accel < 0)
                        {
                            _rb.AddTorque(this.transform.up * _sokudo_suihei * _input_handle.x * -24f * _hosei_handle * 1 / (1 + _sokudo_suihei * _sokudo_suihei));
                        }
                        else
                        {
                            _rb.AddTorque(this.transform.up * _sokudo_suihei * _input_handle.x * -24f * _hosei_handle * 1 / (1 + _sokudo_suihei * _sokudo_suihei));
                        }
                    }
                }

                


            }
            else
            {
                // With the rear wheel in the air the feet lift, and any running drift is cut short
                // with all of its effects and every sound on _as.
                _ashi_l_script._state = 0;
                _ashi_r_script._state = 0;

                if(_time_drift != 0)
                {
                    _time_drift = 0;
                    _pa_kemuri.Stop();

                    _pa_spark_drift.Stop();
                    _pa_spark_drift2.Stop();
                    _as.Stop();
                }
            }

            // The second spark starts once per drift while the front wheel is down. Clearing the
            // flag when the drift ends or the front lifts lets it start again.
            if(_time_drift>0 && _ground_front > 0)
            {
                if (_state_drift_front == 0)
                {
                    _state_drift_front = 1;
                    _pa_spark_drift2.Play();
                }
            }
            else
            {
                if(_state_drift_front != 0)
                {
                    _state_drift_front = 0;
                }
                
            }
        }




        //——計算角を求める
        if (_master_script._pause == 0 || _master_script._t_drive != 0)
        {
            // Position history runs while unpaused or during a tutorial drive, even outside game
            // phase 2.
            _ichi5 = _ichi4;
            _ichi4 = _ichi3;
            _ichi3 = _ichi2;
            _ichi2 = _ichi1;

            _ichi1 = _tr.position;

            _sokudo1 = new Vector3(_ichi1.x - _ichi3.x, _ichi1.y - _ichi3.y, _ichi1.z - _ichi3.z);
            _sokudo2 = new Vector3(_ichi3.x - _ichi5.x, _ichi3.y - _ichi5.y, _ichi3.z - _ichi5.z);
            // Displacement across four frames; its horizontal length and vertical part feed the
            // speed fields below.
            _sokudo3 = new Vector3(_ichi1.x - _ichi5.x, _ichi1.y - _ichi5.y, _ichi1.z - _ichi5.z);


            _sokudo_suihei = Mathf.Pow(Mathf.Pow(_sokudo3.x, 2) + Mathf.Pow(_sokudo3.z, 2), 0.5f);
            _sokudo_suichoku = _sokudo3.y;

            // Heading updates only when moving faster than 0.1 with a nonzero z. Otherwise the
            // previous heading is kept. The quadrant fix matches Atan2(x, z); for example, x = -1,
            // z = -1 gives -180 + 45 = -135.
            if (_sokudo3.z != 0 && _sokudo_suihei > 0.1f)
            {
                if (_sokudo3.z > 0)
                {
                    _angle_sokudo = Mathf.Atan(_sokudo3.x / _sokudo3.z) * Mathf.Rad2Deg;
                }
                else
                {
                    if (_sokudo3.x < 0)
                    {
                        _angle_sokudo = -180 + Mathf.Atan(_sokudo3.x / _sokudo3.z) * Mathf.Rad2Deg;
                    }
                    else
                    {
                        _angle_sokudo = 180 + Mathf.Atan(_sokudo3.x / _sokudo3.z) * Mathf.Rad2Deg;
                    }
                }
            }


            // Bike yaw is mapped into -180..180 so it can be compared with _angle_sokudo.
            _angle_bike2 = this.gameObject.transform.localEulerAngles.y;

            if (_angle_bike2 > 180)
            {
                _angle_bike2 -= 360;
            }

            if (_angle_bike2 < -180)
            {
                _angle_bike2 += 360;
            }

            _angle_bike = _angle_bike2;
        }


        

    }

    /// <summary>
    /// Input callback for the steering stick. It keeps the raw value in _input_handle3 and, on
    /// difficulty 1 with the front wheel down or while _time_kisei2 runs, drops the y component
    /// before it reaches _input_handle. While blocked, only _input_handle is cleared.
    /// </summary>
    public void _handle(InputAction.CallbackContext context)
    {
        if(_dead == 0 && _time_kisei == 0)
        {
           
            _input_handle2 = context.ReadValue<Vector2>();
            _input_handle3 = _input_handle2;

            if (_ground_front > 0 && _input_handle2.y > 0 && _master_script._nannido == 1)
            {
                _input_handle2 = new Vector2(_input_handle2.x, 0);
                _input_handle = _input_handle2;
            }
            else
            {
                if (_time_kisei2 != 0)
                {

                    _input_handle2 = new Vector2(_input_handle2.x, 0);
                    _input_handle = _input_handle2;
                }
                else
                {
                    _input_handle = _input_handle2;
                }
                
            }
        }
        else
        {
            _input_handle = new Vector2(0, 0);
        }
    }

    /// <summary>
    /// Restores the untrimmed stick value; Update calls this when front contact is about to lapse
    /// on difficulty 1.
    /// </summary>
    public void _handle_hosei()
    {
        _input_handle = _input_handle3;
    }

    /// <summary>
    /// Drops the y component of the current stick value from the steering input.
    /// </summary>
    public void _handle_hosei2()
    {
        _input_handle2 = new Vector2(_input_handle2.x, 0);
        _input_handle = _input_handle2;
    }
    /// <summary>
    /// Balance input is read only on difficulty 2. On other difficulties the stored value stays as
    /// last set, which _syokika clears to zero.
    /// </summary>
    public void _balance(InputAction.CallbackContext context)
    {
        if (_dead == 0 && _time_kisei == 0)
        {

            if (_master_script._nannido == 2)
            {
                _input_balance = context.ReadValue<Vector2>();
            }
        }
        else
        {
            _input_balance = new Vector2(0, 0);
        }
    }

    /// <summary>
    /// Prepares a fresh run. It clears Rigidbody constraints, then freezes Z rotation on difficulty
    /// 1. _t_drive bands 1–10 through 51–60 pick a tutorial spawn; any other value uses the start
    /// position.
    /// </summary>
    public void _syokika()
    {

        this.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

        if(_master_script._nannido == 1)
        {
            _rb.constraints = RigidbodyConstraints.FreezeRotationZ;
        }

        if(_master_script._t_drive>0 && _master_script._t_drive < 11)
        {
            _tr.position = _tr_tutorial1.position;
            _tr.rotation = _tr_tutorial1.rotation;

            _angle_sokudo = _tr_tutorial1.localEulerAngles.y;
            _angle_bike = _tr_tutorial1.localEulerAngles.y;
        }
        else if (_master_script._t_drive > 10 && _master_script._t_drive < 21)
        {
            _tr.position = _tr_tutorial2.position;
            _tr.rotation = _tr_tutorial2.rotation;

            _angle_sokudo = _tr_tutorial2.localEulerAngles.y;
            _angle_bike = _tr_tutorial2.localEulerAngles.y;
        }
        else if (_master_script._t_drive > 20 && _master_script._t_drive < 31)
        {
            _tr.position = _tr_tutorial3.position;
            _tr.rotation = _tr_tutorial3.rotation;

            _angle_sokudo = _tr_tutorial3.localEulerAngles.y;
            _angle_bike = _tr_tutorial3.localEulerAngles.y;
        }
        else if (_master_script._t_drive > 30 && _master_script._t_drive < 41)
        {
            _tr.position = _tr_tutorial4.position;
            _tr.rotation = _tr_tutorial4.rotation;

            _angle_sokudo = _tr_tutorial4.localEulerAngles.y;
            _angle_bike = _tr_tutorial4.localEulerAngles.y;
        }
        else if (_master_script._t_drive > 40 && _master_script._t_drive < 51)
        {
            _tr.position = _tr_tutorial5.position;
            _tr.rotation = _tr_tutorial5.rotation;

            _angle_sokudo = _tr_tutorial5.localEulerAngles.y;
            _angle_bike = _tr_tutorial5.localEulerAngles.y;
        }
        else if (_master_script._t_drive > 50 && _master_script._t_drive < 61)
        {
            _tr.position = _tr_tutorial6.position;
            _tr.rotation = _tr_tutorial6.rotation;

            _angle_sokudo = _tr_tutorial6.localEulerAngles.y;
            _angle_bike = _tr_tutorial6.localEulerAngles.y;
        }
        else
        {
            _tr.position = _pos_syoki;
            _tr.localEulerAngles = new Vector3(0, 0, 0);

            _angle_sokudo = 0f;
            _angle_bike = 0f;
        }

        // The bike stays kinematic until Update's start state machine sees the game begin.
        _rb.isKinematic = true;

        _reset = 0;

        _state_back = 0;

        _accel = 0;

        // Refilling the history with the new position keeps the first speed reading at zero
        // instead of measuring the teleport.
        _ichi1 = _tr.position;
        _ichi2 = _tr.position;
        _ichi3 = _tr.position;
        _ichi4 = _tr.position;
        _ichi5 = _tr.position;

        _dead = 0;

        _gear = 1;

        _input_handle = new Vector2(0, 0);
        _input_handle2 = new Vector2(0, 0);
        _input_handle3 = new Vector2(0, 0);
        _input_balance = new Vector2(0, 0);

        _ground_front = 0;
        _ground_rear = 0;

        _fukiage = 0;

        _time_drift = 0;
        _time_brake = 0;
        _pa_kemuri.Stop();
        _pa_spark_drift.Stop();
        _pa_spark_drift2.Stop();

        _as.Stop();

        _obj_ob.SetActive(false);

        // The bike light is on only when the master's weather order is 2.
        if(_master_script._order_weather == 2)
        {
            _light.SetActive(true);
        }
        else
        {
            _light.SetActive(false);
        }

        // Only difficulties 1 and 2 set the recovery count; any other value keeps the previous
        // count.
        if(_master_script._nannido == 1)
        {
            _fukki = 2;
        }
        if (_master_script._nannido == 2)
        {
            _fukki = 1;
        }
    }

    /// <summary>
    /// Uses one recovery and teleports the bike, kinematic, to the recovery point. Setting
    /// _time_fukki to 2 makes Update release it next frame with an impulse, and _time_kisei blocks
    /// input for 15 grounded frames. The camera, driver, helmet and action components are reset
    /// alongside.
    /// </summary>
    public void _fukki_syori()
    {
        _fukki--;

        _rb.isKinematic = true;

        _dead = 0;

        _tr.position = _tr_fukki.position;
        _tr.rotation = _tr_fukki.rotation;

        _time_fukki = 2;

        _camera_script._fukki();

        _angle_sokudo = 0;

        _accel = 0;

        _ground_front = 0;
        _ground_rear = 0;

        _time_kisei = 15;
        _time_kisei2 = 0;

        _input_balance = new Vector2(0, 0);
        _input_handle = new Vector2(0, 0);

        _driver_script._syokika();

        _master_script._helmet_script._syokika();
        _action_script._fukki();
    }
}
