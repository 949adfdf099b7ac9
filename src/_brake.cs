/*
 * Draws a skid mark for one wheel, front or rear as chosen by _rear. While the bike's brake or
 * drift timer is positive and that wheel is grounded, the mark sits at the tire's bottom, lies
 * flat along the camera's yaw, and its Y scale grows with horizontal speed. When either condition
 * lapses the length resets, so the next mark starts from zero.
 */
using UnityEngine;

public class _brake : MonoBehaviour
{
    public _bike _bike_script;
    public Transform _tr_camera, _tr_tire;
    private Vector3 _rot_camera, _pos;
    private int _time;
    private float _length;
    public bool _rear;
    private int _ground;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        _rot_camera = _tr_camera.transform.localEulerAngles;
        // The point is lowered below the tire's position by _tire_hankei / 340.
        _pos = new Vector3(_tr_tire.transform.position.x, _tr_tire.transform.position.y - _bike_script._tire_hankei / 340f, _tr_tire.transform.position.z);


        if (_rear)
        {
            if (_bike_script._ground_rear > 0)
            {
                _ground = 1;
            }
            else
            {
                _ground = 0;
            }
        }
        else
        {
            if (_bike_script._ground_front > 0)
            {
                _ground = 1;
            }
            else
            {
                _ground = 0;
            }
        }

        _time = _bike_script._time_brake + _bike_script._time_drift;//時間だけで判定するとおかしくなるのでタイヤが着地しているか判定入れる
        // Both timers are summed, so either braking or drifting keeps the mark growing.
        if (_time > 0 && _ground == 1)
        {
            this.gameObject.transform.position = _pos;
            this.gameObject.transform.localEulerAngles = new Vector3(90f, _rot_camera.y, 0f);

            // Length grows by a fifth of the speed each frame, for example speed 2 over 10 frames
            // gives a scale of 4.
            _length += _bike_script._sokudo_suihei / 5f;

            this.gameObject.transform.localScale = new Vector3(0.15f, _length, 1f);
        }
        else
        {
            _length = 0f;
        }
    }

    public void _syokika()
    {
        _length = 0f;
        // Moving the mark to y -100 hides it until the next skid repositions it.
        gameObject.transform.position = new Vector3(0f, -100f, 0f);//初期化してる感が無いので入れ込んだ
    }
}
