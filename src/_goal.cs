/*
 * Acts as one of two delivery targets, chosen by _number. _get_order reads the order from
 * _master_script: it hides the target when that order's count is zero, or moves it onto one of
 * twelve preset transforms and sets _state to 0. OnTriggerStay on a layer-6 collider during master
 * state 2 records the elapsed time for the current try and decrements the master's _target count.
 * It then either spawns a box onto the bike or, when the count reaches zero, starts a finishing
 * camera sequence that Update completes. _syokika readies a reached target for another try.
 */
using UnityEngine;
using TMPro;

public class _goal : MonoBehaviour
{
    /// <summary>
    /// Compared with 1 and 2 to select which order fields of _master_script this target reads and
    /// which time slot it writes.
    /// </summary>
    public int _number;
    public _master _master_script;
    public _bike _bike_script;
    public _ui_clear _clear_script;
    public Renderer _rd;
    public Vector2 _offset;
    /// <summary>
    /// Texture scroll position; it grows by 0.1 every frame and is never reset.
    /// </summary>
    float _ichi;
    /// <summary>
    /// Values used: -1 after Start, -2 when this target has no order, 0 waiting to be reached, 1
    /// reached, 2 reached with _target at zero and the finish cut playing.
    /// </summary>
    public int _state;
    public GameObject _shita;
    public Transform _tr1, _tr2, _tr3, _tr4, _tr5, _tr6, _tr7, _tr8, _tr9, _tr10, _tr11, _tr12;
    public GameObject _dummy;
    public Transform _tr_dummy, _tr_bike;
    Vector3 _pos_pizza;
    public Camera _camera1, _camera2;
    int _time_camera;
    public GameObject _obj_pizza_box;

    public AudioSource _as;
    public AudioClip _se_fukashi;

    // Start is called before the first frame update
    void Start()
    {
        // The target stays hidden, with both cameras off, until _get_order or _syokika shows it.
        _state = -1;
        _rd.enabled = false;
        _shita.SetActive(false);
        _camera1.enabled = false;
        _camera2.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Scrolls the texture along V, e.g. offset (0, 3.0) after 30 frames; this runs even while
        // the renderer is disabled.
        _ichi += 0.1f;
        _offset = new Vector2(0, _ichi);
        _rd.material.mainTextureOffset = _offset;

        // While the finish cut plays, the bike transform is pinned to _tr_dummy every frame.
        if(_state == 2){
            _tr_bike.position = _tr_dummy.position;
            _tr_bike.rotation = _tr_dummy.rotation;
            _time_camera++;
            // After 33 frames in state 2 the view switches to _camera2 and the master's state
            // becomes 5; the _state != 5 check makes the switch happen once.
            if(_time_camera > 32 && _master_script._state != 5){
                _camera2.enabled = true;
                _camera1.enabled = false;
                _master_script._state = 5;
            }
        }
    }

