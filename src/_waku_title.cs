/*
 * Moves a selection frame over a vertical list with position and action slots for nine entries,
 * and writes the chosen entry's _actionN into _UI_script._sousa. The master's vertical navigate
 * input gives one _up or _down per push, wrapping within 1.._kazu. Update applies a change only
 * when _sentaku differs from the last applied _ninshiki, and plays the move sound except on the
 * first apply after a reset.
 */
using UnityEngine;

public class _waku_title : MonoBehaviour
{
    public _master_title _master_script;
    public _UI_title _UI_script;
    public string _input = "none";

    public int _kazu;
    /// <summary>
    /// Entry applied by Update. _up and _down step the private _sentaku2 and copy it here, so an
    /// outside write to _sentaku does not move their starting point.
    /// </summary>
    public int _sentaku;
    int _sentaku2;
    int _ninshiki;

    Vector3 _pos0 = new Vector3(10000, 0, 0);
    Vector3 _pos;
    public Vector3 _pos1;
    public Vector3 _pos2;
    public Vector3 _pos3;
    public Vector3 _pos4;
    public Vector3 _pos5;
    public Vector3 _pos6;
    public Vector3 _pos7;
    public Vector3 _pos8;
    public Vector3 _pos9;
    public int _action1;
    public int _action2;
    public int _action3;
    public int _action4;
    public int _action5;
    public int _action6;
    public int _action7;
    public int _action8;
    public int _action9;

    public AudioSource _as;

    void Start()
    {
        _sentaku = 1;
    }

    void OnEnable()
    {
        // Resetting _ninshiki to 0 makes the next Update apply entry 1 and set _sousa silently.
        _sentaku = 1;
        _sentaku2 = 1;
        _ninshiki = 0;
        this.gameObject.transform.localPosition = _pos1;
    }

    void OnDisable()
    {
        _sentaku = 1;
        _sentaku2 = 1;
        _ninshiki = 0;
        this.gameObject.transform.localPosition = _pos1;
    }

    void Update()
    {
        //コントローラー上下入力
        if (_input == "none")
        {
            // Up lowers the entry number and down raises it. The _input latch keeps a held stick
            // to one step.
            if (_master_script._input_navigate.y > 0.1f)
            {
                _input = "up";
                _up();
            }

            if (_master_script._input_navigate.y < -0.1f)
            {
                _input = "down";
                _down();
            }
        }
        else if (_master_script._input_navigate.y > -0.1f && _master_script._input_navigate.y < 0.1f)
        {
            _input = "none";
        }

        //位置移動＆反復防止＆効果音
        if (_ninshiki != _sentaku)
        {
            // The sound is skipped on the first apply after a reset, when _ninshiki is still 0.
            if (_ninshiki != 0)
            {
                _as.Play();
            }

            _ninshiki = _sentaku;

            // A _sentaku outside 1–9 keeps the last _pos and leaves _sousa unchanged.
            if (_sentaku == 1)
            {
                _pos = _pos1;
                _UI_script._sousa = _action1;
            }
            if (_sentaku == 2)
            {
                _pos = _pos2;
                _UI_script._sousa = _action2;
            }
            if (_sentaku == 3)
            {
                _pos = _pos3;
                _UI_script._sousa = _action3;
            }
            if (_sentaku == 4)
            {
                _pos = _pos4;
                _UI_script._sousa = _action4;
            }
            if (_sentaku == 5)
            {
                _pos = _pos5;
                _UI_script._sousa = _action5;
            }
            if (_sentaku == 6)
            {
                _pos = _pos6;
                _UI_script._sousa = _action6;
            }
            if (_sentaku == 7)
            {
                _pos = _pos7;
                _UI_script._sousa = _action7;
            }
            if (_sentaku == 8)
            {
                _pos = _pos8;
                _UI_script._sousa = _action8;
            }
            if (_sentaku == 9)
            {
                _pos = _pos9;
                _UI_script._sousa = _action9;
            }

            this.gameObject.transform.localPosition = _pos;
        }

    }

    /// <summary>
    /// Wraps from 1 to _kazu, so with _kazu 3, entry 1 goes to 3. A _sentaku2 of -1 goes to 1.
    /// </summary>
    public void _up()
    {
        if (_sentaku2 == -1)
        {
            _sentaku2 = 1;
        }
        else
        {
            _sentaku2 -= 1;
            if (_sentaku2 < 1)
            {
                _sentaku2 = _kazu;
            }
        }

        _sentaku = _sentaku2;
    }

    /// <summary>
    /// Wraps past _kazu back to 1, so with _kazu 3, entry 3 goes to 1.
    /// </summary>
    public void _down()
    {
        if (_sentaku2 == -1)
        {
            _sentaku2 = 1;
        }
        else
        {
            _sentaku2 += 1;
            if (_sentaku2 > _kazu)
            {
                _sentaku2 = 1;
            }
        }

        _sentaku = _sentaku2;
    }
}
