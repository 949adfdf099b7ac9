/*
 * Reads the bike's pose each frame from the heights of four marker transforms and runs a state
 * machine that recognises a full rotation. The sequence reverse, nose up, upright completes a
 * front flip, and reverse, nose down, upright completes a back flip. Completing one adds a boost
 * impulse and triggers effects, sounds, camera and jet calls on the linked scripts. Separately, a
 * countdown started by _syototsu shows _sousa_back until horizontal speed exceeds 0.7, and _fukki
 * and _syokika reset this state.
 */
using UnityEngine;

public class _action : MonoBehaviour
{
    public _master _master_script;
    public _bike _bike_script;
    public _syuchu _syuchu_script;
    public _camera_bike _camera_script;
    public _kanri_rear _rear_script;
    public _jet _jet_script;
    public Transform _tr_top;
    public Transform _tr_base;
    public Transform _tr_tire_front;
    public Transform _tr_tire_back;
    public Transform _tr_camera;
    public Transform _tr_driver;
    public float _top, _base, _front, _rear;
    public int _time_syototsu;
    int _state_sousa_back;
    public GameObject _back_flip, _front_flip;
    public GameObject _return;
    public GameObject _sousa_back;
    /// <summary>
    /// 0 is idle, 1 has seen reverse, 2 is reverse then up, and 3 is reverse then down. Negative
    /// values are a cooldown that counts up to 0 by one per frame.
    /// </summary>
    public int _state_flip;
    public GameObject _kirakira;
    public AudioSource _as;
    public AudioClip _se_speed, _se_man_action, _se_fukki;
    /// <summary>
    /// Flip window in frames. It is held at 180 while idle and counted down during a flip, and when
    /// it reaches 0 any flip stage is dropped.
    /// </summary>
    int _time = 120;
    public string _pose = "";

    void Start()
    {
        _state_flip = 0;
        _front_flip.SetActive(false);
        _back_flip.SetActive(false);
    }

    void Update()
    {
        //flipフラグ判定
        if (_state_flip < 0)
        {
            _state_flip++;
        }

        //前輪と後輪の高さ差を求める
        _top = _tr_top.position.y;
        _base = _tr_base.position.y;
        _front = _tr_tire_front.position.y;
        _rear = _tr_tire_back.position.y;

        //上・下にバイクがあると判定（バイクを持ち上げると判定変更）
        if ((_top - _base) > 0.89f)
        {
            _pose = "normal";
        }
        else if ((_top - _base) < -0.89f)
        {
            _pose = "reverse";
        }
        else if ((_front - _rear) > 0.51f)
        {
            _pose = "up";
        }
        else if ((_front - _rear) < -0.51f)
        {
            _pose = "down";
        }


        //１周カウント（スタートから判定開始）
        if (_state_flip == 0)
        {
            if (_time != 180)
            {
                _time = 180;
            }
        }
        else if (_time > 0)
        {
            _time--;
        }
        else
        {
            _state_flip = 0;
        }


        //逆さまへ１周条件
        if (_state_flip == 0 && _pose == "reverse")
        {
            _state_flip = 1;
        }

        if (_state_flip == 1 && _pose == "up")
        {
            _state_flip = 2;
        }



        //上下逆転へ１周条件
        if (_state_flip == 1 && _pose == "down")
        {
            _state_flip = 3;
        }



        //１周（フロント）
        if (_state_flip == 2 && _pose == "normal" && _master_script._state == 2 && _bike_script._time_fukki == 0 && _bike_script._time_kisei == 0 && _time > 0)
        {
            // This needs master state 2, zero recovery and restriction timers, and time left;
            // otherwise state 2 waits until the window runs out.
            _bike_script._time_kisei2 = 10;
            _bike_script._handle_hosei2();//ハンドル正面上級者補正

            _state_flip = 0;
            _front_flip.SetActive(true);
            _bike_script._rb.AddForce(_rear_script._tr180.forward * 50f, ForceMode.Impulse);//一周成功したらブーストが入る
            Instantiate(_kirakira, _tr_driver.position, _tr_camera.rotation);
            _as.PlayOneShot(_se_speed);
            _as.PlayOneShot(_se_man_action);
            _syuchu_script._dash();
            _camera_script._action();
            _jet_script._play();
        }


        //１周（バック）
        if (_state_flip == 3 && _pose == "normal" && _master_script._state == 2 && _bike_script._time_fukki == 0 && _bike_script._time_kisei == 0 && _time > 0)
        {
            _bike_script._time_kisei2 = 10;
            _bike_script._handle_hosei2();//ハンドル正面上級者補正

            _state_flip = 0;
            _back_flip.SetActive(true);
            _bike_script._rb.AddForce(_rear_script._tr180.forward * 40f, ForceMode.Impulse);//一周成功したらブーストが入る
            Instantiate(_kirakira, _tr_driver.position, _tr_camera.rotation);
            _as.PlayOneShot(_se_speed);
            _as.PlayOneShot(_se_man_action);
            _syuchu_script._dash();
            _camera_script._action();
            _jet_script._play();
        }


        //１周の途中で着地した場合、１周フラグを解除
        if (_state_flip == 1 && _pose == "normal")
        {
            // Landing upright while only state 1 is set means the rotation was not carried
            // through, so the attempt is discarded.
            _state_flip = 0;
        }

        if (_master_script._state <= 1 && _state_flip != 0)
        {
            // A master state of 1 or lower clears any flip stage, a pending negative cooldown
            // included.
            _state_flip = 0;
        }





        //失速得意不得意判定の処理
        if (_time_syototsu > 0 && _master_script._state == 2)
        {
            // This only advances in master state 2. At zero the hint appears only if
            // _bike_script._dead is 0.
            _time_syototsu--;
            if (_time_syototsu == 0 && _bike_script._dead == 0)
            {
                _sousa_back.SetActive(true);
                _state_sousa_back = 1;
            }
        }
        if (_state_sousa_back == 1 && _bike_script._sokudo_suihei > 0.7f)
        {
            _state_sousa_back = 0;
            _sousa_back.SetActive(false);
        }
    }


    //バイクの復帰フラグが立った際の処理
    public void _fukki()
    {
        _as.PlayOneShot(_se_fukki);
        _return.SetActive(true);
        _state_flip = -30;//復帰直後にflip！が出ないように
        _syokika();
    }



    //初期化
    public void _syokika()
    {
        // Resetting the pose stops a stale reverse reading from starting a new flip chain.
        _pose = "normal";
        _sousa_back.SetActive(false);
        _time_syototsu = 0;
        _state_sousa_back = 0;
        _syuchu_script._reset();
    }



    //起動時１周しなかった場合のフラグ設定
    public void _syototsu()
    {
        // 60 frames of master state 2 pass before the hint can show.
        _time_syototsu = 60;
    }
}
