/*
 * Turns the handlebar's local Y angle toward the steering input times _angle_max, by at most 2
 * degrees per frame, and lets it decay toward centre when no target is set. Nothing moves unless
 * _pause is 0.
 */
using UnityEngine;

public class _handle : MonoBehaviour
{
    public _bike _bike_script;
    public _master _master_script;

    public float _angle_max = 30f;
    private Vector3 _rot;
    private float _kakudo;

    // Start is called before the first frame update
    void Start()
    {
        _rot = this.gameObject.transform.localEulerAngles;
    }

    // Update is called once per frame
    void Update()
    {
        if(_master_script._pause == 0)
        {
            if (_master_script._target > 0)
            {
                // Example: input 1 with _angle_max 30 targets 30; from 0 the angle climbs 2 per
                // frame and snaps to 30 once within 2.
                if (_kakudo < _bike_script._input_handle.x * _angle_max - 2f)
                {
                    _kakudo += 2f;
                }
                else if (_kakudo > _bike_script._input_handle.x * _angle_max + 2f)
                {
                    _kakudo -= 2f;
                }
                else
                {
                    _kakudo = _bike_script._input_handle.x * _angle_max;
                }
            }
            else
            {
                // With no target the angle keeps 90 percent each frame, for example 30 becomes 27
                // and then 24.3.
                _kakudo *= 0.9f;
            }

            this.gameObject.transform.localEulerAngles = new Vector3(_rot.x, _kakudo, 0f);
        }
    }
}
