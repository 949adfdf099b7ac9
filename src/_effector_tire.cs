/*
 * Drives the rear-tire effects each frame. It moves the drift, brake and spark effect transforms
 * to follow this object, spawns stone prefabs under the drift transform at a gear-dependent rate,
 * and switches particle systems and splash sounds according to _bike_script._ground_type.
 * OnTriggerStay writes that ground type into the shared _bike script and arms _time_reset. Update
 * counts _time_reset down so that, once the triggers stop firing, the ground type falls back to 0
 * and the particles stop. _state records which system was started so Play and Stop run on changes
 * rather than every frame, and _syokika restores the starting state and is also called from Start.
 */
using UnityEngine;

public class _effector_tire : MonoBehaviour
{
    public _bike _bike_script;
    public _master _master_script;
    public _suiteki_kanri _suiteki_script;
    public float _tire_hankei;
    /// <summary>
    /// Frame counter gating stone spawns. It rises on each eligible frame, a spawn happens once it
    /// is above 0, and the spawn then sets it to a negative gear-dependent value, so higher gears
    /// wait fewer frames.
    /// </summary>
    int _time_stone;
    /// <summary>
    /// Countdown set to 10 by OnTriggerStay. While a trigger keeps touching, it stays near 10;
    /// about nine frames after the last contact, Update brings it to 1 and resets the ground type.
    /// </summary>
    public int _time_reset;
    /// <summary>
    /// Frames left until the next splash sound. It is refilled from the gear, so sounds repeat
    /// faster in higher gears.
    /// </summary>
    float _time_se;
    public GameObject _stone11;
    public GameObject _stone12;
    public GameObject _stone13;
    /// <summary>
    /// 0 means nothing was started. In the week-3-and-later branch, 1 means _pa_mizu_small and 2
    /// means _pa_mizu; in the other branches, 1 means a system was started.
    /// </summary>
    int _state;
    public ParticleSystem _pa_tuchi;
    public ParticleSystem _pa_mizu;
    public ParticleSystem _pa_mizu_small;
    public Transform _tr_bike;
    public Transform _tr_pa_drive;
    public Transform _tr_pa_brake;
    public Transform _tr_pa_spark;
    public Transform _tr_pa_spark2;
    public Transform _tr_effector_front;//フロントタイヤの場所
    Vector3 _ichi;//座標保存用
    int _random;//いしころランダム
    public AudioSource _as;
    public AudioClip _se_mizushibuki;//水しぶきのSE
    public AudioClip _se_mizushibuki_small;//水しぶきのSE小
    // Start is called before the first frame update
    void Start()
    {
        _pa_tuchi.Stop();

        // _syokika reads _bike_script._tire_hankei, so the _bike reference must already be
        // assigned when Start runs.
        _syokika();
    }

