/*
 * Makes a camera follow the bike, or _tr_driver once _bike reports a nonzero _dead, from
 * FixedUpdate. Each step it eases a tenth of the way toward the target minus _hosei, an offset
 * built from the distance _kyori along the heading _angle_sokudo plus height and shake terms. Yaw
 * eases toward the bike's heading, roll follows the balance input in _master state 2, and the
 * shake amplitude follows the band in _syuchu's _hyoji. Other scripts call _syokika, _chakuchi,
 * _action and _fukki to reset or kick it, and Update clears _state_fukki once _ground_rear is
 * positive.
 */
using UnityEngine;

public class _camera_bike : MonoBehaviour
{
    public _master _master_script;
    public _bike _bike_script;
    [SerializeField] private Vector3 _pos_syoki;
    public Transform _tr_bike;
    public Transform _tr_driver;

    private Vector3 _pos_target;

    //25を超えると、キーボード操作でふらふら移動する可能性
    public float _kyori = 2f;     //カメラが対象物に近付く

    /// <summary>
    /// The camera's rest point is the target minus _hosei: a positive _kyori sets it back from the
    /// target along its own look direction, a negative one puts it past the target, and y lies
    /// _takasa below the target, so -1.5 means 1.5 above.
    /// </summary>
    public Vector3 _hosei;

    private float _takasa;           //カメラの位置
    private float _takasa_kijun;     //カメラの位置

    [SerializeField] private Vector3 _ichi;
    public float _angle;
    private float _katamuki;        //カメラの傾き
    //30を超えると、キーボード操作でふらふら移動する可能性
    [SerializeField] private float _sokudo_tsuiju = 3f;  //カメラの追従
    [SerializeField] private float _katamuki_max = 20f;        //カメラの傾き 

    /// <summary>
    /// _bure is a triangle-wave shake added to all three offset axes; _bure2 is extra vertical
    /// shake driven by the decaying step _bure_chakuchi.
    /// </summary>
    public float _bure;
    private float _bure2;
    private float _bure_chakuchi;

    private int _ninshiki_dead;

    public _syuchu _syuchu_script;

    private int _bure_state = 1;

    //  高速に曲がった時、カメラが追従しにくい問題対策
    private float _angle_sokudo;

    private int _time_handle;

    private int _ninshiki_state;

    public Transform _tr_tutorial1;

    /// <summary>
    /// Set by _fukki and cleared in Update.
    /// </summary>
    public int _state_fukki;

    void Start()
    {
        _pos_syoki = this.gameObject.transform.position;

        _takasa_kijun = -1.5f;

        //  カメラの回転ブレ対策     
        _hosei = new Vector3(_kyori * Mathf.Sin(_bike_script._angle_sokudo * Mathf.Deg2Rad), _takasa, _kyori * Mathf.Cos(_bike_script._angle_sokudo * Mathf.Deg2Rad));
    }

    // Update is called once per frame
    void Update()
    {

        if (_state_fukki == 1)
        {
            if (_bike_script._ground_rear > 0)
            {
                _state_fukki = 0;
            }
        }
    }

