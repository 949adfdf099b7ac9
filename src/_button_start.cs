/*
 * Pulses the button image's red and green channels between 0.7 and 1.0, with blue fixed at 1, and
 * reverses direction every 20 frames for a 40-frame cycle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.IO;//ファイルの読み書きに使う

public class _button_start : MonoBehaviour
{
    public Image _img;
    int _state = 1;
    int _time=0;
    void Start()
    {
    }

    void Update()
    {
        if (_time > 0) _time--;
        // On the first frame _time is 0, so _state flips to -1 at once and the cycle starts at 0.7
        // and brightens.
        if (_time == 0) { _state *= -1; _time = 20; }
        if (_state == 1) _img.color = new Color(0.7f + (_time / 20f) * 0.3f, 0.7f + (_time / 20f) * 0.3f, 1, 1);
        else _img.color = new Color(0.7f + ((20 - _time) / 20f) * 0.3f, 0.7f + ((20 - _time) / 20f) * 0.3f, 1, 1);

    }
}