    // Update is called once per frame
    void Update()
    {
        //座標取得
        _ichi = this.gameObject.transform.position;
        //ドリフト
        _tr_pa_drive.position = new Vector3(_ichi.x, _ichi.y - 0.5f, _ichi.z);
        // Yawed 90 degrees from the bike's local y rotation. Stones spawned later copy this
        // rotation and are parented to this transform.
        _tr_pa_drive.localEulerAngles = new Vector3(0, _tr_bike.transform.localEulerAngles.y + 90, 0);
        //ブレーキ
        if (_bike_script._time_brake > 0)
        {
            // The brake and spark transforms follow the tire only while their timers on _bike are
            // positive; otherwise they stay where they were last placed.
            _tr_pa_brake.position = new Vector3(_ichi.x, _ichi.y - 0.53f, _ichi.z);
        }
        //スパーク
        if (_bike_script._time_drift > 0)
        {
            _tr_pa_spark.position = new Vector3(_ichi.x, _ichi.y - 0.45f, _ichi.z);
            // The second spark follows the front-tire marker instead of this object, with the same
            // 0.45 downward offset.
            _tr_pa_spark2.position = new Vector3(_tr_effector_front.position.x, _tr_effector_front.position.y - 0.45f, _tr_effector_front.position.z);
        }
        //石ころ発動
        if (_bike_script._ground_type == 0 && _master_script._target != 0 && _master_script._pause == 0 && _bike_script._dead == 0)
        {
            _time_stone++;
            if (_time_stone > 0)
            {
                // Random.Range with int bounds excludes the maximum, so this gives 0, 1 or 2. The
                // first listed call in each gear gets two chances in three, the other gets one in
                // three.
                _random = Random.Range(0, 3);
                // Gear 1, any gear outside 2 to 5, and no rear contact spawn nothing and leave
                // _time_stone positive, so it keeps rising until a spawning case is reached.
                if (_bike_script._gear == 2 && _bike_script._ground_rear > 0)
                {
                    // After -5 the counter runs -4, -3, -2, -1, 0 and spawns again on the sixth
                    // frame. The same trace gives one stone every 4, 3 and 2 frames for gears 3, 4
                    // and 5.
                    _time_stone = -5;
                    _stone1();
                }
                if (_bike_script._gear == 3 && _bike_script._ground_rear > 0)
                {
                    _time_stone = -3;
                    if (_random == 0 || _random == 1)
                    {
                        _stone1();
                    }
                    else
                    {
                        _stone2();
                    }
                }
                if (_bike_script._gear == 4 && _bike_script._ground_rear > 0)
                {
                    _time_stone = -2;
                    if (_random == 0 || _random == 1)
                    {
                        _stone2();
                    }
                    else
                    {
                        _stone1();
                    }
                }
                if (_bike_script._gear == 5 && _bike_script._ground_rear > 0)
                {
                    _time_stone = -1;
                    if (_random == 0 || _random == 1)
                    {
                        _stone2();
                    }
                    else
                    {
                        _stone3();
                    }
                }
            }
        }

        //砂利エフェクト
        if (_bike_script._ground_type == 1 && _master_script._week < 3 && _bike_script._dead == 0)
        {
            // Dust needs rear contact and a gear above 1. Checking _state keeps Play from
            // restarting the system on every frame.
            if (_bike_script._ground_rear > 0 && _bike_script._gear > 1)
            {
                if (_state == 0)
                {
                    _pa_tuchi.Play();
                    _state = 1;
                }
            }
            else
            {
                if (_state == 1)
                {
                    _state = 0;
                    _pa_tuchi.Stop();
                }
            }
        }
        //砂利エフェクト2
        else if (_bike_script._ground_type == 1 && _master_script._week >= 3 && _bike_script._dead == 0)
        {
            if (_bike_script._ground_rear > 0 && _bike_script._gear > 1)
            {
                // Gears 2 and 3 select the small splash and gears 4 and up the large one. Each
                // case stops the other system, so shifting across gear 4 swaps them.
                if (_state != 1 && _bike_script._gear < 4)
                {
                    _pa_mizu_small.Play();
                    _pa_mizu.Stop();
                    _state = 1;
                }
                if (_state != 2 && _bike_script._gear >= 4)
                {
                    _pa_mizu.Play();
                    _pa_mizu_small.Stop();
                    _state = 2;
                }
                // Counts down one per frame. When it is no longer positive, it plays one shot and
                // reloads, so in gear 2 a sound plays roughly every 21 frames.
                if (_time_se > 0)
                {
                    _time_se--;
                }
                else
                {
                    // The float cast keeps the fraction, so 40/3 gives 13.33 frames rather than
                    // 13.
                    _time_se = 40 / (float)_bike_script._gear;
                    _as.PlayOneShot(_se_mizushibuki_small);
                }
            }
            else
            {
                if (_state != 0)
                {
                    _state = 0;
                    _pa_tuchi.Stop();
                    _pa_mizu.Stop();
                    _pa_mizu_small.Stop();
                    // Zeroing the timer makes the next contact play a sound on its first frame.
                    _time_se = 0;
                }
            }
        }
        //芝生
        else if (_bike_script._ground_type == 2 && _bike_script._dead == 0)
        {
            if (_bike_script._ground_rear > 0 && _bike_script._gear > 1)
            {
                // The splash system is picked once, when contact begins. Unlike the branch above,
                // it is not swapped if the gear changes while _state stays 1.
                if (_state == 0)
                {
                    if (_bike_script._gear < 4)
                    {
                        _pa_mizu_small.Play();
                    }
                    else
                    {
                        _pa_mizu.Play();
                    }
                    _state = 1;
                }
                if (_time_se > 0)
                {
                    _time_se--;
                }
                else
                {
                    // Reloads to 20 divided by the gear, half the interval of the branch above: 10
                    // frames in gear 2 and 4 in gear 5.
                    _time_se = 20 / (float)_bike_script._gear;
                    _as.PlayOneShot(_se_mizushibuki);
                }
            }
            else
            {
                if (_state == 1)
                {
                    _state = 0;
                    _pa_tuchi.Stop();
                    _pa_mizu.Stop();
                    _pa_mizu_small.Stop();
                    _time_se = 0;
                }
            }
        }
        //その他
        else
        {
            if (_state == 1)
            {
                _state = 0;
                _pa_tuchi.Stop();
                _pa_mizu.Stop();
                _pa_mizu_small.Stop();
                _time_se = 0;
            }
        }

        //リセット（両立防止用）
        if (_time_reset > 1)
        {
            _time_reset--;
        }
        // Ending at 1 rather than 0 lets 0 mean idle, so this reset does not repeat every frame.
        if (_time_reset == 1)
        {
            _time_reset = 0;
            _bike_script._ground_type = 0;
            _pa_tuchi.Stop();
            _pa_mizu.Stop();
            _pa_mizu_small.Stop();
        }
    }

