/*
 * Decides when the rider crashes or sinks, then plays out the aftermath. A trigger contact on
 * layer 0 or 30 during normal riding calls _syototsu if roll exceeds 60 degrees or pitch lies
 * strictly between 90 and 270. _suibotsu handles sinking. Both set _state to 1, which blocks
 * further crash checks until _syokika restores the rider, the intact parts and _state 0. Update
 * runs two countdowns: _time_muteki for recovery sounds and _time_suibotsu for the delayed launch
 * after sinking.
 */
using UnityEngine;

public class _driver_hantei : MonoBehaviour
{
    public _master _master_script;
    public _bike _bike_script;
    public _action _action_script;
    public _shindou _shindou_script;
    public _particle_crash _particle_crash_script;
    public _suiteki_kanri _suiteki_script;

    public GameObject _obj_fukitobi, _obj_driver;
    public Transform _tr_driver, _tr_haikei, _tr_body;
    private Vector3 _pos_syoki, _rot_syoki;
    private int _state;
    /// <summary>
    /// Only decremented here, and its sounds fire as it passes 85 and 70.
    /// </summary>
    public int _time_muteki;
    private int _random;
    private int _time_suibotsu;
    public GameObject _pizza, _mizushibuki_day;
    private Vector3 _pos_mizushibuki;
    private Quaternion _rot_mizushibuki = new Quaternion(0f, 0f, 0f, 1f);//回転なしのつもり
    public AudioSource _as;
    public AudioClip _se_death, _se_man_fukki1, _se_man_fukki2, _se_fukki2, _se_suibotsu, _se_gopogopo;

    //分解系
    public GameObject _obj_tire_front, _obj_tire_front_crash;
    public GameObject _obj_tire_rear, _obj_tire_rear_crash;
    public GameObject _obj_handle, _obj_handle_crash;
    public GameObject _obj_tank, _obj_tank_crash;
    public GameObject _obj_seat, _obj_seat_crash;
    public GameObject _obj_box, _obj_box_crash;

    // Start is called before the first frame update
    void Start()
    {
        _pos_syoki = _tr_driver.localPosition;
        _rot_syoki = _tr_driver.localEulerAngles;
    }

