/*
 * Poses a loaded character rig as a bike rider every frame, using data from the bike, master and
 * two leg components. Update first runs a one-way setup in _state: it waits for an object named
 * "char", finds the hip, leg, arm and neck bones under one of three naming schemes, attaches the
 * hips and helmet to the bike, and records each bone's rest angles. After setup, a change of
 * requested pose starts a 30-frame blend between stored offset tables. While the bike is running,
 * most joints are instead recomputed from smoothed inputs. The result, rest angle plus offset, is
 * written into each bone's localEulerAngles, with some axes mirrored for the second rig type.
 * _syokika jumps straight to the standard pose and relies on that setup having already run.
 */
using UnityEngine;
using TriLibCore;

/// <summary>
/// All smoothing values, countdowns and pose slots live in fields so Update can carry them from
/// frame to frame. The public bone references are overwritten by the name lookups in Update, so
/// values assigned in the inspector do not survive.
/// </summary>
public class _char : MonoBehaviour
{
    /// <summary>
    /// Only its _state is read here: 2 turns on input-driven smoothing and 5 forces a fixed title
    /// pose.
    /// </summary>
    public _master _master_script;
    /// <summary>
    /// Read for _dead, _input_balance, _input_handle, _time_fukashi and _accel; nothing is written
    /// back to it.
    /// </summary>
    public _bike _bike_script;
    /// <summary>
    /// The _ichi value of each leg script is compared for exact equality with 0 and with its _max
    /// to choose which way the matching leg ramp moves.
    /// </summary>
    public _ashi _ashi_l_script;
    public _ashi _ashi_r_script;
    public GameObject _driver;
    public Transform _tr_bike_hip;
    /// <summary>
    /// Position anchor for the hips when the rig is type 1; type 0 uses the position of
    /// _tr_bike_hip instead.
    /// </summary>
    public Transform _tr_bike_ashi;
    public Transform _tr_helmet;
    /// <summary>
    /// With _helmet_z, this sets the helmet's local offset from the neck bone, applied once when
    /// the helmet is attached.
    /// </summary>
    public float _helmet_y;
    public float _helmet_z;
    /// <summary>
    /// 0 waits for "char", 1 looks up bones, 2 attaches and records rest angles for one frame, 3
    /// commits the first pose, 4 is normal running; any value of 3 or more runs the pose logic.
    /// </summary>
    public int _state = 0;
    // char
    public GameObject _obj_char;
    /// <summary>
    /// These vectors are per-bone Euler offsets in degrees for pose codes 100, 300 and 301, named
    /// by their suffix; they are added to the recorded rest angles, never written to bones alone.
    /// </summary>
    Vector3 _hip100 = new Vector3(40f, 0f, 0f);
    Vector3 _upleg_l100 = new Vector3(-90f, 10f, -45f);
    Vector3 _leg_l100 = new Vector3(-120f, 0f, 0f);
    Vector3 _upleg_r100 = new Vector3(-90f, 100f, -70f);
    Vector3 _leg_r100 = new Vector3(-120f, 0f, 0f);
    Vector3 _arm_l100 = new Vector3(0f, 12f, -70f);
    Vector3 _forearm_l100 = new Vector3(0f, 25f, 0f);
    Vector3 _arm_r100 = new Vector3(0f, -12f, 70f);
    Vector3 _forearm_r100 = new Vector3(0f, -25f, 0f);
    Vector3 _neck100 = new Vector3(-20f, 0f, 0f);
    Vector3 _hip300 = new Vector3(40f, 0f, 0f);
    Vector3 _upleg_l300 = new Vector3(-30f, 0f, 0f);
    Vector3 _leg_l300 = new Vector3(-20f, 0f, 15f);
    Vector3 _upleg_r300 = new Vector3(0f, -30f, 0f);
    Vector3 _leg_r300 = new Vector3(-60f, 0f, -15f);
    Vector3 _arm_l300 = new Vector3(30f, 12f, -20f);
    Vector3 _forearm_l300 = new Vector3(0f, 0f, -10f);
    Vector3 _arm_r300 = new Vector3(30f, -12f, 20f);
    Vector3 _forearm_r300 = new Vector3(0f, 0f, 60f);
    Vector3 _neck300 = new Vector3(-40f, 0f, 0f);
    Vector3 _hip301 = new Vector3(20f, 0f, 0f);
    Vector3 _upleg_l301 = new Vector3(-100f, 0f, 20f);
    Vector3 _leg_l301 = new Vector3(-150f, 0f, 0f);
    Vector3 _upleg_r301 = new Vector3(-120f, 0f, 0f);
    Vector3 _leg_r301 = new Vector3(-145f, 0f, 0f);
    Vector3 _arm_l301 = new Vector3(30f, 12f, -90f);
    Vector3 _forearm_l301 = new Vector3(0f, 0f, -60f);
    Vector3 _arm_r301 = new Vector3(0f, 0f, 90f);
    Vector3 _forearm_r301 = new Vector3(0f, 0f, 90f);
    Vector3 _neck301 = new Vector3(40f, 0f, 0f);
    Vector3 _hip400 = new Vector3(0f, 0f, 0f);
    Vector3 _upleg_l400 = new Vector3(0f, 0f, 0f);
    Vector3 _leg_l400 = new Vector3(0f, 0f, 0f);
    Vector3 _upleg_r400 = new Vector3(0f, 0f, 0f);
    Vector3 _leg_r400 = new Vector3(0f, 0f, 0f);
    Vector3 _arm_l400 = new Vector3(70f, -50f, -50f);
    Vector3 _forearm_l400 = new Vector3(0f, 0f, -30f);
    Vector3 _arm_r400 = new Vector3(70f, 30f, 30f);
    Vector3 _forearm_r400 = new Vector3(0f, 0f, 10f);
    Vector3 _neck400 = new Vector3(10f, 0f, 0f);
    /// <summary>
    /// Direction of the _gosa sway, flipped between +1 and -1 at the ends of its range.
    /// </summary>
    int _state_gosa = 1;
    float _gosa;
    /// <summary>
    /// _balance_x and _balance_y are smoothed copies of the bike's input that move at most 0.1 per
    /// frame toward it.
    /// </summary>
    float _balance_x;
    float _balance_y;
    float _handle;
    /// <summary>
    /// Head-turn factor; it stays between -1 and about 0.8 and scales the neck's y and z offsets.
    /// </summary>
    float _kubi;
    /// <summary>
    /// Leg lift factors from 0 to 1, ramped in steps of 0.1 and scaling the leg offsets.
    /// </summary>
    float _ashi_l;
    float _ashi_r;
    /// <summary>
    /// 0 is idle, 1 rising, 2 falling; it drives _fukashi through one rise from 0 to about 1 and
    /// back.
    /// </summary>
    int _state_fukashi;
    float _fukashi;
    public GameObject _hip;
    /// <summary>
    /// Each bone has four slots: _s is the rest angle recorded at setup, _n the committed pose
    /// offset, _m the target pose offset, and _d the final angle written to the bone.
    /// </summary>
    Vector3 _s_hip;
    Vector3 _n_hip;
    Vector3 _m_hip;
    Vector3 _d_hip;
    public GameObject _upleg_l;
    Vector3 _s_upleg_l;
    Vector3 _n_upleg_l;
    Vector3 _m_upleg_l;
    Vector3 _d_upleg_l;
    public GameObject _leg_l;
    Vector3 _s_leg_l;
    Vector3 _n_leg_l;
    Vector3 _m_leg_l;
    Vector3 _d_leg_l;
    public GameObject _upleg_r;
    Vector3 _s_upleg_r;
    Vector3 _n_upleg_r;
    Vector3 _m_upleg_r;
    Vector3 _d_upleg_r;
    public GameObject _leg_r;
    Vector3 _s_leg_r;
    Vector3 _n_leg_r;
    Vector3 _m_leg_r;
    Vector3 _d_leg_r;
    public GameObject _arm_l;
    Vector3 _s_arm_l;
    Vector3 _n_arm_l;
    Vector3 _m_arm_l;
    Vector3 _d_arm_l;
    public GameObject _forearm_l;
    Vector3 _s_forearm_l;
    Vector3 _n_forearm_l;
    Vector3 _m_forearm_l;
    Vector3 _d_forearm_l;
    public GameObject _arm_r;
    Vector3 _s_arm_r;
    Vector3 _n_arm_r;
    Vector3 _m_arm_r;
    Vector3 _d_arm_r;
    public GameObject _forearm_r;
    Vector3 _s_forearm_r;
    Vector3 _n_forearm_r;
    Vector3 _m_forearm_r;
    Vector3 _d_forearm_r;
    public GameObject _neck;
    Vector3 _s_neck;
    Vector3 _n_neck;
    Vector3 _m_neck;
    Vector3 _d_neck;
    /// <summary>
    /// Requested pose code, set at the end of every Update from the bike's state; only 100, 300 and
    /// 301 have offset tables.
    /// </summary>
    public int _pose;
    /// <summary>
    /// Pose code last committed; a transition runs while this differs from _pose.
    /// </summary>
    public int _ninshiki;
    /// <summary>
    /// Blend countdown in frames; 0 means no transition is in progress.
    /// </summary>
    int _time;
    /// <summary>
    /// Rig family chosen by which hip name was found: 0 mirrors nothing, 1 negates or scales some
    /// axes when writing.
    /// </summary>
    public int _type;
    
