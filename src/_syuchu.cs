/*
 * Drives a speed effect from _bike_script._sokudo_suihei. A level _hyoji from 0 to 3 is picked
 * from speed thresholds. Whenever the level differs from the last applied one, _ninshiki, the
 * audio volume and the particle rate, speed and size are set and both are started, or at level 0
 * only the particles stop. While the camera input is held, Update returns early and changes
 * nothing, and pausing stops the audio. At level 0 the volume fades out before the audio stops.
 */
using UnityEngine;

public class _syuchu : MonoBehaviour
{
    public _bike _bike_script;
    /// <summary>
    /// Public so _dash can raise it. The speed checks only raise it, so a level holds until speed
    /// falls below 2.3, which sets it to 0.
    /// </summary>
    public int _hyoji;
    int _ninshiki;
    int _front_camera;
    public AudioSource _as;
    public ParticleSystem _pa;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        //フロントカメラビュー中
        if (_bike_script._input_camera.IsPressed() == true)
        {
            _front_camera = 1;
            return;
        }
        else
        {
            if (_front_camera == 1)
            {
                _front_camera = 0;
            }

            //フロントカメラビュー中ではない
            if (_bike_script._sokudo_suihei > 2.9f)
            {
                // The checks run from highest to lowest and each one only raises _hyoji, so speed
                // 2.7 gives 2 and a later drop to 2.4 keeps 2.
                if (_hyoji < 3)
                {
                    _hyoji = 3;
                }
            }

            if (_bike_script._sokudo_suihei > 2.6f)
            {
                if (_hyoji < 2)
                {
                    _hyoji = 2;
                }
            }

            if (_bike_script._sokudo_suihei > 2.3f)
            {
                if (_hyoji < 1)
                {
                    _hyoji = 1;
                }
            }

            // A speed of exactly 2.3 matches neither this check nor the raising ones, so _hyoji
            // keeps its value.
            if (_bike_script._sokudo_suihei < 2.3f)
            {
                if (_hyoji != 0)
                {
                    _hyoji = 0;
                }
            }

            // _ninshiki is zeroed on every paused frame, so after unpausing a nonzero level is
            // applied again and restarts the audio.
            if (_bike_script._master_script._pause == 1)
            {
                _as.Stop();
                _ninshiki = 0;
            }
            else
            {
                if (_ninshiki != _hyoji)
                {
                    _ninshiki = _hyoji;
                    if (_hyoji == 3)
                    {
                        _as.volume = 1;
                        _as.Play();
                        // emission and main are module handles, so writing to these locals changes
                        // the particle system.
                        var ee = _pa.emission;
                        ee.rateOverTime = 100;
                        var eee = _pa.main;
                        eee.startSpeed = 110;
                        eee.startSize = 5;
                        _pa.Play();
                    }
                    if (_hyoji == 2)
                    {
                        _as.volume = 0.75f;
                        _as.Play();
                        var ee = _pa.emission;
                        ee.rateOverTime = 60;
                        var eee = _pa.main;
                        eee.startSpeed = 100;
                        eee.startSize = 3;
                        _pa.Play();
                    }
                    if (_hyoji == 1)
                    {
                        _as.volume = 0.5f;
                        _as.Play();
                        var ee = _pa.emission;
                        ee.rateOverTime = 20;
                        var eee = _pa.main;
                        eee.startSpeed = 90;
                        eee.startSize = 1.5f;
                        _pa.Play();
                    }
                    // Level 0 stops only the particles; the audio is faded out by the block below.
                    if (_hyoji == 0)
                    {
                        _pa.Stop();
                    }
                }
            }
        }

        //だんだんと音を小さくする
        if (_hyoji == 0)
        {
            // The volume drops 0.01 per frame, so from 1 it takes about 100 frames to reach 0 and
            // stop.
            if (_as.volume > 0)
            {
                _as.volume = _as.volume - 0.01f;
                if (_as.volume <= 0)
                {
                    _as.volume = 0;
                    _as.Stop();
                }
            }
        }
    }
    /// <summary>
    /// ダッシュパネルを踏んだ時に少しエフェクトを発生させる
    /// </summary>
    public void _dash()
    {
        // If speed is below 2.3, the next Update that is not in camera view resets the level to 0
        // before applying it, so the effect appears only at speeds of 2.3 or more.
        _hyoji = 2;
    }
    public void _reset()
    {
        _hyoji = 0;
        _as.Stop();
        _pa.Stop();
        // Also writes 0 into _bike_script._sokudo_suihei, which other components such as _meter
        // and _spark read.
        _bike_script._sokudo_suihei = 0;
    }
}
