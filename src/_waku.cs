/*
 * Moves a selection frame over a vertical list and reports the chosen entry to a UI script. Update
 * turns the master's vertical navigate input into one _up or _down call per push, and these step
 * _sentaku through 1.._kazu with wraparound. When _sentaku differs from the last applied value
 * _ninshiki, Update moves this object to the matching _posN, writes _actionN into the _sousa of
 * the UI script chosen by _script_type, and plays the move sound. OnEnable and OnDisable put the
 * selection back on entry 1.
 */
using UnityEngine;

public class _waku : MonoBehaviour
{
    public _master _master_script;
    public _UI_action _UI_script;
    public _UI_pizza _UI_pizza_script;
    public _UI_foodshop _UI_foodshop_script;
    public string _input = "none";


    /// <summary>
    /// Value 2 routes the selection to _UI_foodshop_script. Any value outside 0–2 moves nothing and
    /// sets no _sousa.
    /// </summary>
    public int _script_type;   //0=action , 1=pizza

    /// <summary>
    /// Number of entries in use. _up and _down wrap at it, while Update has slots only for entries
    /// 1 to 10.
    /// </summary>
    public int _kazu;
    /// <summary>
    /// _sentaku is the entry Update applies. _up and _down step the private _sentaku2 and then copy
    /// it here, so a value written to _sentaku from outside does not change where the next step
    /// starts.
    /// </summary>
    public int _sentaku;
    int _sentaku2;
    /// <summary>
    /// Last entry applied by Update. 0 means none yet, and that makes the first apply after a reset
    /// silent.
    /// </summary>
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
    public Vector3 _pos10;


    /// <summary>
    /// _actionN is the _sousa value sent when entry N is selected.
    /// </summary>
    public int _action1;
    public int _action2;
    public int _action3;
    public int _action4;
    public int _action5;
    public int _action6;
    public int _action7;
    public int _action8;
    public int _action9;
    public int _action10;


    public AudioSource _as;

    void Start()
    {
        _sentaku = 1;
    }

    void OnEnable()
    {
        // With _ninshiki at 0, the next Update applies entry 1 and sets _sousa without the move
        // sound. The frame is placed at _pos1 right away.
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
            // Up decrements the entry and down increments it. The _input latch allows one step per
            // push and clears once y is back inside (-0.1, 0.1).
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
        if (_ninshiki != _sentaku && _script_type == 0)
        {
            // The sound plays only for moves after the first apply, since _ninshiki is 0 only
            // right after a reset.
            if (_ninshiki != 0)
            {
                _as.Play();
            }

            // Recording the entry first means this block runs once per change, not every frame.
            _ninshiki = _sentaku;

            // A _sentaku outside 1–10 matches no branch: _pos keeps its last value and _sousa is
            // not written.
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
            if (_sentaku == 10)
            {
                _pos = _pos10;
                _UI_script._sousa = _action10;
            }

            this.gameObject.transform.localPosition = _pos;
        }


        // Same apply step for _script_type 1, writing to _UI_pizza_script.
        if (_ninshiki != _sentaku && _script_type == 1)
        {
            if (_ninshiki != 0)
            {
                _as.Play();
            }

            _ninshiki = _sentaku;

            if (_sentaku == 1)
            {
                _pos = _pos1;
                _UI_pizza_script._sousa = _action1;
            }
            if (_sentaku == 2)
            {
                _pos = _pos2;
                _UI_pizza_script._sousa = _action2;
            }
            if (_sentaku == 3)
            {
                _pos = _pos3;
                _UI_pizza_script._sousa = _action3;
            }
            if (_sentaku == 4)
            {
                _pos = _pos4;
                _UI_pizza_script._sousa = _action4;
            }
            if (_sentaku == 5)
            {
                _pos = _pos5;
                _UI_pizza_script._sousa = _action5;
            }
            if (_sentaku == 6)
            {
                _pos = _pos6;
                _UI_pizza_script._sousa = _action6;
            }
            if (_sentaku == 7)
            {
                _pos = _pos7;
                _UI_pizza_script._sousa = _action7;
            }
            if (_sentaku == 8)
            {
                _pos = _pos8;
                _UI_pizza_script._sousa = _action8;
            }
            if (_sentaku == 9)
            {
                _pos = _pos9;
                _UI_pizza_script._sousa = _action9;
            }
            if (_sentaku == 10)
            {
                _pos = _pos10;
                _UI_pizza_script._sousa = _action10;
            }

            this.gameObject.transform.localPosition = _pos;
        }

        // Same apply step for _script_type 2, writing to _UI_foodshop_script.
        if (_ninshiki != _sentaku && _script_type == 2)
        {
            if (_ninshiki != 0)
            {
                _as.Play();
            }

            _ninshiki = _sentaku;

            if (_sentaku == 1)
            {
                _pos = _pos1;
                _UI_foodshop_script._sousa = _action1;
            }
            if (_sentaku == 2)
            {
                _pos = _pos2;
                _UI_foodshop_script._sousa = _action2;
            }
            if (_sentaku == 3)
            {
                _pos = _pos3;
                _UI_foodshop_script._sousa = _action3;
            }
            if (_sentaku == 4)
            {
                _pos = _pos4;
                _UI_foodshop_script._sousa = _action4;
            }
            if (_sentaku == 5)
            {
                _pos = _pos5;
                _UI_foodshop_script._sousa = _action5;
            }
            if (_sentaku == 6)
            {
                _pos = _pos6;
                _UI_foodshop_script._sousa = _action6;
            }
            if (_sentaku == 7)
            {
                _pos = _pos7;
                _UI_foodshop_script._sousa = _action7;
            }
            if (_sentaku == 8)
            {
                _pos = _pos8;
                _UI_foodshop_script._sousa = _action8;
            }
            if (_sentaku == 9)
            {
                _pos = _pos9;
                _UI_foodshop_script._sousa = _action9;
            }
            if (_sentaku == 10)
            {
                _pos = _pos10;
                _UI_foodshop_script._sousa = _action10;
            }

            this.gameObject.transform.localPosition = _pos;
        }



    }

    /// <summary>
    /// Moves one entry up and wraps from 1 to _kazu, so with _kazu 4, entry 1 goes to 4. A
    /// _sentaku2 of -1 goes straight to 1.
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
    /// Moves one entry down and wraps past _kazu back to 1, so with _kazu 4, entry 4 goes to 1.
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