    //---------------------------------------------------------------------
    void FixedUpdate()
    {
        //体験モード：　カメラのアングル変化     
        if (_master_script._state != 0)
        {
            // Height drifts 0.01 per step toward _takasa_kijun and stops within 0.02 of it, only
            // while _master is not in state 0.
            if (_takasa > _takasa_kijun + 0.02f)
            {
                _takasa -= 0.01f;
            }
            else if (_takasa < _takasa_kijun - 0.02f)
            {
                _takasa += 0.01f;
            }

        }
        //\体験モード：　カメラのアングル変化

        if (_ninshiki_state != _master_script._state)
        {
            _ninshiki_state = _master_script._state;
        }

        //  対象物の位置の変化を察知
        _ichi = this.gameObject.transform.position;

        // On a change of _dead the height goal is set: nonzero gives -0.5 and a fixed 10° pitch at
        // the current yaw, and 0 restores -1.5.
        if (_ninshiki_dead != _bike_script._dead)
        {
            _ninshiki_dead = _bike_script._dead;
            if (_bike_script._dead == 0)
            {
                _takasa_kijun = -1.5f;
            }
            else
            {
                _takasa_kijun = -0.5f;
                this.gameObject.transform.localEulerAngles = new Vector3(10, _angle, 0);

            }
        }



        //  追従先
        if (_bike_script._dead == 0)
        {
            _pos_target = _tr_bike.position;
        }
        else
        {
            _pos_target = _tr_driver.position;
        }
        //\ 追従先

        //  カメラの角度
        _angle = this.gameObject.transform.localEulerAngles.y;
        //  角度の平行移動
        if (_angle > 180)
        {
            // Euler y comes back in 0 to 360. It is folded into -180 to 180 and then moved by 360
            // to lie within 270 of the bike heading; for example, camera 350 becomes -10, and with
            // heading 400 it goes back to 350, so the yaw easing never takes the long way round.
            _angle -= 360;
        }
        if (_angle < -180)
        {
            _angle += 360;
        }

        if (_bike_script._angle_sokudo - 270 > _angle)
        {
            _angle += 360;
        }
        if (_bike_script._angle_sokudo + 270 < _angle)
        {
            _angle -= 360;
        }
        //  \角度の平行移動
        //\ カメラの角度

        //  カメラの傾き
        if(_master_script._state == 2)
        {//  体験モードのみ

            // In state 2, balance input beyond ±0.4 moves _katamuki by 0.1 per step up to
            // ±_katamuki_max, which is 200 steps for 20. Otherwise it loses 1% per step and snaps
            // to 0 under 0.1. It is applied negated as roll.
            if (_bike_script._input_balance.x > 0.4f)
            {
                if (_katamuki < _katamuki_max)
                {
                    _katamuki += 0.1f;
                }
                else
                {
                    _katamuki = _katamuki_max;
                }

            }
            else if (_bike_script._input_balance.x < -0.4f)
            {
                if (_katamuki > _katamuki_max * -1)
                {
                    _katamuki -= 0.1f;
                }
                else
                {
                    _katamuki = _katamuki_max * -1;
                }

            }
            else if (Mathf.Abs(_katamuki) > 0.1f)
            {
                _katamuki *= 0.99f;
            }
            else
            {
                _katamuki = 0;
            }
        }
        else
        {//  その他
            _katamuki = 0;
        }
        //\ カメラの傾き



        //  バイクに追従
        if (_bike_script._dead <= 3)
        {//  故障した瞬間以外は追従
            _hosei = new Vector3(_kyori * Mathf.Sin(_angle_sokudo * Mathf.Deg2Rad) + _bure, _takasa + _bure + _bure2, _kyori * Mathf.Cos(_angle_sokudo * Mathf.Deg2Rad) + _bure);
            if (_bike_script._dead == 1)
            {
                _hosei = new Vector3(_kyori * Mathf.Sin(_angle_sokudo * Mathf.Deg2Rad), _takasa, _kyori * Mathf.Cos(_angle_sokudo * Mathf.Deg2Rad));
            }
            else
            {
                _hosei = new Vector3(_kyori * Mathf.Sin(_angle_sokudo * Mathf.Deg2Rad) + _bure, _takasa + _bure + _bure2, _kyori * Mathf.Cos(_angle_sokudo * Mathf.Deg2Rad) + _bure);
            }

            // Each step covers a tenth of the remaining gap on every axis, so a gap of 1.0 leaves
            // 0.9 and then 0.81.
            this.gameObject.transform.position = new Vector3(_ichi.x + (_pos_target.x - _hosei.x - _ichi.x) / 10f, _ichi.y + (_pos_target.y - _hosei.y - _ichi.y) / 10f, _ichi.z + (_pos_target.z - _hosei.z - _ichi.z) / 10f);
        }
        //  \バイクに追従

        if (_bike_script._dead == 0 && _bike_script._time_kisei == 0)
        {
            //  角度の平行移動対策
            _angle_sokudo = _bike_script._angle_sokudo;

            //  揺れの強さ：その２
            if (_syuchu_script._hyoji == 3)
            {    //通常
                // In band 3, _bure moves 0.02 per step and turns once it reaches ±0.039, so it
                // bounces between about ±0.04; bands 2 and 1 use 0.015/0.029 and 0.01/0.017.
                if (_bure_state == 1)
                {//  0.04
                    _bure += 0.02f;
                }
                else
                {
                    _bure -= 0.02f;
                }

                if (_bure >= 0.039f)
                {
                    _bure_state = -1;
                }
                else if (_bure <= -0.039f)
                {
                    _bure_state = 1;
                }
            }
            else if (_syuchu_script._hyoji == 2)
            {    //中速
                if (_bure_state == 1)
                {
                    _bure += 0.015f;
                }
                else
                {
                    _bure -= 0.015f;
                }
                if (_bure >= 0.029f)
                {
                    _bure_state = -1;
                }
                else if (_bure <= -0.029f)
                {
                    _bure_state = 1;
                }
            }
            else if (_syuchu_script._hyoji == 1)
            {    //低速
                if (_bure_state == 1)
                {
                    _bure += 0.01f;
                }
                else
                {
                    _bure -= 0.01f;
                }
                if (_bure >= 0.017f)
                {
                    _bure_state = -1;
                }
                else if (_bure <= -0.017f)
                {
                    _bure_state = 1;
                }
            }
            else
            {    //停止

                // With no moving band, a kick from _chakuchi first pushes _bure2 past zero each
                // step by _bure_chakuchi, which shrinks 5% per step, so it zigzags with a
                // shrinking swing. Once the step is 0.01 or less, _bure and _bure2 return to 0 in
                // 0.01 steps.
                if (Mathf.Abs(_bure_chakuchi) > 0.01f)
                {
                    //0かプラスならマイナスに近づける
                    if(_bure2 >= 0)
                    {
                        _bure2 -= _bure_chakuchi;

                    }
                    else
                    {
                        _bure2 += _bure_chakuchi;

                    }
                    _bure_chakuchi *= 0.95f;
                }
                else
                {
                    if (_bure >= 0.01f)
                    {
                        _bure -= 0.01f;
                    }
                    else if (_bure <= -0.01f)
                    {
                        _bure += 0.01f;
                    }
                    else
                    {
                        _bure = 0;
                    }
                    if (_bure2 >= 0.01f)
                    {
                        _bure2 -= 0.01f;
                    }
                    else if (_bure2 <= -0.01f)
                    {
                        _bure2 += 0.01f;
                    }
                    else
                    {
                        _bure2 = 0;
                    }
                }
            }
            //\　揺れの強さ：その２

            this.gameObject.transform.localEulerAngles = new Vector3(0, _angle + (_bike_script._angle_sokudo - _angle) / _sokudo_tsuiju, _katamuki * -1);
        }
        //  カメラ：　復帰
        else if (_bike_script._time_kisei != 0)
        {
            // While _time_kisei is nonzero the camera copies the bike rotation, and both angles
            // snap to its yaw so easing resumes without a jump.
            this.gameObject.transform.localEulerAngles = _bike_script._tr.localEulerAngles;
            _angle = _bike_script._tr.localEulerAngles.y;
            _angle_sokudo = _bike_script._tr.localEulerAngles.y;
        }

        //ハンドル切った時のカメラワークの変化
        if (Mathf.Abs(_bike_script._input_handle.x) > 0.1f)
        {
            _time_handle += 1;
        }
        else
        {
            if (_time_handle != 0)
            {
                _time_handle = 0;
            }
        }

        if (_time_handle > 30)
        {
            // After more than 30 steps of steering beyond 0.1, _kyori closes |input|/17 of its gap
            // to 0.75, about 0.074 per step from 2 at full lock. Otherwise it grows 0.025 per step
            // until it reaches 1.975, so from -3 it takes about 200 steps to swing back behind.
            _kyori -= (_kyori - 0.75f) * Mathf.Abs(_bike_script._input_handle.x) / 17f;
        }
        else
        {
            if (_kyori < 1.975f)
            {
                _kyori += 0.025f;
            }
        }
        //\ハンドル切った時のカメラワークの変化
    }

