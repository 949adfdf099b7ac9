/*
 * Drives a lid angle toward _mokuhyo with a simple spring while not paused, and bounces it off
 * limits of 0 and 150 degrees.
 */
using UnityEngine;

public class _futa : MonoBehaviour
{
    public _master _master_script;
    public Transform _tr;
    Vector3 _rot;
    public float _kakudo;
    public float _sokudo;
    public float _mokuhyo;


    private void Start()
    {
        _rot = _tr.localEulerAngles;
        _mokuhyo = 0;
        _kakudo = 0;
    }





    void Update()
    {

        if (_master_script._pause != 1)
        {

            // Hitting a limit reverses the speed and halves it, e.g. -4 becomes 2.
            if (_kakudo < 0)
            {
                _kakudo = 0;
                if (_sokudo < -0.1f)
                {
                    _sokudo *= -0.5f;
                }
            }
            if (_kakudo > 150)
            {
                _kakudo = 150;
                if (_sokudo > 0.1f)
                {
                    _sokudo *= -0.5f;
                }
            }

            // Speed changes by one per frame toward the target. Outside the 1-degree band there is
            // no other damping, so the angle swings past the target.
            if (Mathf.Abs(_kakudo - _mokuhyo) > 1)
            {
                if (_kakudo > _mokuhyo)
                {
                    _sokudo--;
                }

                if (_kakudo < _mokuhyo)
                {
                    _sokudo++;
                }
            }


            _kakudo += _sokudo;
            // The y angle is offset by 180, and the start x and z angles are kept.
            _tr.localEulerAngles = new Vector3(_rot.x, _kakudo - 180, _rot.z);


        }

    }


}