    /// <summary>
    /// Called by physics for each collider staying in this trigger. Layers 7 and 18 set ground
    /// types 1 and 2 and re-arm the reset countdown, so the type lasts only while contact
    /// continues. If both layers touch in one step, the later check wins and the type becomes 2.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        //砂地
        if (other.gameObject.layer == 7)
        {
            _bike_script._ground_type = 1;
            _time_reset = 10;
        }
        //芝生
        if (other.gameObject.layer == 18)
        {
            _bike_script._ground_type = 2;
            _time_reset = 10;
        }
    }

    public void _stone1()
    {
        // Each spawn is placed at, and parented to, the drift transform, so it moves along with
        // the bike's effect transform.
        Instantiate(_stone11, _tr_pa_drive.position, _tr_pa_drive.rotation, _tr_pa_drive);
    }

    public void _stone2()
    {
        Instantiate(_stone12, _tr_pa_drive.position, _tr_pa_drive.rotation, _tr_pa_drive);
    }

    public void _stone3()
    {
        Instantiate(_stone13, _tr_pa_drive.position, _tr_pa_drive.rotation, _tr_pa_drive);
    }

    public void _stone_chakuchi()
    {
        // Spawns nine at once, five of the second prefab and four of the third, all at the same
        // pose under the drift transform.
        Instantiate(_stone12, _tr_pa_drive.position, _tr_pa_drive.rotation, _tr_pa_drive);
        Instantiate(_stone12, _tr_pa_drive.position, _tr_pa_drive.rotation, _tr_pa_drive);
        Instantiate(_stone12, _tr_pa_drive.position, _tr_pa_drive.rotation, _tr_pa_drive);
        Instantiate(_stone12, _tr_pa_drive.position, _tr_pa_drive.rotation, _tr_pa_drive);
        Instantiate(_stone12, _tr_pa_drive.position, _tr_pa_drive.rotation, _tr_pa_drive);
        Instantiate(_stone13, _tr_pa_drive.position, _tr_pa_drive.rotation, _tr_pa_drive);
        Instantiate(_stone13, _tr_pa_drive.position, _tr_pa_drive.rotation, _tr_pa_drive);
        Instantiate(_stone13, _tr_pa_drive.position, _tr_pa_drive.rotation, _tr_pa_drive);
        Instantiate(_stone13, _tr_pa_drive.position, _tr_pa_drive.rotation, _tr_pa_drive);
    }

    public void _syokika()
    {
        // Copies the radius from the bike on every call. It resets the ground type on the shared
        // _bike script as well as this component's own state.
        _tire_hankei = _bike_script._tire_hankei;
        _time_reset = 0;
        _bike_script._ground_type = 0;
        _state = 0;
        _pa_tuchi.Stop();
        _pa_mizu.Stop();
        _pa_mizu_small.Stop();
        _time_se = 0;
    }
}
