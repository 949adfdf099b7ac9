/*
 * Runs a six-lesson riding tutorial as a numbered state machine. The current stage is kept in
 * _master_script._t_drive, an integer that this class writes and also re-reads every frame. Update
 * compares that number with its cached copy _ninshiki and runs one-off entry actions when it has
 * changed. It then polls the message box, skip button, countdown, goal, clear and bike scripts to
 * decide when to move to the next stage. Each lesson uses a block of ten stage numbers, running
 * from its intro message through practice, a timed run, and then a clear or a timeout. The
 * _start_msg methods fill a _message component's page strings in the language chosen by _gengo and
 * then call _get_text to show them.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// None of the public references are looked up in code; they come from the inspector, and any that
/// is left empty throws a NullReferenceException the first time a stage touches it.
/// </summary>
public class _tutorial_drive : MonoBehaviour
{
    /// <summary>
    /// Shared game state. _t_drive is the stage number, _pause is set to 0, 1 or 2 here, _gengo
    /// selects the text language, _t_shinkou is read and raised at the end, and _music_stop is
    /// called whenever a timed run ends.
    /// </summary>
    public _master _master_script;
    public _UI_action _UI_script;
    public _bike _bike_script;
    /// <summary>
    /// Main dialogue box. Its _state reaching 3 is the signal that advances every message stage,
    /// and _end closes it.
    /// </summary>
    public _message _msg_script;
    /// <summary>
    /// Separate one-page box filled by _start_msg_keikoku. Update closes it on every stage change
    /// and whenever its _state reaches 3.
    /// </summary>
    public _message _msg_keikoku_script;
    /// <summary>
    /// A _state of 2 on this script is what moves each lesson from its practice screen to the timed
    /// run.
    /// </summary>
    public _skip_tutorial _skip_script;
    /// <summary>
    /// A timed run starts on the first frame _count is read as 0.
    /// </summary>
    public _countdown _countdown_script;
    /// <summary>
    /// _state is reset to 0 on each practice entry and read as 1 once the bike has reached the
    /// goal.
    /// </summary>
    public _goal_tutorial _goal_script;
    /// <summary>
    /// _time equal to 1 marks the frame on which the menu after a clear is brought up.
    /// </summary>
    public _clear_tutorial _clear_script;
    /// <summary>
    /// _reset is called each time the clear menu or the finish menu appears.
    /// </summary>
    public _syuchu _syuchu_script;


    /// <summary>
    /// Stage number seen on the previous frame. Any mismatch with _t_drive runs the entry actions
    /// once per change. It starts at 0, so a first stage other than 0 gets its entry on the first
    /// Update.
    /// </summary>
    int _ninshiki;
    /// <summary>
    /// Counted in frames, not seconds. It is set to 30 on practice entry and to 120 on timeout,
    /// decremented once per Update while the bike is not dead, and never taken below 0.
    /// </summary>
    int _time;


    public GameObject _obj_msg, _obj_msg_keikoku;
    /// <summary>
    /// One practice panel per lesson, shown on entry to stages 4, 14, 24, 34, 44 and 54 and hidden
    /// once the skip button has been used.
    /// </summary>
    public GameObject _obj_t1,_obj_t2,_obj_t3,_obj_t4,_obj_t5,_obj_t6;
    /// <summary>
    /// _obj_brake appears only in stage 8 of the first lesson. The skip, countdown, goal, clear,
    /// timer and timeout objects are shared by all six lessons.
    /// </summary>
    public GameObject _obj_skip, _obj_countdown, _obj_goal, _obj_brake, _obj_clear, _obj_timer, _obj_timeout;
    /// <summary>
    /// One hint per lesson, shown either 60 frames into a timeout or at once if the bike is dead
    /// during that lesson's timed run.
    /// </summary>
    public GameObject _obj_tips1,_obj_tips2,_obj_tips3,_obj_tips4,_obj_tips5,_obj_tips6;
    /// <summary>
    /// _obj_menu_clear follows the first five lessons. _obj_menu_finish follows the sixth when the
    /// tutorial had already been completed before.
    /// </summary>
    public GameObject _obj_menu_clear, _obj_menu_finish;

    public GameObject _obj_nannido;

    public TextMeshProUGUI _txt_timer;
    /// <summary>
    /// Seconds left in the current timed run. It is reduced by Time.deltaTime and shown with one
    /// decimal place.
    /// </summary>
    float _time_timer;

    public AudioSource _as;
    /// <summary>
    /// _se_ob plays when a timed run runs out, and _se_clear plays on every clear.
    /// </summary>
    public AudioClip _se_ob, _se_clear;


    /// <summary>
    /// When set, adds 1 to _time_timer on every frame the bike is not dead. As long as a frame
    /// takes under a second, this outweighs the deltaTime subtraction, so the timer rises instead
    /// of running out.
    /// </summary>
    public bool _debug;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Hides the menus and result overlays each time the component is enabled, so a restarted
    /// tutorial opens without leftovers. Lesson panels and tips are left to the stage entries in
    /// Update.
    /// </summary>
    void OnEnable()
    {
        _obj_menu_clear.SetActive(false);
        _obj_menu_finish.SetActive(false);

        _obj_clear.SetActive(false);
        _obj_brake.SetActive(false);
        _obj_skip.SetActive(false);
        _obj_timer.SetActive(false);
        _obj_timeout.SetActive(false);
    }

    void OnDisable()
    {
        
    }


    // Update is called once per frame
    void Update()
    {
        //INITIAL SET
        if (_ninshiki != _master_script._t_drive)
        {
            // The cache is updated before the entry blocks run. This makes each block fire only on
            // the frame the stage changes, even when the block itself writes a new value into
            // _t_drive.
            _ninshiki = _master_script._t_drive;

            // Closing the warning box here means it never carries over into the next step.
            _msg_keikoku_script._end();
            // Stage 2 is the way into the tutorial. It advances straight to 3, pauses with value
            // 2, opens the first lesson's message and switches to the UI action map so the text
            // can be paged. Stages 12, 22, 32, 42 and 52 repeat this pattern for the later
            // lessons.
            if (_ninshiki == 2)
            {
                //初期メッセージ
                _master_script._t_drive = 3;
                _master_script._pause = 2;
                _start_msg1();
                // Input stays on the UI map until the skip button is used in stage 5, where it is
                // switched back to Player.
                _master_script._pi.SwitchCurrentActionMap("UI");

            }
            // Practice entry for the first lesson. It shows that lesson's panel and hides
            // everything a previous attempt may have left on screen, so re-entering stage 4 after
            // a retry starts from the same state.
            if (_ninshiki == 4)
            {
                _obj_t1.SetActive(true);

                _obj_skip.SetActive(false);
                _obj_timer.SetActive(false);
                _obj_timeout.SetActive(false);
                _obj_tips1.SetActive(false);

                _obj_menu_clear.SetActive(false);
                _obj_clear.SetActive(false);
                _obj_brake.SetActive(false);

                // Starts the 30-frame wait before the skip button is offered in stage 5.
                _time = 30;
                // Clearing the goal flag keeps a goal reached in an earlier attempt from ending
                // the next timed run at once.
                _goal_script._state = 0;

                //ふらつかないように
                _bike_script._angle_sokudo = _bike_script._angle_bike;
            }
            // Stage 8 is the braking phase, and only the first lesson has one. Entry replaces
            // whatever time was left with a fresh 3 seconds: reaching the goal with 4.2 s left
            // still leaves exactly 3.0 s to come to a stop.
            if (_ninshiki == 8)
            {
                _time_timer = 3;
            }
            // No line in this class writes 11, 21, 31, 41 or 51 into _t_drive. On entry to these
            // stages only the clear menu and banner are hidden, and nothing advances until
            // _t_drive reaches the next message stage.
            if (_ninshiki == 11)
            {
                _obj_menu_clear.SetActive(false);
                _obj_clear.SetActive(false);
            }
            // The CURVE intro advances to 13 at once, the same way stage 2 does, so this block
            // runs a single time.
            if (_ninshiki == 12)
            {
                //カーブメッセージ
                _master_script._t_drive = 13;
                _master_script._pause = 2;
                _start_msg2();
                _master_script._pi.SwitchCurrentActionMap("UI");
            }
            // Same practice setup as stage 4, for the second panel and tips. _obj_brake is not
            // touched here because it was already hidden on the clear.
            if (_ninshiki == 14)
            {
                _obj_t2.SetActive(true);

                _obj_skip.SetActive(false);
                _obj_timer.SetActive(false);
                _obj_timeout.SetActive(false);
                _obj_tips2.SetActive(false);

                _obj_menu_clear.SetActive(false);
                _obj_clear.SetActive(false);

                _time = 30;
                _goal_script._state = 0;

                _bike_script._angle_sokudo = _bike_script._angle_bike;
            }
            // As at stage 11, entry only hides the clear overlays.
            if (_ninshiki == 21)
            {
                _obj_menu_clear.SetActive(false);
                _obj_clear.SetActive(false);
            }
            // The wheelie intro moves to 23 and opens the eight-page message.
            if (_ninshiki == 22)
            {
                //ウィリーメッセージ
                _master_script._t_drive = 23;
                _master_script._pause = 2;
                _start_msg3();
                _master_script._pi.SwitchCurrentActionMap("UI");
            }
            // Practice entry for the third lesson, following stage 14's steps with the third panel
            // and tips.
            if (_ninshiki == 24)
            {
                _obj_t3.SetActive(true);

                _obj_skip.SetActive(false);
                _obj_timer.SetActive(false);
                _obj_timeout.SetActive(false);
                _obj_tips3.SetActive(false);

                _obj_menu_clear.SetActive(false);
                _obj_clear.SetActive(false);

                _time = 30;
                _goal_script._state = 0;

                _bike_script._angle_sokudo = _bike_script._angle_bike;
            }
            if (_ninshiki == 31)
            {
                _obj_menu_clear.SetActive(false);
                _obj_clear.SetActive(false);
            }
            // The WEIGHT FORWARD intro moves to 33 and opens the three-page message.
            if (_ninshiki == 32)
            {
                //重心前メッセージ
                _master_script._t_drive = 33;
                _master_script._pause = 2;
                _start_msg4();
                _master_script._pi.SwitchCurrentActionMap("UI");
            }
            // Practice entry for the fourth lesson.
            if (_ninshiki == 34)
            {
                _obj_t4.SetActive(true);

                _obj_skip.SetActive(false);
                _obj_timer.SetActive(false);
                _obj_timeout.SetActive(false);
                _obj_tips4.SetActive(false);

                _obj_menu_clear.SetActive(false);
                _obj_clear.SetActive(false);

                _time = 30;
                _goal_script._state = 0;

                _bike_script._angle_sokudo = _bike_script._angle_bike;
            }
            if (_ninshiki == 41)
            {
                _obj_menu_clear.SetActive(false);
                _obj_clear.SetActive(false);
            }
            // The BACKFRIP intro moves to 43 and opens the five-page message.
            if (_ninshiki == 42)
            {
                //バックフリップメッセージ
                _master_script._t_drive = 43;
                _master_script._pause = 2;
                _start_msg5();
                _master_script._pi.SwitchCurrentActionMap("UI");
            }
            // Practice entry for the fifth lesson.
            if (_ninshiki == 44)
            {
                _obj_t5.SetActive(true);

                _obj_skip.SetActive(false);
                _obj_timer.SetActive(false);
                _obj_timeout.SetActive(false);
                _obj_tips5.SetActive(false);

                _obj_menu_clear.SetActive(false);
                _obj_clear.SetActive(false);

                _time = 30;
                _goal_script._state = 0;

                _bike_script._angle_sokudo = _bike_script._angle_bike;
            }
            if (_ninshiki == 51)
            {
                _obj_menu_clear.SetActive(false);
                _obj_clear.SetActive(false);
            }
            // The last lesson's intro moves to 53 and opens the six-page message.
            if (_ninshiki == 52)
            {
                //ジャンプメッセージ
                _master_script._t_drive = 53;
                _master_script._pause = 2;
                _start_msg6();
                _master_script._pi.SwitchCurrentActionMap("UI");
            }
            // The sixth practice entry hides _obj_menu_finish instead of _obj_menu_clear, because
            // a repeat of this lesson ends with the finish menu.
            if (_ninshiki == 54)
            {
                _obj_t6.SetActive(true);

                _obj_skip.SetActive(false);
                _obj_timer.SetActive(false);
                _obj_timeout.SetActive(false);
                _obj_tips6.SetActive(false);

                _obj_menu_finish.SetActive(false);
                _obj_clear.SetActive(false);

                _time = 30;
                _goal_script._state = 0;

                _bike_script._angle_sokudo = _bike_script._angle_bike;
            }
            // Stage 61 is reached only by the first-completion branch at stage 59. On entry it
            // sets _UI_script._sousa to 0.
            if (_ninshiki == 61)
            {
                _UI_script._sousa = 0;
            }
        }


        //STATE CHECK
        if (_ninshiki == 3 && _msg_script._state == 3)
        {
            // The message box reports _state 3 after the last page. Moving to 4 and calling _end
            // closes it, and because the stage checks read _ninshiki, the practice entry for 4
            // runs on the next frame.
            _master_script._t_drive = 4;
            _msg_script._end();
        }
        if (_ninshiki == 4 && _time == 0)
        {
            // Fires once _time has counted down from 30 to 0, which takes about 30 frames while
            // the bike is alive, and then offers the skip button.
            _master_script._t_drive = 5;
            _obj_skip.SetActive(true);
        }
        if (_ninshiki == 5 && _skip_script._state == 2)
        {
            // Leaving practice hides the panel and skip button and activates the countdown and the
            // goal. It also returns input to the Player map, so the bike can be driven once the
            // countdown ends.
            _master_script._t_drive = 6;
            _obj_skip.SetActive(false);
            _obj_t1.SetActive(false);
            _obj_countdown.SetActive(true);
            _obj_goal.SetActive(true);
            _master_script._pi.SwitchCurrentActionMap("Player");
        }
        if (_ninshiki == 6 && _countdown_script._count == 0)
        {
            // Pause is lifted with 0 and the first lesson's limit of 10.5 seconds is set. The
            // label is written at once so the first value shown is 10.5 and not an old one.
            _master_script._t_drive = 7;
            _master_script._pause = 0;
            _time_timer = 10.5f;
            _txt_timer.text = _time_timer.ToString("f1");
            _obj_timer.SetActive(true);
        }
        

        // In the first lesson, reaching the goal moves to stage 8 and shows the brake prompt
        // instead of clearing. The LUBE section keeps the timer running through stage 8.
        if (_ninshiki == 7 && _goal_script._state == 1)
            {
                _master_script._t_drive = 8;
                _obj_goal.SetActive(false);
                _obj_brake.SetActive(true);
            }
        // A clear requires horizontal speed under 0.1 while the bike is not dead. The banner,
        // stopped music and _se_clear follow, and pause is set to 2 until the clear script
        // signals.
        if (_ninshiki == 8 && _bike_script._sokudo_suihei < 0.1f && _bike_script._dead == 0)
            {
                _master_script._t_drive = 9;
                _obj_clear.SetActive(true);
                _obj_brake.SetActive(false);
                _obj_timer.SetActive(false);
                _master_script._pause = 2;
                _master_script._music_stop();
                _as.PlayOneShot(_se_clear);
            }
        if (_ninshiki == 9 && _clear_script._time == 1)
        {
            // The clear menu appears, input returns to the UI map and pause becomes 1. The stage
            // stays at 9, so what happens next is left to the menu.
            _obj_menu_clear.SetActive(true);
            _master_script._pi.SwitchCurrentActionMap("UI");
            _master_script._pause = 1;
            _syuchu_script._reset();
        }
        // Timeout stage. _time was set to 120 when the timer ran out, so the tip appears when
        // _time reads 60 and the crash screen comes on the frame it reads 1. Both counts stop
        // while the bike is dead.
        if (_ninshiki == 10)
        {
            if (_time == 60)
            {
                _obj_tips1.SetActive(true);
            }
            if (_time == 1)
            {
                _master_script._pause = 1;
                _master_script._pi.SwitchCurrentActionMap("UI");
                // _UI_script._crash is reached only from the timeout stages 10, 20, 30, 40, 50 and
                // 60.
                _UI_script._crash();
            }
        }

        //CURVE
        if (_ninshiki == 13 && _msg_script._state == 3)
        {
            // CURVE repeats the first lesson's steps at stages 13 to 20. It has a 13-second limit
            // and no braking phase.
            _master_script._t_drive = 14;
            _msg_script._end();
        }
        if (_ninshiki == 14 && _time == 0)
        {
            _master_script._t_drive = 15;
            _obj_skip.SetActive(true);
        }
        if (_ninshiki == 15 && _skip_script._state == 2)
        {
            _master_script._t_drive = 16;
            _obj_skip.SetActive(false);
            _obj_t2.SetActive(false);
            _obj_countdown.SetActive(true);
            _obj_goal.SetActive(true);
            // As at stage 5, the countdown and goal become active and driving input returns.
            _master_script._pi.SwitchCurrentActionMap("Player");
        }
        if (_ninshiki == 16 && _countdown_script._count == 0)
        {
            _master_script._t_drive = 17;
            _master_script._pause = 0;
            // The limits for the six lessons are 10.5, 13, 12, 16, 17.5 and 15 seconds.
            _time_timer = 13f;
            _txt_timer.text = _time_timer.ToString("f1");
            _obj_timer.SetActive(true);
        }
        if (_ninshiki == 17 && _goal_script._state == 1)
        {
            // The goal leads straight to 19, so stage 18 is never entered and the bike does not
            // have to stop.
            _master_script._t_drive = 19;
            _obj_goal.SetActive(false);
            _obj_clear.SetActive(true);
            _obj_brake.SetActive(false);
            _obj_timer.SetActive(false);
            _master_script._pause = 2;
            _master_script._music_stop();
            _as.PlayOneShot(_se_clear);
        }
        if (_ninshiki == 19 && _clear_script._time == 1)
        {
            // Same menu handoff as stage 9.
            _obj_menu_clear.SetActive(true);
            _master_script._pi.SwitchCurrentActionMap("UI");
            _master_script._pause = 1;
            _syuchu_script._reset();
        }
        if (_ninshiki == 20)
        {
            if (_time == 60)
            {
                _obj_tips2.SetActive(true);
            }
            if (_time == 1)
            {
                _master_script._pause = 1;
                _master_script._pi.SwitchCurrentActionMap("UI");
                // Timeout crash for the second lesson, 119 counted frames after its timer ran out.
                _UI_script._crash();
            }
        }

        //WILLY
        if (_ninshiki == 23 && _msg_script._state == 3)
        {
            // The wheelie lesson follows the same steps at stages 23 to 30, with a 12-second
            // limit.
            _master_script._t_drive = 24;
            _msg_script._end();
        }
        if (_ninshiki == 24 && _time == 0)
        {
            _master_script._t_drive = 25;
            _obj_skip.SetActive(true);
        }
        if (_ninshiki == 25 && _skip_script._state == 2)
        {
            _master_script._t_drive = 26;
            _obj_skip.SetActive(false);
            _obj_t3.SetActive(false);
            _obj_countdown.SetActive(true);
            _obj_goal.SetActive(true);
            _master_script._pi.SwitchCurrentActionMap("Player");
        }
        if (_ninshiki == 26 && _countdown_script._count == 0)
        {
            _master_script._t_drive = 27;
            _master_script._pause = 0;
            _time_timer = 12f;
            _txt_timer.text = _time_timer.ToString("f1");
            _obj_timer.SetActive(true);
        }
        if (_ninshiki == 27 && _goal_script._state == 1)
        {
            // Goal reached: this moves straight to 29, so stage 28 is never entered.
            _master_script._t_drive = 29;
            _obj_goal.SetActive(false);
            _obj_clear.SetActive(true);
            _obj_brake.SetActive(false);
            _obj_timer.SetActive(false);
            _master_script._pause = 2;
            _master_script._music_stop();
            _as.PlayOneShot(_se_clear);
        }
        if (_ninshiki == 29 && _clear_script._time == 1)
        {
            _obj_menu_clear.SetActive(true);
            _master_script._pi.SwitchCurrentActionMap("UI");
            _master_script._pause = 1;
            _syuchu_script._reset();
        }
        if (_ninshiki == 30)
        {
            if (_time == 60)
            {
                _obj_tips3.SetActive(true);
            }
            if (_time == 1)
            {
                _master_script._pause = 1;
                _master_script._pi.SwitchCurrentActionMap("UI");
                // Timeout crash for the third lesson.
                _UI_script._crash();
            }
        }

        //WEIGHT FORWARD
        if (_ninshiki == 33 && _msg_script._state == 3)
        {
            // WEIGHT FORWARD follows the same steps at stages 33 to 40, with a 16-second limit.
            _master_script._t_drive = 34;
            _msg_script._end();
        }
        if (_ninshiki == 34 && _time == 0)
        {
            _master_script._t_drive = 35;
            _obj_skip.SetActive(true);
        }
        if (_ninshiki == 35 && _skip_script._state == 2)
        {
            _master_script._t_drive = 36;
            _obj_skip.SetActive(false);
            _obj_t4.SetActive(false);
            _obj_countdown.SetActive(true);
            _obj_goal.SetActive(true);
            _master_script._pi.SwitchCurrentActionMap("Player");
        }
        if (_ninshiki == 36 && _countdown_script._count == 0)
        {
            _master_script._t_drive = 37;
            _master_script._pause = 0;
            _time_timer = 16f;
            _txt_timer.text = _time_timer.ToString("f1");
            _obj_timer.SetActive(true);
        }
        if (_ninshiki == 37 && _goal_script._state == 1)
        {
            // The clear for the fourth lesson skips stage 38.
            _master_script._t_drive = 39;
            _obj_goal.SetActive(false);
            _obj_clear.SetActive(true);
            _obj_brake.SetActive(false);
            _obj_timer.SetActive(false);
            _master_script._pause = 2;
            _master_script._music_stop();
            _as.PlayOneShot(_se_clear);
        }
        if (_ninshiki == 39 && _clear_script._time == 1)
        {
            _obj_menu_clear.SetActive(true);
            _master_script._pi.SwitchCurrentActionMap("UI");
            _master_script._pause = 1;
            _syuchu_script._reset();
        }
        if (_ninshiki == 40)
        {
            if (_time == 60)
            {
                _obj_tips4.SetActive(true);
            }
            if (_time == 1)
            {
                _master_script._pause = 1;
                _master_script._pi.SwitchCurrentActionMap("UI");
                // Timeout crash for the fourth lesson.
                _UI_script._crash();
            }
        }

        //BACKFRIP
        if (_ninshiki == 43 && _msg_script._state == 3)
        {
            // BACKFRIP follows the same steps at stages 43 to 50, with a 17.5-second limit.
            _master_script._t_drive = 44;
            _msg_script._end();
        }
        if (_ninshiki == 44 && _time == 0)
        {
            _master_script._t_drive = 45;
            _obj_skip.SetActive(true);
        }
        if (_ninshiki == 45 && _skip_script._state == 2)
        {
            _master_script._t_drive = 46;
            _obj_skip.SetActive(false);
            _obj_t5.SetActive(false);
            _obj_countdown.SetActive(true);
            _obj_goal.SetActive(true);
            _master_script._pi.SwitchCurrentActionMap("Player");
        }
        if (_ninshiki == 46 && _countdown_script._count == 0)
        {
            _master_script._t_drive = 47;
            _master_script._pause = 0;
            _time_timer = 17.5f;
            _txt_timer.text = _time_timer.ToString("f1");
            _obj_timer.SetActive(true);
        }
        if (_ninshiki == 47 && _goal_script._state == 1)
        {
            // The clear for the fifth lesson skips stage 48.
            _master_script._t_drive = 49;
            _obj_goal.SetActive(false);
            _obj_clear.SetActive(true);
            _obj_brake.SetActive(false);
            _obj_timer.SetActive(false);
            _master_script._pause = 2;
            _master_script._music_stop();
            _as.PlayOneShot(_se_clear);
        }
        if (_ninshiki == 49 && _clear_script._time == 1)
        {
            _obj_menu_clear.SetActive(true);
            _master_script._pi.SwitchCurrentActionMap("UI");
            _master_script._pause = 1;
            _syuchu_script._reset();
        }
        if (_ninshiki == 50)
        {
            if (_time == 60)
            {
                _obj_tips5.SetActive(true);
            }
            if (_time == 1)
            {
                _master_script._pause = 1;
                _master_script._pi.SwitchCurrentActionMap("UI");
                // Timeout crash for the fifth lesson.
                _UI_script._crash();
            }
        }

        //SOUSA
        if (_ninshiki == 53 && _msg_script._state == 3)
        {
            // SOUSA is the last lesson and uses stages 53 to 60, with a 15-second limit.
            _master_script._t_drive = 54;
            _msg_script._end();
        }
        if (_ninshiki == 54 && _time == 0)
        {
            _master_script._t_drive = 55;
            _obj_skip.SetActive(true);
        }
        if (_ninshiki == 55 && _skip_script._state == 2)
        {
            _master_script._t_drive = 56;
            _obj_skip.SetActive(false);
            _obj_t6.SetActive(false);
            _obj_countdown.SetActive(true);
            _obj_goal.SetActive(true);
            _master_script._pi.SwitchCurrentActionMap("Player");
        }
        if (_ninshiki == 56 && _countdown_script._count == 0)
        {
            _master_script._t_drive = 57;
            _master_script._pause = 0;
            _time_timer = 15f;
            _txt_timer.text = _time_timer.ToString("f1");
            _obj_timer.SetActive(true);
        }
        if (_ninshiki == 57 && _goal_script._state == 1)
        {
            // The clear for the sixth lesson skips stage 58.
            _master_script._t_drive = 59;
            _obj_goal.SetActive(false);
            _obj_clear.SetActive(true);
            _obj_brake.SetActive(false);
            _obj_timer.SetActive(false);
            _master_script._pause = 2;
            _master_script._music_stop();
            _as.PlayOneShot(_se_clear);
        }
        // End of the last lesson. _t_shinkou below 2 means the tutorial is being completed for the
        // first time.
        if (_ninshiki == 59 && _clear_script._time == 1)
        {
            _master_script._pi.SwitchCurrentActionMap("UI");
            // With _t_shinkou at 0 or 1, the value is raised to 2, the overlays close, the closing
            // message plays and the stage becomes 61, so this branch runs once. With 2 or more,
            // the stage stays at 59 and the else branch runs on each frame that
            // _clear_script._time reads 1.
            if (_master_script._t_shinkou < 2)
            {
                _master_script._pause = 2;
                _master_script._t_shinkou = 2;
                _obj_timer.SetActive(false);
                _obj_clear.SetActive(false);
                _start_msg7();
                _master_script._t_drive = 61;
            }
            else
            {
                _master_script._pause = 1;
                _syuchu_script._reset();
                // On a repeat, the finish menu is shown instead of the clear menu used after the
                // other lessons.
                _obj_menu_finish.SetActive(true);
                _master_script._pi.SwitchCurrentActionMap("UI");
            }
        }
        if (_ninshiki == 60)
        {
            if (_time == 60)
            {
                _obj_tips6.SetActive(true);
            }
            if (_time == 1)
            {
                _master_script._pause = 1;
                _master_script._pi.SwitchCurrentActionMap("UI");
                _UI_script._crash();
            }
        }

        //FINISH
        if (_ninshiki == 61 && _msg_script._state == 3)
        {
            // Paging through the closing message ends the tutorial. Stage 62 has no handling in
            // this class, and _UI_script._finish_game takes over from here.
            _master_script._t_drive = 62;
            _msg_script._end();
            _UI_script._finish_game();
        }






        //LUBE
        if (_bike_script._dead == 0)
        {
            // Everything in this branch runs only while the bike is not dead, so a crash freezes
            // both the frame counter and the run timer until _dead returns to 0.
            if (_time > 0)
            {
                // _time stops at 0 and never goes negative, which the equality checks against 0, 1
                // and 60 depend on.
                _time--;
            }
            if (_debug)
            {
                _time_timer += 1;
            }
            // Stages 7 and 8 share the first lesson's timer, so the 3 seconds given on entry to
            // stage 8 count down here while braking.
            if (_ninshiki == 7 || _ninshiki == 8)
            {
                _time_timer -= Time.deltaTime;
                // Running out moves to the lesson's timeout stage, which is the timed stage plus 3
                // (10 for the first lesson). It starts the 120-frame count, pauses with 2 and
                // plays _se_ob. At 60 frames per second, the 10.5-second limit is used up after
                // about 630 frames.
                if (_time_timer <= 0)
                {
                    _obj_timer.SetActive(false);
                    _obj_brake.SetActive(false);
                    _obj_timeout.SetActive(true);
                    _master_script._t_drive = 10;
                    _time = 120;
                    _master_script._pause = 2;
                    _as.PlayOneShot(_se_ob);
                    _master_script._music_stop();
                }
                // Refreshed on every frame the timer runs, rounded to one decimal, so 7.46 is
                // shown as 7.5.
                _txt_timer.text = _time_timer.ToString("f1");
            }
            // The other five lessons use the same pattern and differ only in their timeout stage:
            // 17 goes to 20, 27 to 30, 37 to 40, 47 to 50 and 57 to 60.
            if (_ninshiki == 17)
            {
                _time_timer -= Time.deltaTime;
                if (_time_timer <= 0)
                {
                    _obj_timer.SetActive(false);
                    _obj_brake.SetActive(false);
                    _obj_timeout.SetActive(true);
                    _master_script._t_drive = 20;
                    _time = 120;
                    _master_script._pause = 2;
                    _as.PlayOneShot(_se_ob);
                    _master_script._music_stop();
                }
                _txt_timer.text = _time_timer.ToString("f1");
            }
            if (_ninshiki == 27)
            {
                _time_timer -= Time.deltaTime;
                if (_time_timer <= 0)
                {
                    _obj_timer.SetActive(false);
                    _obj_brake.SetActive(false);
                    _obj_timeout.SetActive(true);
                    _master_script._t_drive = 30;
                    _time = 120;
                    _master_script._pause = 2;
                    _as.PlayOneShot(_se_ob);
                    _master_script._music_stop();
                }
                _txt_timer.text = _time_timer.ToString("f1");
            }
            if (_ninshiki == 37)
            {
                _time_timer -= Time.deltaTime;
                if (_time_timer <= 0)
                {
                    _obj_timer.SetActive(false);
                    _obj_brake.SetActive(false);
                    _obj_timeout.SetActive(true);
                    _master_script._t_drive = 40;
                    _time = 120;
                    _master_script._pause = 2;
                    _as.PlayOneShot(_se_ob);
                    _master_script._music_stop();
                }
                _txt_timer.text = _time_timer.ToString("f1");
            }
            if (_ninshiki == 47)
            {
                _time_timer -= Time.deltaTime;
                if (_time_timer <= 0)
                {
                    _obj_timer.SetActive(false);
                    _obj_brake.SetActive(false);
                    _obj_timeout.SetActive(true);
                    _master_script._t_drive = 50;
                    _time = 120;
                    _master_script._pause = 2;
                    _as.PlayOneShot(_se_ob);
                    _master_script._music_stop();
                }
                _txt_timer.text = _time_timer.ToString("f1");
            }
            if (_ninshiki == 57)
            {
                _time_timer -= Time.deltaTime;
                if (_time_timer <= 0)
                {
                    _obj_timer.SetActive(false);
                    _obj_brake.SetActive(false);
                    _obj_timeout.SetActive(true);
                    _master_script._t_drive = 60;
                    _time = 120;
                    _master_script._pause = 2;
                    _as.PlayOneShot(_se_ob);
                    _master_script._music_stop();
                }
                _txt_timer.text = _time_timer.ToString("f1");
            }
        }
        else
        {
            // While the bike is dead during a timed run, that lesson's tip appears at once instead
            // of after a timeout.
            if (_ninshiki == 7 || _ninshiki == 8)
            {
                _obj_tips1.SetActive(true);
            }
            if (_ninshiki == 17)
            {
                _obj_tips2.SetActive(true);
            }
            if (_ninshiki == 27)
            {
                _obj_tips3.SetActive(true);
            }
            if (_ninshiki == 37)
            {
                _obj_tips4.SetActive(true);
            }
            if (_ninshiki == 47)
            {
                _obj_tips5.SetActive(true);
            }
            if (_ninshiki == 57)
            {
                _obj_tips6.SetActive(true);
            }
        }




        //MEG_CLOSE
        if (_msg_keikoku_script._state == 3)
        {
            // The warning box closes whenever its _state reaches 3, whatever the current stage is.
            _msg_keikoku_script._end();
        }
    }

    /// <summary>
    /// Fills the first lesson's four pages and shows the main box. Every _start_msg method writes
    /// all eighteen _stringN_1 and _stringN_2 fields and blanks the pages past _amount, so no
    /// earlier message's text is left for _get_text to pick up.
    /// </summary>
    public void _start_msg1()
    {
        _obj_msg.SetActive(true);
        // _amount is the page count. Each page is the pair _stringN_1 and _stringN_2, one line
        // each.
        _msg_script._amount = 4;
        // Only "jp" and "en" are tested. Any other _gengo value, including null, gets the Chinese
        // text, since string == does not throw on null.
        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "うう～ん！久しぶりにこんな朝早くに外に出た！";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "この時間帯ならこの辺には全く車がいないからな！";
            _msg_script._string2_2 = "無免許運転にはぴったりだ！";
            _msg_script._string3_1 = "ヘルメットはちゃんと被ったか？";
            _msg_script._string3_2 = "お前は背が高いからバイクが似合うな！";
            // The Japanese text marks key words with TextMeshPro <color=red> rich-text tags. The
            // English and Chinese versions have no tags.
            _msg_script._string4_1 = "じゃあまず<color=red>アクセル</color>と<color=red>ブレーキ</color>、そして<color=red>方向調整</color>からだ！";
            _msg_script._string4_2 = "";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Ahh... It's been a while since I’ve been out";
            _msg_script._string1_2 = "this early in the morning!";
            _msg_script._string2_1 = "At this time, there aren’t any cars around here at all!";
            _msg_script._string2_2 = "Perfect for some unlicensed driving!";
            _msg_script._string3_1 = "Did you put on your helmet?";
            _msg_script._string3_2 = "You’re tall, so that motorbike really suits you!";
            _msg_script._string4_1 = "Alright, the first lesson: the throttle, the brakes,";
            _msg_script._string4_2 = "and then direction adjustment!";
        }
        else
        {
            _msg_script._string1_1 = "啊......好久没这么早出门了!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "这个时间这里几乎没有车!";
            _msg_script._string2_2 = "非常适合无证驾驶!";
            _msg_script._string3_1 = "你戴上头盔了吗?";
            _msg_script._string3_2 = "你个子高, 所以那辆摩托车很适合你!";
            _msg_script._string4_1 = "好了, 第一课 : 油门, 刹车, 然后是方向调整!";
            _msg_script._string4_2 = "";
        }
        // Pages 5 to 9 are not used by this four-page message and are blanked for every language.
        _msg_script._string5_1 = "";
        _msg_script._string5_2 = "";
        _msg_script._string6_1 = "";
        _msg_script._string6_2 = "";
        _msg_script._string7_1 = "";
        _msg_script._string7_2 = "";
        _msg_script._string8_1 = "";
        _msg_script._string8_2 = "";
        _msg_script._string9_1 = "";
        _msg_script._string9_2 = "";
        // Called last, so the box reads a complete set of pages.
        _msg_script._get_text();
    }
    /// <summary>
    /// Seven pages for the curve lesson. Only pages 8 and 9 are blanked after the language branch.
    /// </summary>
    public void _start_msg2()
    {
        _obj_msg.SetActive(true);
        _msg_script._amount = 7;
        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "さすがにまっすぐ走るくらいは出来ないとな！";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "次は<color=red>カーブ</color>だ！バイクの曲がり方はなんとなく分かるな？";
            _msg_script._string2_2 = "お前も<color=red>MotoGP</color>見てるだろ？";
            _msg_script._string3_1 = "え？見てない？";
            _msg_script._string3_2 = "あっ・・・そ、そうだよな、興味無いよな・・・";
            _msg_script._string4_1 = "ともかく！バイクで曲がる際の肝は<color=red>重心移動</color>だ！";
            _msg_script._string4_2 = "";
            _msg_script._string5_1 = "4輪車である車と違って2輪車であるバイクは";
            _msg_script._string5_2 = "曲がる際に遠心力で<color=red>外側に倒れる</color>方向に力が働く！";
            _msg_script._string6_1 = "曲がってる最中に<color=red>内側に体を倒す</color>ことで";
            _msg_script._string6_2 = "キレイにコーナリング出来るぞ！";
            _msg_script._string7_1 = "ま、心配するな！\u3000ちゃんと分かってないと";
            _msg_script._string7_2 = "クリアできないようなタイムに設定してある！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "It was a piece of cake for you, right?";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "Next up is turning! You know what it's like";
            _msg_script._string2_2 = "You watch MotoGP too, don’t you?";
            _msg_script._string3_1 = "Huh? You don’t?  Oh...Ok,";
            _msg_script._string3_2 = "I know young guys are not interested in such a thing";
            _msg_script._string4_1 = "Anyway! The key to turning on a motorbike";
            _msg_script._string4_2 = "is shifting your weight!";
            _msg_script._string5_1 = "Motorbikes will lean to outside when turning,";
            _msg_script._string5_2 = "because motorbikes have only 2 wheels!";
            _msg_script._string6_1 = "By leaning your body inward while turning,";
            _msg_script._string6_2 = "You can corner smoothly!";
            _msg_script._string7_1 = "Don't worry! You can't pass this lesson";
            _msg_script._string7_2 = "if you don't understand well!";
        }
        else
        {
            _msg_script._string1_1 = "对你来说简直是小菜一碟, 对吧?";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "接下来是转弯! 你知道那是什么感觉的, 对吧?";
            _msg_script._string2_2 = "你也看MotoGP比赛的, 不是吗?";
            _msg_script._string3_1 = "什么?你没看过?";
            _msg_script._string3_2 = "哦......好吧, 我知道年轻人对这种东西没什么兴趣";
            _msg_script._string4_1 = "总之! 转弯的关键是重心转移!";
            _msg_script._string4_2 = "";
            _msg_script._string5_1 = "摩托车在转弯时会向外倾, 因为它只有两个轮子!";
            _msg_script._string5_2 = "通过在转弯时将身体向内倾斜,";
            _msg_script._string6_1 = "你就能顺畅地过弯!";
            _msg_script._string6_2 = "";
            _msg_script._string7_1 = "别担心! 就算你没完全理解,";
            _msg_script._string7_2 = "也不会通过这堂课的!";
        }
        _msg_script._string8_1 = "";
        _msg_script._string8_2 = "";
        _msg_script._string9_1 = "";
        _msg_script._string9_2 = "";
        _msg_script._get_text();
    }
    /// <summary>
    /// Eight pages for the wheelie lesson, with page 9 blanked.
    /// </summary>
    public void _start_msg3()
    {
        _obj_msg.SetActive(true);
        _msg_script._amount = 8;
        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "とりあえずここまでで普通に走る事は出来るようになったな！";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "だがうちで配達をやるからには普通じゃ足りん！";
            _msg_script._string2_2 = "次は<color=red>ウィリー</color>だ！";
            _msg_script._string3_1 = "ウィリーなんてただのパフォーマンスだと思ってるだろ！";
            _msg_script._string3_2 = "オフロードでは車体を安定させるために使われる！";
            _msg_script._string4_1 = "え？ここは街中だから関係ないって？";
            _msg_script._string4_2 = "";
            _msg_script._string5_1 = "バカやろう！それは道路交通法を守った場合だ！";
            _msg_script._string5_2 = "客を満足させるためにはそんなもん守ってられねえ！";
            _msg_script._string6_1 = "お前のために道の真ん中に障害物を置てきてやったから";
            _msg_script._string6_2 = "それを乗り越えてみろ！";
            _msg_script._string7_1 = "普通につっこむと車体がどこに飛んでくか分からんが、";
            _msg_script._string7_2 = "前輪を浮かしていればスムーズに通過できるはずだ！";
            _msg_script._string8_1 = "スピードが出てきたら<color=red>体の重心を後ろ</color>に倒してみろ！";
            _msg_script._string8_2 = "";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Alright, so far you've got the basics of riding down!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "But just being ordinary won't cut it!";
            _msg_script._string2_2 = "Next up, wheelies!";
            _msg_script._string3_1 = "Wheelie is not just a show-off trick! In off-road riding,";
            _msg_script._string3_2 = "it's used to keep the motorbike stable!";
            _msg_script._string4_1 = "What? You think that doesn't matter";
            _msg_script._string4_2 = "since we're in the city?";
            _msg_script._string5_1 = "No! That's only if you follow traffic laws!";
            _msg_script._string5_2 = "You can't be worrying about that for satisfying!";
            _msg_script._string6_1 = "I've set up an obstacle in the middle of the road";
            _msg_script._string6_2 = "just for you—go ahead and get over it!";
            _msg_script._string7_1 = "If you just go over it normally, you’ll become unstable";
            _msg_script._string7_2 = "But if you do a wheelie, you should pass smoothly!";
            _msg_script._string8_1 = "When you pick up speed,";
            _msg_script._string8_2 = "try shifting your weight backward!";
        }
        else
        {
            _msg_script._string1_1 = "好了, 到目前为止你已经掌握了骑行的基础!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "但只是普通可不行!";
            _msg_script._string2_2 = "接下来是翘头特技!";
            _msg_script._string3_1 = "翘头不仅仅是为了耍帅! 在越野骑行中,";
            _msg_script._string3_2 = "它用于保持摩托车的稳定!";
            _msg_script._string4_1 = "什么? 你觉得既然是在城市里就没用?";
            _msg_script._string4_2 = "";
            _msg_script._string5_1 = "不! 那只是如果你遵守交通法规才会这样想!";
            _msg_script._string5_2 = "但你不可能为了满足而去担心那些!";
            _msg_script._string6_1 = "我特意在路中间为你设置了一个障碍";
            _msg_script._string6_2 = "去越过它吧!";
            _msg_script._string7_1 = "如果你只是正常地越过它, 你会变得不稳定,";
            _msg_script._string7_2 = "但如果你做个翘头, 你应该能顺利通过!";
            _msg_script._string8_1 = "当你加速时, 试着把重心往后移!";
            _msg_script._string8_2 = "";
        }
        _msg_script._string9_1 = "";
        _msg_script._string9_2 = "";
        _msg_script._get_text();
    }
    /// <summary>
    /// Three pages for the weight-forward lesson. Pages 4 to 9 are blanked after the branch.
    /// </summary>
    public void _start_msg4()
    {
        _obj_msg.SetActive(true);
        _msg_script._amount = 3;
        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "重心を後ろに倒す重要性が分かったか？";
            _msg_script._string1_2 = "次は<color=red>重心を前に倒す</color>レッスンだ！";
            _msg_script._string2_1 = "このサイズのバイクだと前輪が地面についてないとまともに";
            _msg_script._string2_2 = "曲がる事が出来ない！";
            _msg_script._string3_1 = "ジャンプして着地したあと、すぐに曲がるためには";
            _msg_script._string3_2 = "両輪でしっかりと<color=red>着地</color>している必要がある！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Do you understand the worth of shifting your weight";
            _msg_script._string1_2 = "back? Next lesson is shifting your weight forward!";
            _msg_script._string2_1 = "With a motorbike this size, you won’t be able to turn";
            _msg_script._string2_2 = "properly if the front wheel isn’t on the ground!";
            _msg_script._string3_1 = "After a jump, you must make sure you land firmly";
            _msg_script._string3_2 = "on both wheels for somooth turning!";
        }
        else
        {
            _msg_script._string1_1 = "你明白将重心向后移的重要性了吗?";
            _msg_script._string1_2 = "下一课是把重心往前移!";
            _msg_script._string2_1 = "像这么大的摩托车, 如果前轮不着地的话,";
            _msg_script._string2_2 = "你就不能正常转弯!";
            _msg_script._string3_1 = "跳跃之后, 你必须确保两只轮子稳稳着地,";
            _msg_script._string3_2 = "这样才能顺利转弯!";
        }
        _msg_script._string4_1 = "";
        _msg_script._string4_2 = "";
        _msg_script._string5_1 = "";
        _msg_script._string5_2 = "";
        _msg_script._string6_1 = "";
        _msg_script._string6_2 = "";
        _msg_script._string7_1 = "";
        _msg_script._string7_2 = "";
        _msg_script._string8_1 = "";
        _msg_script._string8_2 = "";
        _msg_script._string9_1 = "";
        _msg_script._string9_2 = "";
        _msg_script._get_text();
    }
    /// <summary>
    /// Five pages for the flip lesson. _string5_2 is blanked after the branch because page 5 has
    /// one line in every language.
    /// </summary>
    public void _start_msg5()
    {
        _obj_msg.SetActive(true);
        _msg_script._amount = 5;
        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "上下左右、重心のコントロールが出来たな！";
            _msg_script._string1_2 = "次は大技、<color=red>バックフリップ</color>だ！";
            _msg_script._string2_1 = "なに？流石にそれはパフォーマンスでしかないだろって？";
            _msg_script._string2_2 = "知らないのか？<color=red>バイクは空中で一回転すると加速する</color>んだぞ！";
            _msg_script._string3_1 = "レーサーだって本当は空中回転したいけど出来る場所が";
            _msg_script._string3_2 = "コースにないからやってないだけだ！";
            _msg_script._string4_1 = "この町はバックフリップしたい放題だ！";
            _msg_script._string4_2 = "だから俺はこの町に店を出したんだ！";
            _msg_script._string5_1 = "さあ、思う存分回転しろ！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "You’ve got control over your weight in all directions!";
            _msg_script._string1_2 = "Now for the big move: the backflip!";
            _msg_script._string2_1 = "What? You think that’s just a show-off move?";
            _msg_script._string2_2 = "Don’t you know that motorbikes accelerate after they flip?";
            _msg_script._string3_1 = "Even racers would love to do aerial flips,";
            _msg_script._string3_2 = "but there are no right spots on their courses!";
            _msg_script._string4_1 = "In this town, you can backflip as much as you want!";
            _msg_script._string4_2 = "That’s why I opened my shop here!";
            _msg_script._string5_1 = "Now, go ahead and spin to your heart’s content!";
        }
        else
        {
            _msg_script._string1_1 = "你已经掌握了各个方向的重心控制!";
            _msg_script._string1_2 = "现在来个大招: 后空翻!";
            _msg_script._string2_1 = "什么? 你觉得这只是炫技?";
            _msg_script._string2_2 = "你不知道摩托车在翻转后会加速吗?";
            _msg_script._string3_1 = "甚至赛车手都想在空中翻转,";
            _msg_script._string3_2 = "但他们的赛道上没有合适的地方!";
            _msg_script._string4_1 = "在这个城镇, 你可以随意后空翻!";
            _msg_script._string4_2 = "这也是我在这里开店的原因!";
            _msg_script._string5_1 = "现在, 尽情地翻转吧!";
        }
        _msg_script._string5_2 = "";
        _msg_script._string6_1 = "";
        _msg_script._string6_2 = "";
        _msg_script._string7_1 = "";
        _msg_script._string7_2 = "";
        _msg_script._string8_1 = "";
        _msg_script._string8_2 = "";
        _msg_script._string9_1 = "";
        _msg_script._string9_2 = "";
        _msg_script._get_text();
    }
    /// <summary>
    /// Six pages for the jump lesson, with pages 7 to 9 blanked.
    /// </summary>
    public void _start_msg6()
    {
        _obj_msg.SetActive(true);
        _msg_script._amount = 6;
        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "バイクを乗りこなす楽しさが分かってきたか？";
            _msg_script._string1_2 = "次が最後のレッスン、<color=red>ジャンプ</color>だ！";
            _msg_script._string2_1 = "安心しろ！ジャンプボタンなんて野暮なものはついてない！";
            _msg_script._string2_2 = "あくまでバイクのコントロールでジャンプするんだ！";
            _msg_script._string3_1 = "さっきウィリーやっただろ？ウィリーってのはバイクの";
            _msg_script._string3_2 = "重心を上に引き上げる動作って事でもある！";
            _msg_script._string4_1 = "<color=red>ウィリーした直後に重心をすばやく前に倒す</color>！";
            _msg_script._string4_2 = "これで事実上のジャンプだ！";
            _msg_script._string5_1 = "よーするに<color=red>スケボーのジャンプと同じ</color>原理だな！";
            _msg_script._string5_2 = "";
            _msg_script._string6_1 = "お前も指で遊ぶちっちゃいスケボーのおもちゃで";
            _msg_script._string6_2 = "遊んだことあるだろ？今度はバイクでチャレンジだ！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Are you starting to understand the joy of motorbike";
            _msg_script._string1_2 = "driving? Next is the final lesson: jumping!";
            _msg_script._string2_1 = "Don’t worry! There's no jump button! You’re";
            _msg_script._string2_2 = "going to jump purely through motorbike control!";
            _msg_script._string3_1 = "Do you remember the wheelie lesson? A wheelie";
            _msg_script._string3_2 = "raises the motorbike’s center of gravity";
            _msg_script._string4_1 = "Right after a wheelie, quickly shift your weight";
            _msg_script._string4_2 = "forward! That’s how you perform a jump!";
            _msg_script._string5_1 = "It’s basically the same principle as";
            _msg_script._string5_2 = "jumping with a skateboard!";
            _msg_script._string6_1 = "You’ve played with Finger Boards before, right?";
            _msg_script._string6_2 = "Now it's time to try it with a motorbike!";
        }
        else
        {
            _msg_script._string1_1 = "你开始明白骑摩托的乐趣了吗?";
            _msg_script._string1_2 = "接下来是最后一课 : 跳跃!";
            _msg_script._string2_1 = "别担心, 没有跳跃按钮!";
            _msg_script._string2_2 = "你将完全通过摩托车的控制来跳跃!";
            _msg_script._string3_1 = "还记得前面的翘头课吗?";
            _msg_script._string3_2 = "翘头会抬高摩托车的重心";
            _msg_script._string4_1 = "就在翘头后, 快速将重心向前移!";
            _msg_script._string4_2 = "这就是跳跃的方式!";
            _msg_script._string5_1 = "原理和用滑板跳跃差不多!";
            _msg_script._string5_2 = "";
            _msg_script._string6_1 = "你以前玩过指板滑板吧?";
            _msg_script._string6_2 = "现在是时候用摩托车试试了!";
        }
        _msg_script._string7_1 = "";
        _msg_script._string7_2 = "";
        _msg_script._string8_1 = "";
        _msg_script._string8_2 = "";
        _msg_script._string9_1 = "";
        _msg_script._string9_2 = "";
        _msg_script._get_text();
    }
    /// <summary>
    /// Closing message of three pages, shown under stage 61 after a first full completion. Each
    /// branch blanks page 4 and the first line of page 5 itself, and the shared tail clears the
    /// rest.
    /// </summary>
    public void _start_msg7()
    {
        _obj_msg.SetActive(true);
        _msg_script._amount = 3;
        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "よし！これで終わり！";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "今日からお前にとってこの町はただの背景じゃない！";
            _msg_script._string2_2 = "サーキットだ！";
            _msg_script._string3_1 = "それじゃあ店に帰るぞ！";
            _msg_script._string3_2 = "";
            _msg_script._string4_1 = "";
            _msg_script._string4_2 = "";
            _msg_script._string5_1 = "";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Alright! That’s it, you’re done!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "From today on, this town is no longer just a";
            _msg_script._string2_2 = "backdrop for you! It’s a racetrack!";
            _msg_script._string3_1 = "Now, let’s head back to the shop!";
            _msg_script._string3_2 = "";
            _msg_script._string4_1 = "";
            _msg_script._string4_2 = "";
            _msg_script._string5_1 = "";
        }
        else
        {
            _msg_script._string1_1 = "好了! 就这样, 你完成了!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "从今天起, 这座小镇不再只是你的背景了!";
            _msg_script._string2_2 = "它是你的赛道!";
            _msg_script._string3_1 = "现在,让我们回到店里去吧!";
            _msg_script._string3_2 = "";
            _msg_script._string4_1 = "";
            _msg_script._string4_2 = "";
            _msg_script._string5_1 = "";
        }
        _msg_script._string5_2 = "";
        _msg_script._string6_1 = "";
        _msg_script._string6_2 = "";
        _msg_script._string7_1 = "";
        _msg_script._string7_2 = "";
        _msg_script._string8_1 = "";
        _msg_script._string8_2 = "";
        _msg_script._string9_1 = "";
        _msg_script._string9_2 = "";
        _msg_script._get_text();
    }
    /// <summary>
    /// Fills the warning box with a single two-line page in the chosen language and blanks the
    /// other eight pages before calling _get_text. Once shown, the box is closed by Update when its
    /// _state reaches 3 or when the stage changes.
    /// </summary>
    public void _start_msg_keikoku()
    {
        _obj_msg_keikoku.SetActive(true);
        _msg_keikoku_script._amount = 1;
        if (_master_script._gengo == "jp")
        {
            _msg_keikoku_script._string1_1 = "バカやろう！まだレッスンは終わってねえ！";
            _msg_keikoku_script._string1_2 = "勝手に帰ろうとするな！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_keikoku_script._string1_1 = "Fxck! The lesson's not over yet!";
            _msg_keikoku_script._string1_2 = "Don’t just try to leave on your own!";
        }
        else
        {
            _msg_keikoku_script._string1_1 = "靠! 课程还没结束呢!";
            _msg_keikoku_script._string1_2 = "别想着自己就这么溜走!";
        }
        _msg_keikoku_script._string2_1 = "";
        _msg_keikoku_script._string2_2 = "";
        _msg_keikoku_script._string3_1 = "";
        _msg_keikoku_script._string3_2 = "";
        _msg_keikoku_script._string4_1 = "";
        _msg_keikoku_script._string4_2 = "";
        _msg_keikoku_script._string5_1 = "";
        _msg_keikoku_script._string5_2 = "";
        _msg_keikoku_script._string6_1 = "";
        _msg_keikoku_script._string6_2 = "";
        _msg_keikoku_script._string7_1 = "";
        _msg_keikoku_script._string7_2 = "";
        _msg_keikoku_script._string8_1 = "";
        _msg_keikoku_script._string8_2 = "";
        _msg_keikoku_script._string9_1 = "";
        _msg_keikoku_script._string9_2 = "";
        _msg_keikoku_script._get_text();
    }
}