    // Update is called once per frame
    void Update()
    {
        // The decrement comes before the checks. Example: a value of 100 plays the first sound on
        // the 15th Update.
        if (_time_muteki > 0)
        {
            _time_muteki--;
        }
        if (_time_muteki == 85)
        {
            _as.PlayOneShot(_se_fukki2);
        }
        if (_time_muteki == 70)
        {
            // The integer overload of Random.Range excludes the upper bound, so each voice line
            // has an even chance.
            _random = Random.Range(0, 2);
            if (_random < 1)
            {
                _as.PlayOneShot(_se_man_fukki1);
            }
            else
            {
                _as.PlayOneShot(_se_man_fukki2);
            }
        }

        if (_time_suibotsu > 1)
        {
            _time_suibotsu--;
        }
        // Set to 45 by _suibotsu, this countdown reaches 1 on the 44th Update. The gurgle then
        // plays, the thrown model replaces the driver and the rigidbody gets an upward impulse of
        // 10 along this object's up.
        if (_time_suibotsu == 1)
        {
            _as.PlayOneShot(_se_gopogopo);
            _time_suibotsu = 0;
            _obj_fukitobi.SetActive(true);
            _obj_driver.SetActive(false);
            _bike_script._rb.AddForce(transform.up * 10f, ForceMode.Impulse);//上方向に撃ち上げ
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        //マスター状態に関わらず。
        if (other.gameObject.layer == 0 || other.gameObject.layer == 30)
        {
            //正常走行中だけ判定
            if (_state == 0 && _master_script._target != 0 && _bike_script._dead == 0)
            {
                //目標方向とZ軸が一定以上無くなったら転倒
                if (Mathf.Abs(_bike_script._rot_z) > 60f)
                {
                    _syototsu();
                }
                //目標方向とX軸が一定以上なくなったら転倒
                else if (Mathf.Abs(_bike_script._rot_x) > 90f && Mathf.Abs(_bike_script._rot_x) < 270f)
                {
                    // The pitch test catches values such as 180 or -180 but not 300, since Abs
                    // folds negative angles into the same range.
                    _syototsu();
                }
            }
        }
    }

    public void _syokika()
    {
        // The driver is reparented to _tr_body before its local pose from Start is restored, so
        // that pose applies relative to the body.
        _state = 0;
        _tr_driver.SetParent(_tr_body);
        _obj_fukitobi.SetActive(false);
        _obj_driver.SetActive(true);
        _tr_driver.localPosition = _pos_syoki;
        _tr_driver.localEulerAngles = _rot_syoki;
        _time_suibotsu = 0;//おっこち用のリセット

        _obj_tire_front.SetActive(true);
        _obj_tire_front_crash.SetActive(false);
        _obj_tire_rear.SetActive(true);
        _obj_tire_rear_crash.SetActive(false);
        _obj_handle.SetActive(true);
        _obj_handle_crash.SetActive(false);
        _obj_tank.SetActive(true);
        _obj_tank_crash.SetActive(false);
        _obj_seat.SetActive(true);
        _obj_seat_crash.SetActive(false);
        _obj_box.SetActive(true);
        _obj_box_crash.SetActive(false);
    }

    public void _syototsu()
    {
        // The bike's _fukki and _fukiage are cleared only when the drive timer is positive or
        // _fukiage is already set.
        if(_master_script._t_drive > 0 || _bike_script._fukiage != 0)
        {
            _bike_script._fukki = 0;
            _bike_script._fukiage = 0;
        }

        _state = 1;
        _obj_fukitobi.SetActive(true);
        _obj_driver.SetActive(false);

        //TableMountainではピザを置く
        if(_master_script._time_table != 0)
        {
            // The pizza is parented to this object, so it moves with it.
            Instantiate(_pizza, transform.position, Quaternion.identity, gameObject.transform);
        }

        // _dead 1 blocks the trigger check above and stops the shakes in _body and the engine
        // sound in _engine, both of which require _dead 0.
        _bike_script._dead = 1;
        _master_script._time_crash = 60;

        _as.PlayOneShot(_se_death);//衝突音

        // Each try has two counters, and a crash adds to both unless _last_target is 1 or 2, which
        // skips the matching one. Example: _last_target 2 on try 1 increments only _ziko1_1. These
        // sums set _hosei_futa in _body.
        if(_master_script._try == 3)
        {
            if(_master_script._last_target != 1)
            {
                _master_script._ziko3_1++;
            }
            if(_master_script._last_target != 2)
            {
                _master_script._ziko3_2++;
            }
        }

        if (_master_script._try == 2)
        {
            if (_master_script._last_target != 1)
            {
                _master_script._ziko2_1++;
            }
            if (_master_script._last_target != 2)
            {
                _master_script._ziko2_2++;
            }
        }

        if (_master_script._try == 1)
        {
            if (_master_script._last_target != 1)
            {
                _master_script._ziko1_1++;
            }
            if (_master_script._last_target != 2)
            {
                _master_script._ziko1_2++;
            }
        }

        //分解系
        _obj_tire_front.SetActive(false);
        _obj_tire_front_crash.SetActive(true);
        _obj_tire_rear.SetActive(false);
        _obj_tire_rear_crash.SetActive(true);
        _obj_handle.SetActive(false);
        _obj_handle_crash.SetActive(true);
        _obj_tank.SetActive(false);
        _obj_tank_crash.SetActive(true);
        _obj_seat.SetActive(false);
        _obj_seat_crash.SetActive(true);
        _obj_box.SetActive(false);
        _obj_box_crash.SetActive(true);

        _shindou_script._shindou_strong();
        _particle_crash_script._play();
    }

    public void _suibotsu()
    {
        _state = 1;
        // _dead 4 marks a water death, which is distinct from the crash value 1.
        _bike_script._dead = 4;
        _bike_script._fukki = 0;
        _master_script._time_crash = 60;

        _as.PlayOneShot(_se_suibotsu);
        // This starts the countdown that Update turns into the delayed launch.
        _time_suibotsu = 45;
        _pos_mizushibuki = new Vector3(transform.position.x, transform.position.y - 0.3f, transform.position.z);
        Instantiate(_mizushibuki_day, _pos_mizushibuki, _rot_mizushibuki);//水しぶきエフェクト

        _shindou_script._shindou_verystrong();


        //墜落後に水に流される
        _suiteki_script._type = 1;//水に浮く
        _suiteki_script._time = 0;//時間通常通り

    }
}