    void Awake()
    {

    }

    void Start()
    {

    }

    void Update()
    {
        // GameObject.Find only returns active objects, so this retries every frame until an active
        // "char" exists.
        if(_state == 0){
            _obj_char = GameObject.Find("char");
            if(_obj_char != null){   // char
                _state = 1;
            }
        }
        if(_state == 1){
            // Each bone is looked up under three names in turn, and the first match wins. _type
            // becomes 0 if either of the first two hip names matched and 1 otherwise, even when
            // "Root" is also missing.
            _hip = GameObject.Find("Hips");   // Paladin J Nordstrom
            if(_hip == null){   // X Bot
                _hip = GameObject.Find("mixamorig:Hips");
            }
            if(_hip == null){   // お兄ちゃん
                _hip = GameObject.Find("Root");
                _type = 1;
            }else{
                _type = 0;
            }
            // The remaining bones are looked up the same way, but only _hip is checked before the
            // state moves on.
            _upleg_l = GameObject.Find("LeftUpLeg");   // Paladin J Nordstrom
            if(_upleg_l == null){   // X Bot
                _upleg_l = GameObject.Find("mixamorig:LeftUpLeg");
            }
            if(_upleg_l == null){   // お兄ちゃん
                _upleg_l = GameObject.Find("J_Bip_L_UpperLeg");
            }
            _leg_l = GameObject.Find("LeftLeg");   // Paladin J Nordstrom
            if(_leg_l == null){   // X Bot
                _leg_l = GameObject.Find("mixamorig:LeftLeg");
            }
            if(_leg_l == null){   // お兄ちゃん
                _leg_l = GameObject.Find("J_Bip_L_LowerLeg");
            }
            _upleg_r = GameObject.Find("RightUpLeg");   // Paladin J Nordstrom
            if(_upleg_r == null){   // X Bot
                _upleg_r = GameObject.Find("mixamorig:RightUpLeg");
            }
            if(_upleg_r == null){   // お兄ちゃん
                _upleg_r = GameObject.Find("J_Bip_R_UpperLeg");
            }
            _leg_r = GameObject.Find("RightLeg");   // Paladin J Nordstrom
            if(_leg_r == null){   // X Bot
                _leg_r = GameObject.Find("mixamorig:RightLeg");
            }
            if(_leg_r == null){   // お兄ちゃん
                _leg_r = GameObject.Find("J_Bip_R_LowerLeg");
            }
            _arm_l = GameObject.Find("LeftArm");   // Paladin J Nordstrom
            if(_arm_l == null){   // X Bot
                _arm_l = GameObject.Find("mixamorig:LeftArm");
            }
            if(_arm_l == null){   // お兄ちゃん
                _arm_l = GameObject.Find("J_Bip_L_UpperArm");
            }
            _forearm_l = GameObject.Find("LeftForeArm");   // Paladin J Nordstrom
            if(_forearm_l == null){   // X Bot
                _forearm_l = GameObject.Find("mixamorig:LeftForeArm");
            }
            if(_forearm_l == null){   // お兄ちゃん
                _forearm_l = GameObject.Find("J_Bip_L_LowerArm");
            }
            _arm_r = GameObject.Find("RightArm");   // Paladin J Nordstrom
            if(_arm_r == null){   // X Bot
                _arm_r = GameObject.Find("mixamorig:RightArm");
            }
            if(_arm_r == null){   // お兄ちゃん
                _arm_r = GameObject.Find("J_Bip_R_UpperArm");
            }
            _forearm_r = GameObject.Find("RightForeArm");   // Paladin J Nordstrom
            if(_forearm_r == null){   // X Bot
                _forearm_r = GameObject.Find("mixamorig:RightForeArm");
            }
            if(_forearm_r == null){   // お兄ちゃん
                _forearm_r = GameObject.Find("J_Bip_R_LowerArm");
            }
            _neck = GameObject.Find("Neck");   // Paladin J Nordstrom
            if(_neck == null){   // X Bot
                _neck = GameObject.Find("mixamorig:Neck");
            }
            if(_neck == null){   // お兄ちゃん
                _neck = GameObject.Find("J_Bip_C_Neck");
            }
            // With no hip found, _state stays 1 and every lookup repeats next frame.
            if(_hip != null){
                _state = 2;
            }
        }
        if(_state == 2){
            // Moving to 3 first makes this block run only once; the _state >= 3 block below still
            // runs in this same frame.
            _state = 3;
            // Parenting the hips to the bike anchor makes the whole skeleton follow the bike; the
            // helmet is parented to the neck so it follows the head.
            _hip.transform.parent = _tr_bike_hip;
            _tr_helmet.parent = _neck.transform;
            _tr_helmet.localPosition = new Vector3(0f,_helmet_y,_helmet_z);
            // Type 0 puts the hips at the hip anchor and type 1 at the separate _tr_bike_ashi
            // anchor, so the two rigs can sit at different heights.
            if(_type == 0){
                _hip.transform.position = _tr_bike_hip.position;
            }else if(_type == 1){
                _hip.transform.position = _tr_bike_ashi.position;
            }
            // Rest angles are recorded after reparenting, so the hip's angles are local to
            // _tr_bike_hip. Every later write is rest plus offset, so the offset tables are
            // relative to this recorded pose. The _n slots are replaced at the first commit.
            _s_hip = _hip.transform.localEulerAngles;
            _n_hip = _s_hip;
            _s_upleg_l = _upleg_l.transform.localEulerAngles;
            _n_upleg_l = _s_upleg_l;
            _s_leg_l = _leg_l.transform.localEulerAngles;
            _n_leg_l = _s_leg_l;
            _s_upleg_r = _upleg_r.transform.localEulerAngles;
            _n_upleg_r = _s_upleg_r;
            _s_leg_r = _leg_r.transform.localEulerAngles;
            _n_leg_r = _s_leg_r;
            _s_arm_l = _arm_l.transform.localEulerAngles;
            _n_arm_l = _s_arm_l;
            _s_forearm_l = _forearm_l.transform.localEulerAngles;
            _n_forearm_l = _s_forearm_l;
            _s_arm_r = _arm_r.transform.localEulerAngles;
            _n_arm_r = _s_arm_r;
            _s_forearm_r = _forearm_r.transform.localEulerAngles;
            _n_forearm_r = _s_forearm_r;
            _s_neck = _neck.transform.localEulerAngles;
            _n_neck = _s_neck;
            // _pose 100 against _ninshiki 0 forces a transition to start below in this same frame.
            _pose = 100;
            _ninshiki = 0;
            _time = 0;
        }
        if(_state >= 3){
            // Blending and commit only happen while the requested pose differs from the committed
            // one.
            if(_pose != _ninshiki){
                // Targets are picked only when no countdown is running, so a change of _pose
                // during a countdown does not re-pick targets before the commit.
                if(_time == 0){
                    if(_state == 3){
                        // In state 3 the value 2 is decremented to 1 and committed in this same
                        // frame, so the first pose has no blend. Otherwise 30 becomes 29 this
                        // frame and the commit comes about 29 frames later.
                        _time = 2;
                    }else{
                        _time = 30;
                    }
                    // 通常
                    if(_pose == 100){
                        // Pose 101 matches none of these tables, so switching to it keeps the
                        // previous _m targets and only the countdown runs.
                        _m_hip = _hip100;
                        _m_upleg_l = _upleg_l100;
                        _m_leg_l = _leg_l100;
                        _m_upleg_r = _upleg_r100;
                        _m_leg_r = _leg_r100;
                        _m_arm_l = _arm_l100;
                        _m_forearm_l = _forearm_l100;
                        _m_arm_r = _arm_r100;
                        _m_forearm_r = _forearm_r100;
                        _m_neck = _neck100;
                    }
                    // 強風(後ろ向き)
                    if(_pose == 300){
                        _m_hip = _hip300;
                        _m_upleg_l = _upleg_l300;
                        _m_leg_l = _leg_l300;
                        _m_upleg_r = _upleg_r300;
                        _m_leg_r = _leg_r300;
                        _m_arm_l = _arm_l300;
                        _m_forearm_l = _forearm_l300;
                        _m_arm_r = _arm_r300;
                        _m_forearm_r = _forearm_r300;
                        _m_neck = _neck300;
                    }
                    // 強風(うつ伏せ)
                    if(_pose == 301){
                        _m_hip = _hip301;
                        _m_upleg_l = _upleg_l301;
                        _m_leg_l = _leg_l301;
                        _m_upleg_r = _upleg_r301;
                        _m_leg_r = _leg_r301;
                        _m_arm_l = _arm_l301;
                        _m_forearm_l = _forearm_l301;
                        _m_arm_r = _arm_r301;
                        _m_forearm_r = _forearm_r301;
                        _m_neck = _neck301;
                    }
                }
                // Counts down once per frame; reaching 1 triggers the commit just below.
                if(_time > 1){
                    _time --;
                }
                // Commit: the target becomes the committed offset and _time returns to 0, so the
                // blend term drops out and each _d equals s plus m.
                if(_time == 1){
                    _time = 0;
                    _ninshiki = _pose;
                    _n_hip = _m_hip;
                    _n_upleg_l = _m_upleg_l;
                    _n_leg_l = _m_leg_l;
                    _n_upleg_r = _m_upleg_r;
                    _n_leg_r = _m_leg_r;
                    _n_arm_l = _m_arm_l;
                    _n_forearm_l = _m_forearm_l;
                    _n_arm_r = _m_arm_r;
                    _n_forearm_r = _m_forearm_r;
                    _n_neck = _m_neck;
                    // Only the first commit turns the "char" object on and moves to state 4; later
                    // commits leave _state alone.
                    if(_state == 3){
                        _obj_char.SetActive(true);
                        _state = 4;
                    }
                }
                // 補間
                _d_hip = new Vector3(_s_hip.x+_m_hip.x+(_n_hip.x-_m_hip.x)*_time/30,
                                    _s_hip.y+_m_hip.y+(_n_hip.y-_m_hip.y)*_time/30,
                                    _s_hip.z+_m_hip.z+(_n_hip.z-_m_hip.z)*_time/30);
                // Each _d = s + m + (n − m)·_time/30 blends from the committed offset n toward the
                // target m as _time falls. Example: s.x=0, n.x=40, m.x=20, _time=29 gives 20 +
                // 20·29/30 ≈ 39.3; at _time 0 it gives 20. Multiplying the float difference by the
                // int _time keeps the division in floating point.
                _d_upleg_l = new Vector3(_s_upleg_l.x+_m_upleg_l.x+(_n_upleg_l.x-_m_upleg_l.x)*_time/30,
                                    _s_upleg_l.y+_m_upleg_l.y+(_n_upleg_l.y-_m_upleg_l.y)*_time/30,
                                    _s_upleg_l.z+_m_upleg_l.z+(_n_upleg_l.z-_m_upleg_l.z)*_time/30);
                _d_leg_l = new Vector3(_s_leg_l.x+_m_leg_l.x+(_n_leg_l.x-_m_leg_l.x)*_time/30,
                                    _s_leg_l.y+_m_leg_l.y+(_n_leg_l.y-_m_leg_l.y)*_time/30,
                                    _s_leg_l.z+_m_leg_l.z+(_n_leg_l.z-_m_leg_l.z)*_time/30);
                _d_upleg_r = new Vector3(_s_upleg_r.x+_m_upleg_r.x+(_n_upleg_r.x-_m_upleg_r.x)*_time/30,
                                    _s_upleg_r.y+_m_upleg_r.y+(_n_upleg_r.y-_m_upleg_r.y)*_time/30,
                                    _s_upleg_r.z+_m_upleg_r.z+(_n_upleg_r.z-_m_upleg_r.z)*_time/30);
                _d_leg_r = new Vector3(_s_leg_r.x+_m_leg_r.x+(_n_leg_r.x-_m_leg_r.x)*_time/30,
                                    _s_leg_r.y+_m_leg_r.y+(_n_leg_r.y-_m_leg_r.y)*_time/30,
                                    _s_leg_r.z+_m_leg_r.z+(_n_leg_r.z-_m_leg_r.z)*_time/30);
                _d_arm_l = new Vector3(_s_arm_l.x+_m_arm_l.x+(_n_arm_l.x-_m_arm_l.x)*_time/30,
                                    _s_arm_l.y+_m_arm_l.y+(_n_arm_l.y-_m_arm_l.y)*_time/30,
                                    _s_arm_l.z+_m_arm_l.z+(_n_arm_l.z-_m_arm_l.z)*_time/30);
                _d_forearm_l = new Vector3(_s_forearm_l.x+_m_forearm_l.x+(_n_forearm_l.x-_m_forearm_l.x)*_time/30,
                                    _s_forearm_l.y+_m_forearm_l.y+(_n_forearm_l.y-_m_forearm_l.y)*_time/30,
                                    _s_forearm_l.z+_m_forearm_l.z+(_n_forearm_l.z-_m_forearm_l.z)*_time/30);
                _d_arm_r = new Vector3(_s_arm_r.x+_m_arm_r.x+(_n_arm_r.x-_m_arm_r.x)*_time/30,
                                    _s_arm_r.y+_m_arm_r.y+(_n_arm_r.y-_m_arm_r.y)*_time/30,
                                    _s_arm_r.z+_m_arm_r.z+(_n_arm_r.z-_m_arm_r.z)*_time/30);
                _d_forearm_r = new Vector3(_s_forearm_r.x+_m_forearm_r.x+(_n_forearm_r.x-_m_forearm_r.x)*_time/30,
                                    _s_forearm_r.y+_m_forearm_r.y+(_n_forearm_r.y-_m_forearm_r.y)*_time/30,
                                    _s_forearm_r.z+_m_forearm_r.z+(_n_forearm_r.z-_m_forearm_r.z)*_time/30);
                _d_neck = new Vector3(_s_neck.x+_m_neck.x+(_n_neck.x-_m_neck.x)*_time/30,
                                    _s_neck.y+_m_neck.y+(_n_neck.y-_m_neck.y)*_time/30,
                                    _s_neck.z+_m_neck.z+(_n_neck.z-_m_neck.z)*_time/30);
            }
            // While _dead is 0, the code below rebuilds hip, neck, legs, both upper arms and one
            // forearm from _n rather than the blend, replacing the values just computed. The blend
            // then shows only on the forearm that the chosen branch leaves alone.
            if(_bike_script._dead == 0){   // 走行
                // Input smoothing, leg ramps, handle and rev cycle run only in master state 2; in
                // other states these values hold.
                if(_master_script._state == 2){   // MLB
                    // Moves _balance_x 0.1 per frame toward the input and snaps when within 0.1.
                    // Example: from 0 toward 0.35 gives 0.1, 0.2, 0.3, then 0.35.
                    if(_bike_script._input_balance.x > _balance_x+0.1f){
                        _balance_x += 0.1f;
                    }else if(_bike_script._input_balance.x < _balance_x-0.1f){
                        _balance_x -= 0.1f;
                    }else{
                        _balance_x = _bike_script._input_balance.x;
                    }
                    // _balance_y follows the y axis of the handle input, not the balance input.
                    if(_bike_script._input_handle.y > _balance_y+0.1f){
                        _balance_y += 0.1f;
                    }else if(_bike_script._input_handle.y < _balance_y-0.1f){
                        _balance_y -= 0.1f;
                    }else{
                        _balance_y = _bike_script._input_handle.y;
                    }
                    // Exact equality with _max ramps the leg up and exact equality with 0 ramps it
                    // down; any _ichi in between holds _ashi_l where it is. Example: 0.85 becomes
                    // 0.95, then 1.
                    if(_ashi_l_script._ichi == _ashi_l_script._max){
                        if(_ashi_l < 0.9f){
                            _ashi_l += 0.1f;
                        }else{
                            _ashi_l = 1f;
                        }
                    }else if(_ashi_l_script._ichi == 0f){
                        if(_ashi_l > 0.1f){
                            _ashi_l -= 0.1f;
                        }else{
                            _ashi_l = 0f;
                        }
                    }
                    if(_ashi_r_script._ichi == _ashi_r_script._max){
                        if(_ashi_r < 0.9f){
                            _ashi_r += 0.1f;
                        }else{
                            _ashi_r = 1f;
                        }
                    }else if(_ashi_r_script._ichi == 0f){
                        if(_ashi_r > 0.1f){
                            _ashi_r -= 0.1f;
                        }else{
                            _ashi_r = 0f;
                        }
                    }
                    // Handle input with magnitude of 0.3 or less counts as centred. Example: a
                    // steady input of 0.25 lets _handle decay by 0.1 per frame to 0.
                    if(Mathf.Abs(_bike_script._input_handle.x) > 0.3f){
                        if(_bike_script._input_handle.x > _handle+0.1f){
                            _handle += 0.1f;
                        }else if(_bike_script._input_handle.x < _handle-0.1f){
                            _handle -= 0.1f;
                        }else{
                            _handle = _bike_script._input_handle.x;
                        }
                    }else{
                        if(_handle > 0.1f){
                            _handle -= 0.1f;
                        }else if(_handle < -0.1f){
                            _handle += 0.1f;
                        }else{
                            _handle = 0f;
                        }
                    }
                    // One rise-and-fall cycle starts when the bike reports _time_fukashi above 0
                    // while idle. The cycle takes about ten frames up and ten down, however long
                    // _time_fukashi stays positive.
                    if(_bike_script._time_fukashi > 0 && _state_fukashi == 0){
                        _state_fukashi = 1;
                    }
                    if(_state_fukashi == 1){
                        _fukashi += 0.1f;
                    }
                    // The switch to falling happens in the same frame _fukashi reaches 1, so 0.1
                    // is taken off at once and the peak is never held.
                    if(_fukashi >= 1 && _state_fukashi == 1){
                        _state_fukashi = 2;
                    }
                    if(_state_fukashi == 2){
                        _fukashi -= 0.1f;
                    }
                    // Back at 0 the cycle is idle; if _time_fukashi is still above 0 next frame,
                    // another cycle starts.
                    if(_fukashi <= 0 && _state_fukashi == 2){
                        _state_fukashi = 0;
                    }
                }
                // Runs after the smoothing above and overrides it with fixed values for state 5.
                if(_master_script._state == 5){   // Title
                    _handle = -1f;
                    _ashi_l = 1f;
                    _balance_x = 0f;
                    _balance_y = 0f;
                }
                // Braking wins over steering. From -1, a negative handle makes the else branch
                // jump straight to -0.8. From 0, steering steps 0.1 per frame and snaps to ±0.8
                // near ±0.7.
                if(_bike_script._accel < 0f){
                    if(_kubi > -0.9f){
                        _kubi -= 0.1f;
                    }else{
                        _kubi = -1f;
                    }
                }else if(_handle < 0f){
                    if(_kubi > -0.7f){
                        _kubi -= 0.1f;
                    }else{
                        _kubi = -0.8f;
                    }
                }else if(_handle > 0f){
                    if(_kubi < 0.7f){
                        _kubi += 0.1f;
                    }else{
                        _kubi = 0.8f;
                    }
                }else{
                    if(_kubi < -0.1f){
                        _kubi += 0.1f;
                    }else if(_kubi > 0.1f){
                        _kubi -= 0.1f;
                    }else{
                        _kubi = 0f;
                    }
                }
                // Triangle wave of 0.05 per frame: from 0 it rises past 2.5 to about 2.55, flips,
                // falls to about -2.55 and flips again, taking roughly 100 frames per sweep. It
                // adds a small sway to the arm z angles.
                if(_state_gosa == 1){
                    _gosa += 0.05f;
                    if(_gosa > 2.5f){
                        _state_gosa *= -1;
                    }
                }else{
                    _gosa -= 0.05f;
                    if(_gosa < -2.5f){
                        _state_gosa *= -1;
                    }
                }
                // The hip pitches forward by the size of the balance and rolls against its sign.
                // Example: _balance_x 0.5 on type 0 adds 10 to x and -15 to z.
                if(_type == 0){   // Paladin J Nordstrom
                    _d_hip = new Vector3(_s_hip.x+_n_hip.x+Mathf.Abs(20f*_balance_x),   // x
                                        _s_hip.y+_n_hip.y,   // y
                                        _s_hip.z+_n_hip.z-30f*_balance_x);   // z
                }else if(_type == 1){   // お兄ちゃん
                    // Type 1 uses a factor of 1 instead of 20 on x, so its forward pitch from
                    // balance stays within one degree.
                    _d_hip = new Vector3(_s_hip.x+_n_hip.x+Mathf.Abs(1f*_balance_x),   // x
                                        _s_hip.y+_n_hip.y,   // y
                                        _s_hip.z+_n_hip.z-30f*_balance_x);   // z
                }
                // Example: _kubi 0.8 with no balance adds 48 to the neck's y and -12 to its z;
                // _balance_y 1 adds 20 to x.
                _d_neck = new Vector3(_s_neck.x+_n_neck.x-20f*Mathf.Abs(_balance_x)+20f*_balance_y,   // x
                                    _s_neck.y+_n_neck.y+60f*_kubi,   // y
                                    _s_neck.z+_n_neck.z-15f*_kubi);   // z
                // Example: _ashi_l 1 and _balance_x 0 add 40 to the upper leg's x and 20 to its z,
                // and the leg below gets 120 on x. The right side uses -20 on z to mirror it.
                _d_upleg_l = new Vector3(_s_upleg_l.x+_n_upleg_l.x-20f*_balance_x+40f*_ashi_l,   // x
                                        _s_upleg_l.y+_n_upleg_l.y,   // y
                                        _s_upleg_l.z+_n_upleg_l.z+20f*_balance_x+20f*_ashi_l);   // z
                _d_leg_l = new Vector3(_s_leg_l.x+_n_leg_l.x+120f*_ashi_l,   // x
                                    _s_leg_l.y+_n_leg_l.y,   // y
                                    _s_leg_l.z+_n_leg_l.z);   // z
                _d_upleg_r = new Vector3(_s_upleg_r.x+_n_upleg_r.x-20f*_balance_x+40f*_ashi_r,   // x
                                        _s_upleg_r.y+_n_upleg_r.y,   // y
                                        _s_upleg_r.z+_n_upleg_r.z+20f*_balance_x-20f*_ashi_r);   // z
                _d_leg_r = new Vector3(_s_leg_r.x+_n_leg_r.x+120f*_ashi_r,   // x
                                    _s_leg_r.y+_n_leg_r.y,   // y
                                    _s_leg_r.z+_n_leg_r.z);   // z
                // Four cases by the signs of balance and handle. A handle of 0 or more writes only
                // the right forearm and a negative one only the left, so the other forearm keeps
                // its last value. The rev factor _fukashi affects only the right arm and forearm.
                if(_balance_x >= 0){
                    if(_handle >= 0){
                        _d_forearm_r = new Vector3(_s_forearm_r.x+_n_forearm_r.x+10f*_balance_x-15f*_fukashi,   // x
                                            _s_forearm_r.y+_n_forearm_r.y,   // y
                                            _s_forearm_r.z+_n_forearm_r.z+_gosa+20f*_balance_x+45f*_handle);   // z
                        _d_arm_l = new Vector3(_s_arm_l.x+_n_arm_l.x,   // x
                                            _s_arm_l.y+_n_arm_l.y+5f*_handle,   // y
                                            _s_arm_l.z+_n_arm_l.z+_gosa+30f*_balance_x-5f*_handle);   // z
                        _d_arm_r = new Vector3(_s_arm_r.x+_n_arm_r.x,   // x
                                            _s_arm_r.y+_n_arm_r.y-40f*_balance_x+15f*_handle+10f*_fukashi,   // y
                                            _s_arm_r.z+_n_arm_r.z-_gosa+30f*_balance_x-20f*_handle);   // z
                    }else{
                        _d_forearm_l = new Vector3(_s_forearm_l.x+_n_forearm_l.x,   // x
                                            _s_forearm_l.y+_n_forearm_l.y,   // y
                                            _s_forearm_l.z+_n_forearm_l.z-_gosa+45f*_handle);   // z
                        _d_arm_l = new Vector3(_s_arm_l.x+_n_arm_l.x,   // x
                                            _s_arm_l.y+_n_arm_l.y+15f*_handle,   // y
                                            _s_arm_l.z+_n_arm_l.z+_gosa+30f*_balance_x-20f*_handle);   // z
                        _d_arm_r = new Vector3(_s_arm_r.x+_n_arm_r.x,   // x
                                            _s_arm_r.y+_n_arm_r.y-40f*_balance_x+5f*_handle+10f*_fukashi,   // y
                                            _s_arm_r.z+_n_arm_r.z-_gosa+30f*_balance_x-5f*_handle);   // z
                    }
                }else{
                    if(_handle >= 0){
                        _d_forearm_r = new Vector3(_s_forearm_r.x+_n_forearm_r.x-15f*_fukashi,   // x
                                            _s_forearm_r.y+_n_forearm_r.y,   // y
                                            _s_forearm_r.z+_n_forearm_r.z-_gosa+45f*_handle);   // z
                        _d_arm_l = new Vector3(_s_arm_l.x+_n_arm_l.x,   // x
                                            _s_arm_l.y+_n_arm_l.y-40f*_balance_x+5f*_handle,   // y
                                            _s_arm_l.z+_n_arm_l.z+_gosa+30f*_balance_x-5f*_handle);   // z
                        _d_arm_r = new Vector3(_s_arm_r.x+_n_arm_r.x,   // x
                                            _s_arm_r.y+_n_arm_r.y+15f*_handle+10f*_fukashi,   // y
                                            _s_arm_r.z+_n_arm_r.z-_gosa+30f*_balance_x-20f*_handle);   // z
                    }else{
                        _d_forearm_l = new Vector3(_s_forearm_l.x+_n_forearm_l.x+10f*_balance_x,   // x
                                            _s_forearm_l.y+_n_forearm_l.y,   // y
                                            _s_forearm_l.z+_n_forearm_l.z+_gosa+20f*_balance_x+45f*_handle);   // z
                        _d_arm_l = new Vector3(_s_arm_l.x+_n_arm_l.x,   // x
                                            _s_arm_l.y+_n_arm_l.y-40f*_balance_x+15f*_handle,   // y
                                            _s_arm_l.z+_n_arm_l.z+_gosa+30f*_balance_x-20f*_handle);   // z
                        _d_arm_r = new Vector3(_s_arm_r.x+_n_arm_r.x,   // x
                                            _s_arm_r.y+_n_arm_r.y+5f*_handle+10f*_fukashi,   // y
                                            _s_arm_r.z+_n_arm_r.z-_gosa+30f*_balance_x-5f*_handle);   // z
                    }
                }
            }else{   // 転倒
                // When the rider falls, these inputs are zeroed, but _balance_y, _kubi, _fukashi
                // and _gosa keep their values. The joints use the blended values computed above.
                _handle = 0f;
                _balance_x = 0f;
                _ashi_l = 0f;
                _ashi_r = 0f;
            }
            // 決定
            if(_bike_script._dead == 2){   // 強風(うつ伏せ)
                _pose = 301;
            }else if(_bike_script._dead == 1){   // 強風(後ろ向き)
                _pose = 300;
            }else if(_bike_script._time_fukashi > 0){   // 吹かし
                // No offset table exists for 101, so this mostly restarts the countdown with the
                // previous targets.
                _pose = 101;
            }else{   // 通常
                _pose = 100;
            }
            // Type 0 values are written unchanged; type 1 applies per-axis sign flips and scaling
            // first.
            if(_type == 0){   // Paladin J Nordstrom
                _hip.transform.localEulerAngles = _d_hip;
                _upleg_l.transform.localEulerAngles = _d_upleg_l;
                _leg_l.transform.localEulerAngles = _d_leg_l;
                _upleg_r.transform.localEulerAngles = _d_upleg_r;
                _leg_r.transform.localEulerAngles = _d_leg_r;
                _arm_l.transform.localEulerAngles = _d_arm_l;
                _forearm_l.transform.localEulerAngles = _d_forearm_l;
                _arm_r.transform.localEulerAngles = _d_arm_r;
                _forearm_r.transform.localEulerAngles = _d_forearm_r;
                _neck.transform.localEulerAngles = _d_neck;
            }else if(_type == 1){   // お兄ちゃん
                // For type 1, hip roll is scaled to 0.3, leg x is negated, upper-leg and arm z are
                // negated, and the neck is unchanged. Example: a computed upper-leg x of -50 is
                // written as 50.
                _hip.transform.localEulerAngles = new Vector3(_d_hip.x,
                                                            _d_hip.y,
                                                            _d_hip.z*0.3f);
                _upleg_l.transform.localEulerAngles = new Vector3(_d_upleg_l.x*-1f,
                                                            _d_upleg_l.y,
                                                            _d_upleg_l.z*-1f);
                _leg_l.transform.localEulerAngles = new Vector3(_d_leg_l.x*-1f,
                                                            _d_leg_l.y,
                                                            _d_leg_l.z);
                _upleg_r.transform.localEulerAngles = new Vector3(_d_upleg_r.x*-1f,
                                                            _d_upleg_r.y,
                                                            _d_upleg_r.z*-1f);
                _leg_r.transform.localEulerAngles = new Vector3(_d_leg_r.x*-1f,
                                                            _d_leg_r.y,
                                                            _d_leg_r.z);
                _arm_l.transform.localEulerAngles = new Vector3(_d_arm_l.x,
                                                            _d_arm_l.y,
                                                            _d_arm_l.z*-1f);
                _forearm_l.transform.localEulerAngles = new Vector3(_d_forearm_l.x,
                                                            _d_forearm_l.y,
                                                            _d_forearm_l.z*-1f);
                _arm_r.transform.localEulerAngles = new Vector3(_d_arm_r.x,
                                                            _d_arm_r.y,
                                                            _d_arm_r.z*-1f);
                _forearm_r.transform.localEulerAngles = new Vector3(_d_forearm_r.x,
                                                            _d_forearm_r.y,
                                                            _d_forearm_r.z*-1f);
                _neck.transform.localEulerAngles = _d_neck;
            }
        }
    }

