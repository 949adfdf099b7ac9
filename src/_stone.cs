/*
 * Moves a spawned stone along a small arc in local space. Start finds the Player-tagged bike,
 * records the starting local height, and rolls a random spin and strength. Update adds sideways,
 * upward and forward steps each frame, lowers the upward step by a constant, and destroys the
 * stone once its local y drops below the recorded height. The forward step also includes the
 * change in the bike's _angle_bike since the last frame. Motion halts while the master's _pause is
 * 1, except for some nonzero _t_drive values.
 */
using UnityEngine;

public class _stone : MonoBehaviour
{
    public GameObject _obj_bike;
    public _bike _bike_script;
    public float _power = 1.0f;//威力
    float _hosei = 1.0f;//補正
    float _speed_x = 1.0f;//横方向
    float _speed_y = 1.0f;//上方向
    float _speed_z = 1.0f;//前方向
    float _speed_z2 = 1.0f;//カーブ方向
    float _takasa;
    float _yoko;
    float _kakudo;
    float _kakudo2_x;
    float _kakudo2_y;
    float _kakudo2_z;
    Vector3 _ichi;
    float _angle1;
    float _angle2;
    int _time;
    int _pause;
    // Start is called before the first frame update
    void Start()
    {
        _obj_bike = GameObject.FindWithTag("Player");
        _bike_script = _obj_bike.GetComponent<_bike>();

        _takasa = this.gameObject.transform.localPosition.y;
        _kakudo = Random.Range(40.0f, 60.0f);
        _yoko = Random.Range(-0.0005f, 0.0005f);
        // A factor from 0.3 to 1 that scales all three speeds, so stones differ in strength;
        // _power multiplies them further.
        _hosei = Random.Range(0.3f, 1.0f);
        this.gameObject.transform.localPosition = new Vector3(_ichi.x, _ichi.y, _ichi.z + _yoko);
        _kakudo2_x = Random.Range(0, 360.0f);
        _kakudo2_y = Random.Range(0, 360.0f);
        _kakudo2_z = Random.Range(0, 360.0f);
        this.gameObject.transform.localEulerAngles = new Vector3(_kakudo2_x, _kakudo2_y, _kakudo2_z);
        _speed_x = 0.0003f * _power * _hosei;
        // With _power and _hosei at 1, the upward step starts at 0.0005 and loses 0.00002 per
        // frame, so the stone climbs for about 25 frames and then falls.
        _speed_y = 0.0005f * _power * _hosei;
        // _yoko is both the sideways start offset and the source of the z speed, so a stone placed
        // to one side keeps drifting that way.
        _speed_z = _yoko * 0.05f * _power * _hosei;
        _angle1 = _bike_script._angle_bike;
        _angle2 = _angle1;
    }

    // Update is called once per frame
    void Update()
    {
        if (_bike_script._master_script._t_drive != 0)
        {
            // When _t_drive is nonzero, only the values 7, 8, 17, 27, 37, 47 and 57 let the master
            // pause freeze stones; any other nonzero value keeps them moving.
            if (_bike_script._master_script._t_drive == 7 || _bike_script._master_script._t_drive == 8 || _bike_script._master_script._t_drive == 17 || _bike_script._master_script._t_drive == 27 || _bike_script._master_script._t_drive == 37 || _bike_script._master_script._t_drive == 47 || _bike_script._master_script._t_drive == 57)
            {
                if (_bike_script._master_script._pause == 1)
                {
                    _pause = 1;
                }
                else
                {
                    _pause = 0;
                }
            }
            else
            {
                _pause = 0;
            }
        }
        else
        {
            if (_bike_script._master_script._pause == 1)
            {
                _pause = 1;
            }
            else
            {
                _pause = 0;
            }
        }

        if (_pause == 0)
        {
            // _angle2 takes the old value before _angle1 is refreshed; in the reverse order the
            // difference would always be zero.
            _angle2 = _angle1;
            _angle1 = _bike_script._angle_bike;
            // A change of 2 in _angle_bike adds 0.0005 to z on that frame, so the stones bend with
            // the bike's turn.
            _speed_z2 = (_angle1 - _angle2) / 4000.0f;
            _ichi = this.gameObject.transform.localPosition;
            this.gameObject.transform.localPosition = new Vector3(_ichi.x + _speed_x, _ichi.y + _speed_y, _ichi.z + _speed_z + _speed_z2);
            _time++;
            // The spin grows with the frame count, 5 degrees per frame on x and 2 on y and z, on
            // top of the random starting angles.
            this.gameObject.transform.localEulerAngles = new Vector3(_kakudo2_x + _time * 5, _kakudo2_y + _time * 2, _kakudo2_z + _time * 2);
            _speed_y -= 0.00002f;

            if (this.gameObject.transform.localPosition.y < _takasa)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
