/*
 * Spins the object about its local Y axis and makes its scale swell and shrink on three axes out
 * of step, every frame with no pause condition.
 */
using UnityEngine;

public class _storm_title : MonoBehaviour
{
    public _master_title _master_script;
    public float _sokudo;
    private float _kaiten;
    public float _sokudo_yugami = 0.03f;
    private int _state1;
    private int _state2;
    private int _state3;
    private float _yugami1;
    private float _yugami2;
    private float _yugami3;
    private Vector3 _scale;

    void Start()
    {
        // The editor scale is the base; each axis adds at most about 0.02, since each value peaks
        // near 2 and is divided by 100.
        _scale = this.gameObject.transform.localScale;
        _yugami1 = 0;
        _yugami2 = 0.3f;
        _yugami3 = 0.6f;
    }

    void Update()
    {
            // Rotation is set absolutely from the accumulated angle, so X stays at -90 and Z at 0
            // whatever they were before.
            _kaiten += _sokudo;
            this.gameObject.transform.localEulerAngles = new Vector3(-90, _kaiten, 0);
            // Wobble 2 starts at 0.3, so at the default 0.03 step it needs about 57 frames to
            // reach 2, against 67 for wobble 1. This keeps the axes out of step.
            if (_state1 == 0)
            {
                _yugami1 += _sokudo_yugami;
                if (_yugami1 >= 2)
                {
                    _state1 = 1;
                }
            }
            else
            {
                _yugami1 -= _sokudo_yugami;
                if (_yugami1 <= 0)
                {
                    _state1 = 0;
                }
            }
            if (_state2 == 0)
            {
                _yugami2 += _sokudo_yugami;
                if (_yugami2 >= 2)
                {
                    _state2 = 1;
                }
            }
            else
            {
                _yugami2 -= _sokudo_yugami;
                if (_yugami2 <= 0)
                {
                    _state2 = 0;
                }
            }
            if (_state3 == 0)
            {
                _yugami3 += _sokudo_yugami;
                if (_yugami3 >= 2)
                {
                    _state3 = 1;
                }
            }
            else
            {
                _yugami3 -= _sokudo_yugami;
                if (_yugami3 <= 0)
                {
                    _state3 = 0;
                }
            }
            this.gameObject.transform.localScale = new Vector3(_scale.x + _yugami1 / 100, _scale.y + _yugami2 / 100, _scale.z + _yugami3 / 100);
    }
}
