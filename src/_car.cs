/*
 * Moves the object along a chain of waypoint transforms, from _tr1 onward, once
 * _master_script._state reaches 2. _set aims at the current waypoint and fixes a straight-line
 * direction, a target speed and target pitch and yaw. Update then steps along that direction each
 * frame, eases speed and angles toward their targets, and calls _set again for the next waypoint
 * on arrival. _syokika puts the object back at its recorded start pose and restarts
 * _shindou_script. Reaching the last waypoint calls _shindou_script._stop and ends the movement.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class _car : MonoBehaviour
{
    public _master _master_script;
    public _car_shindou _shindou_script;

    /// <summary>
    /// Route progress: 0 waits for the start, n from 1 means heading for waypoint _trn, and
    /// reaching _state_end stops all movement in Update.
    /// </summary>
    public int _state;
    /// <summary>
    /// Waypoints _tr1 up to _tr(_state_end - 1) are visited, so a value of 5 ends the route at
    /// _tr4.
    /// </summary>
    public int _state_end;
    Transform _tr;
    public Transform _tr1;
    public Transform _tr2;
    public Transform _tr3;
    public Transform _tr4;
    public Transform _tr5;
    public Transform _tr6;
    public Transform _tr7;
    public Transform _tr8;
    public Transform _tr9;
    public Transform _tr10;
    public Transform _tr11;
    public Transform _tr12;
    public Transform _tr13;
    public Transform _tr14;
    public Transform _tr15;
    public Transform _tr16;
    public Transform _tr17;
    public Transform _tr18;
    public Transform _tr19;
    public Transform _tr20;
    public Transform _tr21;
    public Transform _tr22;
    public Transform _tr23;
    public Transform _tr24;
    public Transform _tr25;
    public Transform _tr26;
    public Transform _tr27;
    public Transform _tr28;
    public Transform _tr29;
    public Transform _tr30;
    public Transform _tr31;
    public Transform _tr32;
    public Transform _tr33;
    public Transform _tr34;
    public Transform _tr35;
    public Transform _tr36;
    public Transform _tr37;
    public Transform _tr38;
    public Transform _tr39;

    //--------------------

    float _speed;
    /// <summary>
    /// Target speed set by _set from the segment length; _speed drifts toward it by 0.1 per frame.
    /// </summary>
    float _speed_mokuhyo;

    //-

    float _x;
    float _y;
    float _z;

    float _kyori_suihei;
    float _kyori;
    float _speed_x;
    float _speed_y;
    float _speed_z;

    /// <summary>
    /// Unit direction to the waypoint, fixed when _set runs and not recomputed each frame, so each
    /// segment is a straight line from where _set was called.
    /// </summary>
    float _hosei_x;
    float _hosei_y;
    float _hosei_z;

    Vector3 _pos;
    Vector3 _pos_syoki;
    Vector3 _rot_syoki;

    //-

    float _kakudo_x;
    float _kakudo_y;

    float _kakudo_x_mokuhyo;
    float _kakudo_y_mokuhyo;

    float _kakudo_x_speed;
    float _kakudo_y_speed;

    //--------------------

    void Start()
    {

    }

    /// <summary>
    /// The current transform is recorded before _syokika restores it, so each enable makes wherever
    /// the object now sits the new start pose.
    /// </summary>
    void OnEnable()
    {
        _rot_syoki = this.gameObject.transform.eulerAngles;
        _pos_syoki = this.gameObject.transform.position;

        _syokika();
    }

    void Update()
    {
        // Movement runs while the game is not paused, and also during a pause once
        // _master_script._bike_script._dead is nonzero.
        if( _master_script._pause == 0 || _master_script._bike_script._dead != 0 )
        {
            // Fires once per reset: _state leaves 0 here and only _syokika sets it back.
            if( _master_script._state == 2 && _state == 0 )
            {
                _state = 1;


                // Seeding the eased angles from the current rotation makes the first turn start
                // from the actual heading rather than from zero.
                _kakudo_x = this.gameObject.transform.eulerAngles.x;
                _kakudo_y = this.gameObject.transform.eulerAngles.y;

                _set();
            }
                        
            //-----

        	if( _state > 0 && _state < _state_end  )
        	{
                _x = _tr.position.x - this.gameObject.transform.position.x;
                // Per-axis offsets smaller than the current step count as reached, so the arrival
                // tolerance grows with speed.
                if( Mathf.Abs( _x ) < _speed )
                {
                    _x = 0;
                }

                //-

                _y = _tr.position.y - this.gameObject.transform.position.y;
                if( Mathf.Abs( _y ) < _speed )
                {
                    _y = 0;
                }            

                //-

                _z = _tr.position.z - this.gameObject.transform.position.z;
                if( Mathf.Abs( _z ) < _speed )
                {
                    _z = 0;
                }      

           

                // Arrival needs all three axes within one step: at speed 0.3 the object must be
                // under 0.3 units away on each axis.
                if( Mathf.Abs( _x ) < _speed && Mathf.Abs( _y ) < _speed && Mathf.Abs( _z ) < _speed )
                {
                    _state = _state + 1;

                    //-

                    if( _state < _state_end )
                    {
                     	if( _state == 2 ){ _tr = _tr2; }
                        if( _state == 3 ){ _tr = _tr3; }
                        if( _state == 4 ){ _tr = _tr4; }
                        if( _state == 5 ){ _tr = _tr5; }
                        if( _state == 6 ){ _tr = _tr6; }
                        if( _state == 7 ){ _tr = _tr7; }
                        if( _state == 8 ){ _tr = _tr8; }
                        if( _state == 9 ){ _tr = _tr9; }
                        if( _state == 10 ){ _tr = _tr10; }
                        if( _state == 11 ){ _tr = _tr11; }
                        if( _state == 12 ){ _tr = _tr12; }
                        if( _state == 13 ){ _tr = _tr13; }
                        if( _state == 14 ){ _tr = _tr14; }
                        if( _state == 15 ){ _tr = _tr15; }
                        if( _state == 16 ){ _tr = _tr16; }
                        if( _state == 17 ){ _tr = _tr17; }
                        if( _state == 18 ){ _tr = _tr18; }
                        if( _state == 19 ){ _tr = _tr19; }
                        if( _state == 20 ){ _tr = _tr20; }
                        if( _state == 21 ){ _tr = _tr21; }
                        if( _state == 22 ){ _tr = _tr22; }
                        if( _state == 23 ){ _tr = _tr23; }
                        if( _state == 24 ){ _tr = _tr24; }
                        if( _state == 25 ){ _tr = _tr25; }
                        if( _state == 26 ){ _tr = _tr26; }
                        if( _state == 27 ){ _tr = _tr27; }
                        if( _state == 28 ){ _tr = _tr28; }
                        if( _state == 29 ){ _tr = _tr29; }
                        if( _state == 30 ){ _tr = _tr30; }
                        if( _state == 31 ){ _tr = _tr31; }
                        if( _state == 32 ){ _tr = _tr32; }
                        if( _state == 33 ){ _tr = _tr33; }
                        if( _state == 34 ){ _tr = _tr34; }
                        if( _state == 35 ){ _tr = _tr35; }
                        if( _state == 36 ){ _tr = _tr36; }
                        if( _state == 37 ){ _tr = _tr37; }
                        if( _state == 38 ){ _tr = _tr38; }
                        if( _state == 39 ){ _tr = _tr39; }

                        _set();
                    }
                    else
                    {
                        // _state now equals _state_end, so the outer condition blocks further
                        // movement and the bob is halted.
                        _shindou_script._stop();
                    }                    
                }

                //-


                if( _speed < ( _speed_mokuhyo - 0.1f ) ){ _speed = _speed + 0.1f; }
                // The 0.1 dead band stops oscillation: from 0 toward a target of 0.36, speed goes
                // 0.1, 0.2, 0.3 and then holds, since 0.3 is not below 0.26.
                if( _speed > ( _speed_mokuhyo + 0.1f ) ){ _speed = _speed - 0.1f; }

                //-

                _pos = this.gameObject.transform.position;
                // The step is _speed units per frame, not scaled by frame time.
                _speed_x = _hosei_x * _speed;
                _speed_y = _hosei_y * _speed;
                _speed_z = _hosei_z * _speed;
                this.gameObject.transform.position = new Vector3( _pos.x + _speed_x, _pos.y + _speed_y, _pos.z + _speed_z );

                // Each frame closes the fraction _speed/_kyori of the remaining shortest-way angle
                // difference, so with _kyori 60 and _speed 0.5 about 0.83% of the turn is made per
                // frame; DeltaAngle keeps turns across the 0/360 seam short.
                _kakudo_x_speed = ( Mathf.DeltaAngle( _kakudo_x, _kakudo_x_mokuhyo ) * ( _speed / _kyori ) );
                _kakudo_y_speed = ( Mathf.DeltaAngle( _kakudo_y, _kakudo_y_mokuhyo ) * ( _speed / _kyori ) );
                _kakudo_x = _kakudo_x + _kakudo_x_speed;
                _kakudo_y = _kakudo_y + _kakudo_y_speed;

                this.gameObject.transform.localEulerAngles = new Vector3( _kakudo_x, _kakudo_y, 0f );
        	}
        }    
    }

    /// <summary>
    /// Called when the route starts and after every arrival, so _kyori is the full length of the
    /// segment about to be driven.
    /// </summary>
    void _set()
    {
        _x = _tr.position.x - this.gameObject.transform.position.x;
        if( Mathf.Abs( _x ) < _speed )
        {
            _x = 0;
        }

        //-

        _y = _tr.position.y - this.gameObject.transform.position.y;
        if( Mathf.Abs( _y ) < _speed )
        {
            _y = 0;
        }            

        //-

        _z = _tr.position.z - this.gameObject.transform.position.z;
        if( Mathf.Abs( _z ) < _speed )
        {
            _z = 0;
        }   


        //-

        _kyori_suihei = Mathf.Pow( _x, 2f ) + Mathf.Pow( _z, 2f );
        _kyori_suihei = Mathf.Pow( _kyori_suihei, 0.5f );

        _kyori = Mathf.Pow( _kyori_suihei, 2f ) + Mathf.Pow( _y, 2f );
        _kyori = Mathf.Pow( _kyori, 0.5f );

        // Longer segments get a higher target speed: 60 units gives 0.3 + 0.2 = 0.5.
        _speed_mokuhyo = 0.3f + ( _kyori / 300f );

        //-

        _hosei_x = _x / _kyori;
        _hosei_y = _y / _kyori;
        _hosei_z = _z / _kyori;


        // Pitch in degrees, negated because Unity's positive x rotation tips the nose down.
        _kakudo_x_mokuhyo = ( Mathf.Atan( ( _y / _kyori_suihei ) ) * Mathf.Rad2Deg ) * -1f;

        //-

        if( _x >= 0f && _z >= 0f )
        {
            // Yaw is measured clockwise from +z toward +x, one quadrant per branch: an x, z offset
            // of 10, -10 takes the second branch, atan(1) = 45, plus 90 gives 135.
            _kakudo_y_mokuhyo = Mathf.Atan( ( Mathf.Abs( _x ) / Mathf.Abs( _z ) ) ) * Mathf.Rad2Deg;
        }
        else if( _x >= 0f && _z <= 0f )
        {
            _kakudo_y_mokuhyo = Mathf.Atan( ( Mathf.Abs( _z ) / Mathf.Abs( _x ) ) ) * Mathf.Rad2Deg;
            _kakudo_y_mokuhyo = _kakudo_y_mokuhyo + 90f;
        }
        else if( _x <= 0f && _z <= 0f )
        {
            _kakudo_y_mokuhyo = Mathf.Atan( ( Mathf.Abs( _x ) / Mathf.Abs( _z ) ) ) * Mathf.Rad2Deg;
            _kakudo_y_mokuhyo = _kakudo_y_mokuhyo + 180f;
        }
        else if( _x <= 0f && _z >= 0f )
        {
            _kakudo_y_mokuhyo = Mathf.Atan( ( Mathf.Abs( _z ) / Mathf.Abs( _x ) ) ) * Mathf.Rad2Deg;
            _kakudo_y_mokuhyo = _kakudo_y_mokuhyo + 270f;
        }
    }
    /// <summary>
    /// Update restarts the route the next time _master_script._state is 2.
    /// </summary>
    public void _syokika()
    {
        _state = 0;
        _tr = _tr1;

        //-

        _speed = 0f;

        _x = 100f;
        _y = 100f;
        _z = 100f;

        //-

        this.gameObject.transform.position = _pos_syoki;
        this.gameObject.transform.eulerAngles = _rot_syoki;

        _shindou_script._start();
    }
}
