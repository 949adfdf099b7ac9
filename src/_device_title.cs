/*
 * Shows the keyboard prompt object when the device string on _master_title is "Keyboard&Mouse" and
 * the pad object for any other value, polling each frame and toggling only on change.
 */
using UnityEngine;

public class _device_title : MonoBehaviour
{
    public _master_title _master_script;
    public GameObject _keyboard;
    public GameObject _pad;
    /// <summary>
    /// Last device string acted on; an empty device string never differs from it, so both objects
    /// stay hidden as Start left them.
    /// </summary>
    string _ninshiki = "";
   
    private void Start()
    {
        _keyboard.SetActive(false);
        _pad.SetActive(false);
    }

    void Update()
    {
        if(_ninshiki != _master_script._device)
        {
            _ninshiki = _master_script._device;

            if (_ninshiki == "Keyboard&Mouse")
            {
                _keyboard.SetActive(true);
                _pad.SetActive(false);
            } 
            else
            {
                _keyboard.SetActive(false);
                _pad.SetActive(true);
            }
        }
    }
}
