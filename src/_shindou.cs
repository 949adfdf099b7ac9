/*
 * Runs gamepad rumble for fixed frame counts: the three public methods start the motors and set a
 * countdown, and Update stops them when it runs out. The pad is looked up again whenever _master's
 * device name changes to anything other than "Keyboard&Mouse".
 */
using UnityEngine;
using UnityEngine.InputSystem;


public class _shindou : MonoBehaviour
{
    public _master _master_script;
    private string _ninshiki = "";
    private int _time;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        if (_ninshiki != _master_script._device)
        {
            _ninshiki = _master_script._device;
            if(_ninshiki != "Keyboard&Mouse")
            {
                _check_input();
            }
        }

        

        // The countdown stops at 1 rather than 0, so the stop runs on exactly one frame; _time 10
        // stops the motors in the ninth Update after it is set.
        if (_time > 1)
        {
            _time -= 1;
        }

        if(_time == 1)
        {
            _time = 0;
            if (_gamepad != null)
            {
                _gamepad.SetMotorSpeeds(0f, 0f);
            }
        }

    }

    private Gamepad _gamepad;

    public void _check_input()
    {

        _gamepad = Gamepad.current;
    }

    public void _shindou_weak()
    {
        if(_gamepad != null)
        {
            // A rumble needs a found pad, a non-keyboard device and _shindou enabled in _master.
            if(_ninshiki != "Keyboard&Mouse" && _master_script._shindou)
            {
                _gamepad.SetMotorSpeeds(0.5f, 0.5f);
                _time = 10;
            }
        }
    }

    public void _shindou_strong()
    {
        if (_gamepad != null)
        {
            if (_ninshiki != "Keyboard&Mouse" && _master_script._shindou)
            {
                _gamepad.SetMotorSpeeds(1f, 1f);
                _time = 15;
            }
        }
    }

    public void _shindou_verystrong()
    {
        if (_gamepad != null)
        {
            if (_ninshiki != "Keyboard&Mouse" && _master_script._shindou)
            {
                _gamepad.SetMotorSpeeds(1f, 1f);
                _time = 60;
            }
        }
    }
}