    public void _get_order(){
        // A zero pizza count for this target's number sets state -2 and returns before any
        // placement or enabling.
        if(_number == 1 && _master_script._order_pizza1 == 0){
            _state = -2;
            _rd.enabled = false;
            _shita.SetActive(false);
            return;
        }
        if(_number == 2 && _master_script._order_pizza2 == 0){
            _state = -2;
            _rd.enabled = false;
            _shita.SetActive(false);
            return;
        }

        // Location values 1 to 12 copy the pose of _tr1 to _tr12. Any other value leaves the
        // target where it was, but it is still enabled below.
        if(_number == 1){
            if(_master_script._order_location1 == 1){
                this.gameObject.transform.position = _tr1.position;
                this.gameObject.transform.rotation = _tr1.rotation;
            }
            if(_master_script._order_location1 == 2){
                this.gameObject.transform.position = _tr2.position;
                this.gameObject.transform.rotation = _tr2.rotation;
            }
            if(_master_script._order_location1 == 3){
                this.gameObject.transform.position = _tr3.position;
                this.gameObject.transform.rotation = _tr3.rotation;
            }
            if(_master_script._order_location1 == 4){
                this.gameObject.transform.position = _tr4.position;
                this.gameObject.transform.rotation = _tr4.rotation;
            }
            if(_master_script._order_location1 == 5){
                this.gameObject.transform.position = _tr5.position;
                this.gameObject.transform.rotation = _tr5.rotation;
            }
            if(_master_script._order_location1 == 6){
                this.gameObject.transform.position = _tr6.position;
                this.gameObject.transform.rotation = _tr6.rotation;
            }
            if(_master_script._order_location1 == 7){
                this.gameObject.transform.position = _tr7.position;
                this.gameObject.transform.rotation = _tr7.rotation;
            }
            if(_master_script._order_location1 == 8){
                this.gameObject.transform.position = _tr8.position;
                this.gameObject.transform.rotation = _tr8.rotation;
            }
            if(_master_script._order_location1 == 9){
                this.gameObject.transform.position = _tr9.position;
                this.gameObject.transform.rotation = _tr9.rotation;
            }
            if(_master_script._order_location1 == 10){
                this.gameObject.transform.position = _tr10.position;
                this.gameObject.transform.rotation = _tr10.rotation;
            }
            if(_master_script._order_location1 == 11){
                this.gameObject.transform.position = _tr11.position;
                this.gameObject.transform.rotation = _tr11.rotation;
            }
            if(_master_script._order_location1 == 12){
                this.gameObject.transform.position = _tr12.position;
                this.gameObject.transform.rotation = _tr12.rotation;
            }
        }

        // Same mapping, driven by _order_location2.
        if(_number == 2){
            if(_master_script._order_location2 == 1){
                this.gameObject.transform.position = _tr1.position;
                this.gameObject.transform.rotation = _tr1.rotation;
            }
            if(_master_script._order_location2 == 2){
                this.gameObject.transform.position = _tr2.position;
                this.gameObject.transform.rotation = _tr2.rotation;
            }
            if(_master_script._order_location2 == 3){
                this.gameObject.transform.position = _tr3.position;
                this.gameObject.transform.rotation = _tr3.rotation;
            }
            if(_master_script._order_location2 == 4){
                this.gameObject.transform.position = _tr4.position;
                this.gameObject.transform.rotation = _tr4.rotation;
            }
            if(_master_script._order_location2 == 5){
                this.gameObject.transform.position = _tr5.position;
                this.gameObject.transform.rotation = _tr5.rotation;
            }
            if(_master_script._order_location2 == 6){
                this.gameObject.transform.position = _tr6.position;
                this.gameObject.transform.rotation = _tr6.rotation;
            }
            if(_master_script._order_location2 == 7){
                this.gameObject.transform.position = _tr7.position;
                this.gameObject.transform.rotation = _tr7.rotation;
            }
            if(_master_script._order_location2 == 8){
                this.gameObject.transform.position = _tr8.position;
                this.gameObject.transform.rotation = _tr8.rotation;
            }
            if(_master_script._order_location2 == 9){
                this.gameObject.transform.position = _tr9.position;
                this.gameObject.transform.rotation = _tr9.rotation;
            }
            if(_master_script._order_location2 == 10){
                this.gameObject.transform.position = _tr10.position;
                this.gameObject.transform.rotation = _tr10.rotation;
            }
            if(_master_script._order_location2 == 11){
                this.gameObject.transform.position = _tr11.position;
                this.gameObject.transform.rotation = _tr11.rotation;
            }
            if(_master_script._order_location2 == 12){
                this.gameObject.transform.position = _tr12.position;
                this.gameObject.transform.rotation = _tr12.rotation;
            }
        }

        _state = 0;
        _rd.enabled = true;
        _shita.SetActive(true);
    }

    public void _syokika(){
        // Targets marked -2 stay hidden. Any other target is shown again with state 0, its frame
        // count cleared and its cameras and _dummy off, ready for another try.
        if(_state != -2){
            _state = 0;
            _rd.enabled = true;
            _shita.SetActive(true);
            _time_camera = 0;
            _camera1.enabled = false;
            _camera2.enabled = false;
            _dummy.SetActive(false);
        }
    }

    private void OnTriggerStay(Collider other) {
        // OnTriggerStay fires on every physics step of overlap, so requiring _state == 0, which
        // becomes 1 below, limits each target to one hit.
        if(other.gameObject.layer == 6 && _bike_script._dead == 0 && _master_script._state == 2 && _state == 0){
            // _ui_clear reads this to choose which particle system plays.
            _master_script._last_target = _number;
            // The master's current _time goes into the slot for try 1, 2 or 3 and this target's
            // number; any other _try value records nothing.
            if(_master_script._try == 1){
                if(_number == 1){
                    _master_script._time1_1 = _master_script._time;
                }else{
                    _master_script._time1_2 = _master_script._time;
                }
            }
            if(_master_script._try == 2){
                if(_number == 1){
                    _master_script._time2_1 = _master_script._time;
                }else{
                    _master_script._time2_2 = _master_script._time;
                }
            }
            if(_master_script._try == 3){
                if(_number == 1){
                    _master_script._time3_1 = _master_script._time;
                }else{
                    _master_script._time3_2 = _master_script._time;
                }
            }
            // E.g. with two orders, _target drops from 2 to 1 at the first target, which spawns a
            // box, and then to 0 at the second, which starts the finish.
            _master_script._target --;
            _state = 1;
            _rd.enabled = false;
            _shita.SetActive(false);
            // _dummy and _camera1 take over from the master's bike camera, and the one-shot plays.
            if(_master_script._target == 0 && _master_script._last_target == _number){
                _state = 2;
                _dummy.SetActive(true);
                _camera1.enabled = true;
                _camera2.enabled = false;
                _master_script._camera_bike.enabled = false;
                _as.PlayOneShot(_se_fukashi);
            }else{
                // Otherwise a copy of _obj_pizza_box becomes a child of the bike, two units above
                // it and turned like this target.
                _pos_pizza = new Vector3(_tr_bike.position.x, _tr_bike.position.y + 2f, _tr_bike.position.z);
                Instantiate(_obj_pizza_box, _pos_pizza, this.transform.rotation, _tr_bike);
            }
        }
    }
}