    private void OnProgress(AssetLoaderContext assetLoaderContext, float progress)
    {

    }

    private void OnError(IContextualizedError contextualizedError)
    {

    }

    private void OnLoad(AssetLoaderContext assetLoaderContext)
    {
        // Hides the loaded model's root as soon as it is created.
        assetLoaderContext.RootGameObject.SetActive(false);
    }

    private void OnMaterialsLoad(AssetLoaderContext assetLoaderContext)
    {
        // Shows the root once its materials have finished loading.
        assetLoaderContext.RootGameObject.SetActive(true);
    }

    /// <summary>
    /// Jumps straight to the standard pose with no blend. It dereferences the bones and reads the
    /// rest angles, so it needs setup states 1 and 2 to have run first.
    /// </summary>
    public void _syokika(){
        _pose = 100;
        // Setting _ninshiki equal to _pose and _time to 0 means no transition starts on the next
        // Update.
        _ninshiki = 100;
        _time = 0;
        // Going straight to state 4 skips the state 3 step that turns "char" on.
        _state = 4;
        // Only these inputs are cleared; _balance_y, _kubi, _fukashi and _gosa keep their values.
        _handle = 0f;
        _balance_x = 0f;
        _ashi_l = 0f;
        _ashi_r = 0f;
        _m_hip = _hip100;
        _m_upleg_l = _upleg_l100;
        _m_leg_l = _leg_l100;
        _m_upleg_r = _upleg_r100;
        _m_leg_r = _leg_r100;
        _m_arm_l = _arm_l100;
        _m_forearm_l = _forearm_l100;
        _m_arm_r = _arm_r100;
        _m_forearm_r = _forearm_r100;
        _m_neck = _neck100;
        _n_hip = _m_hip;
        _n_upleg_l = _m_upleg_l;
        _n_leg_l = _m_leg_l;
        _n_upleg_r = _m_upleg_r;
        _n_leg_r = _m_leg_r;
        _n_arm_l = _m_arm_l;
        _n_forearm_l = _m_forearm_l;
        _n_arm_r = _m_arm_r;
        _n_forearm_r = _m_forearm_r;
        _n_neck = _m_neck;
        // Each bone gets rest plus standard offset directly, the same value a committed blend
        // reaches at _time 0, without the type 1 mirroring used in Update.
        _hip.transform.localEulerAngles = new Vector3(_s_hip.x+_m_hip.x,   // x
                                                    _s_hip.y+_m_hip.y,   // y
                                                    _s_hip.z+_m_hip.z);   // z
        _upleg_l.transform.localEulerAngles = new Vector3(_s_upleg_l.x+_m_upleg_l.x,   // x
                                                        _s_upleg_l.y+_m_upleg_l.y,   // y
                                                        _s_upleg_l.z+_m_upleg_l.z);   // z
        _leg_l.transform.localEulerAngles = new Vector3(_s_leg_l.x+_m_leg_l.x,   // x
                                                        _s_leg_l.y+_m_leg_l.y,   // y
                                                        _s_leg_l.z+_m_leg_l.z);   // z
        _upleg_r.transform.localEulerAngles = new Vector3(_s_upleg_r.x+_m_upleg_r.x,   // x
                                                        _s_upleg_r.y+_m_upleg_r.y,   // y
                                                        _s_upleg_r.z+_m_upleg_r.z);   // z
        _leg_r.transform.localEulerAngles = new Vector3(_s_leg_r.x+_m_leg_r.x,   // x
                                                        _s_leg_r.y+_m_leg_r.y,   // y
                                                        _s_leg_r.z+_m_leg_r.z);   // z
        _arm_l.transform.localEulerAngles = new Vector3(_s_arm_l.x+_m_arm_l.x,   // x
                                                        _s_arm_l.y+_m_arm_l.y,   // y
                                                        _s_arm_l.z+_m_arm_l.z);   // z
        _forearm_l.transform.localEulerAngles = new Vector3(_s_forearm_l.x+_m_forearm_l.x,   // x
                                                        _s_forearm_l.y+_m_forearm_l.y,   // y
                                                        _s_forearm_l.z+_m_forearm_l.z);   // z
        _arm_r.transform.localEulerAngles = new Vector3(_s_arm_r.x+_m_arm_r.x,   // x
                                                        _s_arm_r.y+_m_arm_r.y,   // y
                                                        _s_arm_r.z+_m_arm_r.z);   // z
        _forearm_r.transform.localEulerAngles = new Vector3(_s_forearm_r.x+_m_forearm_r.x,   // x
                                                        _s_forearm_r.y+_m_forearm_r.y,   // y
                                                        _s_forearm_r.z+_m_forearm_r.z);   // z
        _neck.transform.localEulerAngles = new Vector3(_s_neck.x+_m_neck.x,   // x
                                                        _s_neck.y+_m_neck.y,   // y
                                                        _s_neck.z+_m_neck.z);   // z
    }
}