    public void _syokika()
    {
        _takasa_kijun = -1.5f;
        _ninshiki_dead = 0;
        this.gameObject.transform.position = _pos_syoki;
        _takasa = 0;

        // A _t_drive that is positive and not 100 starts the camera at distance 2; any other value
        // starts it at -3, past the target, from where it moves back by the rule above.
        if (_master_script._t_drive > 0 && _master_script._t_drive != 100)
        {
            _kyori = 2;
        }
        else
        {
            _kyori = -3;
        }
    }
    
    public void _chakuchi()
    {
        // Stores the magnitude of _bike's _sokudo_suichoku as the first step of the _bure2 zigzag,
        // used only when no moving band is active.
        _bure_chakuchi = Mathf.Abs(_bike_script._sokudo_suichoku * 1f);
    }

    public void _action()
    {
        // Puts the camera one unit past the target at height 0; the distance and height easing
        // then bring it back.
        _kyori = -1;
        _takasa = 0;
    }

    public void _fukki()
    {
        // Snaps to _bike's _tr position with _tr_fukki rotation and sets the distance to 2;
        // _state_fukki stays 1 until Update sees _ground_rear.
        this.gameObject.transform.rotation = _bike_script._tr_fukki.rotation;
        this.gameObject.transform.position = _bike_script._tr.position;
        _angle = _bike_script._tr.localEulerAngles.y;
        _state_fukki = 1;
        _kyori = 2;

    }
}
