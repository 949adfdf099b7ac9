/*
 * Plays a scripted cutscene as a state machine counted in frames. On each frame, Update either
 * counts _time down by one or, once _time is negative, runs the one branch that matches _state,
 * which switches cameras, poses, sounds, music or dialogue and then moves _state forward. A step
 * waits in one of three ways: a frame count written to _time, the master audio source's playback
 * time falling under one second, or the message or keyboard component reaching a given _state. The
 * _start_msg methods fill the shared _msg_script with pages in Japanese, English or Chinese, and
 * the _mondai methods put three questions on a panel. The public _kaitou methods settle each
 * question by changing only the facial weights and the reaction message, never the path. After the
 * step logic, per-state blocks run on every frame for fades, movement, a light flash and facial
 * blend-shape ramps, and the last state shows the drive map and sets _black_script._state to -1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Nothing in this class assigns its public references, and Start dereferences _rd_lisa,
/// _master_script and _text_mondai at once without null checks, so those references must be set
/// before the component first runs.
/// </summary>
public class _opening : MonoBehaviour
{
    /// <summary>
    /// Read for _gengo (text selection) and _name_player, and called for every music change; the
    /// playback time of its _as gates the steps from states 1 to 4.
    /// </summary>
    public _master _master_script;
    /// <summary>
    /// Shows the dialogue pages loaded by the _start_msg methods. From state 14 on, most steps wait
    /// for its _state to equal 3 before they advance.
    /// </summary>
    public _message _msg_script;
    /// <summary>
    /// _start is called together with enabling the reverb filter, in the steps that leave states 26
    /// and 31. _stop is called when the filter is disabled again, in the steps that leave states 27
    /// and 32.
    /// </summary>
    public _yure_msg _yure_script;
    /// <summary>
    /// When its _state reaches 1, the text-entry step (state 17) ends.
    /// </summary>
    public _keyboard _keyboard_script;
    /// <summary>
    /// Touched only in the final branch, which writes -1 to its _state.
    /// </summary>
    public _black _black_script;

    /// <summary>
    /// OnEnable disables this camera; no branch below enables it again.
    /// </summary>
    public Camera _camera_map;

    /// <summary>
    /// Each cut activates the next camera object and deactivates the current one, so only one of
    /// these is live at a time. OnEnable resets cameras 1 to 4, and near the end cameras 15 and 16
    /// swap back and forth.
    /// </summary>
    public GameObject _camera1;
    public GameObject _camera2;
    public GameObject _camera3;
    public GameObject _camera4;
    public GameObject _camera5;
    public GameObject _camera6;
    public GameObject _camera7;
    public GameObject _camera8;
    public GameObject _camera9;
    public GameObject _camera10;
    public GameObject _camera11;
    public GameObject _camera12;
    public GameObject _camera13;
    public GameObject _camera14;
    public GameObject _camera15;
    public GameObject _camera16;
    /// <summary>
    /// Moved to the _tr_dN point that pairs with the camera at each cut. While _state is below 3,
    /// and in state 10, it is also pinned on every frame.
    /// </summary>
    public Transform _tr_d_target;
    /// <summary>
    /// Read only by the per-frame pin that runs while _state is below 3.
    /// </summary>
    public Transform _tr_d1;
    public Transform _tr_d2;
    public Transform _tr_d3;
    public Transform _tr_d4;
    public Transform _tr_d5;
    public Transform _tr_d6;
    public Transform _tr_d7;
    public Transform _tr_d8;
    public Transform _tr_d9;
    public Transform _tr_d10;
    public Transform _tr_d11;
    public Transform _tr_d12;
    public Transform _tr_d13;
    public Transform _tr_d14;
    public Transform _tr_d15;
    public Transform _tr_d16;

    /// <summary>
    /// Activated at the start of every _start_msg method, before the message component receives the
    /// new pages.
    /// </summary>
    public GameObject _obj_msg;
    /// <summary>
    /// Turned on in the step that leaves state 2, together with the first camera cut.
    /// </summary>
    public GameObject _car;
    /// <summary>
    /// Activated before each of the three fades (in the steps that leave states 6, 40 and 48). The
    /// fading itself comes from the alpha written to _img_black.
    /// </summary>
    public GameObject _obj_black_op;
    /// <summary>
    /// Its alpha is recomputed on every frame in states 7, 8, 41 and 49; in every other state it
    /// keeps the last value written.
    /// </summary>
    public Image _img_black;
    /// <summary>
    /// Hidden at the cut to the shop (the step that leaves state 7) and shown again by the final
    /// branch.
    /// </summary>
    public GameObject _obj_drivemap;
    public GameObject _obj_shop;
    /// <summary>
    /// Shown in the step that leaves state 16 and hidden once _keyboard_script._state reaches 1.
    /// </summary>
    public GameObject _obj_input;
    public GameObject _obj_skip_input;
    /// <summary>
    /// Shown in each of the three question steps and hidden again by whichever of _kaitou1 or
    /// _kaitou2 is called.
    /// </summary>
    public GameObject _obj_mondai;
    /// <summary>
    /// Its font is picked once in Start; its text is replaced by _mondai1, _mondai2 and _mondai3 in
    /// turn.
    /// </summary>
    public TextMeshProUGUI _text_mondai;
    /// <summary>
    /// _obj_tencho is turned on in the step that leaves state 27. In the same step _obj_door_player
    /// is turned off and _obj_door_tencho is turned on.
    /// </summary>
    public GameObject _obj_tencho;
    public GameObject _obj_door_player;
    public GameObject _obj_door_tencho;
    /// <summary>
    /// Shown with the state 41 message and hidden again in the step that leaves state 44.
    /// </summary>
    public GameObject _obj_staffcard;
    public GameObject _obj_phone;
    /// <summary>
    /// Both objects are turned on when _time reaches 80 in state 39. The light object is turned off
    /// when _time reaches 1 in state 40, and the camera object is hidden at the cut at _time 30 in
    /// state 41.
    /// </summary>
    public GameObject _obj_camera;
    public GameObject _obj_light;
    public GameObject _obj_tablemenu;
    /// <summary>
    /// Its intensity is driven only in state 39: it jumps to 1 at _time 20 and decays on the other
    /// frames.
    /// </summary>
    public Light _light;

    /// <summary>
    /// A frame countdown that each Update lowers by one while it is not negative; the step branch
    /// runs only once it is below zero. It starts at 1, so it reads 0 after the first frame and -1
    /// after the second, and state 0 runs on the third Update. A step that writes N therefore waits
    /// through N+1 decrementing frames before the next branch is tested. A step that leaves _time
    /// alone keeps it at -1, so the next branch is tested on every frame.
    /// </summary>
    public int _time = 1;
    /// <summary>
    /// The step index, from 0 to 49. Every branch increments it by one except the final one, which
    /// leaves it unchanged. _kaitou1, _kaitou2 and all the per-frame blocks choose their behaviour
    /// from it.
    /// </summary>
    public int _state;

    // アニメーター
    public Animator _anim_player;
    /// <summary>
    /// Each animator's integer parameter "_state" is set to step-specific codes. The codes are 101
    /// to 104 for _anim_player, 201 to 207 for _anim_lisa, 301 to 305 for _anim_tencho, and 2 for
    /// _anim_doorbell.
    /// </summary>
    public Animator _anim_lisa;
    public Animator _anim_tencho;
    public Animator _anim_doorbell;

    // 座標関係
    public Transform _tr_player;
    /// <summary>
    /// A scratch copy of the player's position. Vector3 is a struct, so the position is read out,
    /// changed on x and written back whole.
    /// </summary>
    Vector3 _pos;
    /// <summary>
    /// Pose points for the player transform. Steps copy both the position and the rotation of these
    /// points, except the step that leaves state 9, which copies only _tr2's position.
    /// </summary>
    public Transform _tr2;
    public Transform _tr3;
    public Transform _tr4;
    public Transform _tr5;
    /// <summary>
    /// Only the position of _tr_chair is moved: to _tr_chair2 in the step that leaves state 14, and
    /// to _tr_chair3 in the step that leaves state 29.
    /// </summary>
    public Transform _tr_chair;
    public Transform _tr_chair2;
    public Transform _tr_chair3;
    /// <summary>
    /// _tr_lisa takes both the position and the rotation of _tr_lisa2, then later of _tr_lisa3, in
    /// the same two steps that move the chair.
    /// </summary>
    public Transform _tr_lisa;
    public Transform _tr_lisa2;
    public Transform _tr_lisa3;

    // 表情関係
    public SkinnedMeshRenderer _rd_lisa;
    /// <summary>
    /// Blend-shape indices, looked up by name once in Start. Unity's GetBlendShapeIndex returns -1
    /// when the mesh has no shape with that name.
    /// </summary>
    int _shape_lisa_smile, _shape_lisa_kanashimi, _shape_lisa_kangae;
    int _shape_lisa_me_tsumuri;
    /// <summary>
    /// The current facial weights, all starting at 0. They are stored here and written to the mesh
    /// at the end of every Update, so one-off assignments in the steps and in _kaitou1 or _kaitou2
    /// take effect on the same frame as the ramps do.
    /// </summary>
    float _weight_lisa_smile, _weight_lisa_kanashimi, _weight_lisa_kangae;
    float _weight_lisa_me_tsumuri;

    // 効果音
    public AudioSource _as;
    /// <summary>
    /// _as plays the one-shot clips below. _effect is enabled only while the lines that pair it
    /// with the _yure_script calls are showing.
    /// </summary>
    public AudioReverbFilter _effect;
    public AudioClip _se_op2;
    /// <summary>
    /// _se_ring plays at the cut to the shop and again in the step that leaves state 28; _se_tora
    /// plays in the steps that leave states 24 and 37.
    /// </summary>
    public AudioClip _se_ring;
    public AudioClip _se_camera;
    public AudioClip _se_tora;
    public AudioClip _se_confirm;

    // フォント
    public TMP_FontAsset _font_jp;
    public TMP_FontAsset _font_en;
    public TMP_FontAsset _font_ch;

    /// <summary>
    /// Start runs once, before the first Update. The indices must be in place before Update's final
    /// SetBlendShapeWeight calls use them.
    /// </summary>
    private void Start()
    {
        // 表情関係の取得
        _shape_lisa_smile = _rd_lisa.sharedMesh.GetBlendShapeIndex("smile");
        _shape_lisa_kanashimi = _rd_lisa.sharedMesh.GetBlendShapeIndex("kanashimi");
        _shape_lisa_kangae = _rd_lisa.sharedMesh.GetBlendShapeIndex("kangae");
        _shape_lisa_me_tsumuri = _rd_lisa.sharedMesh.GetBlendShapeIndex("me_tsumuri");

        // Only the font of the question panel is chosen here. "jp" and "en" share _font_jp, and
        // any other _gengo value gets _font_ch.
        if (_master_script._gengo == "jp" || _master_script._gengo == "en") _text_mondai.font = _font_jp;
        else _text_mondai.font = _font_ch;
    }

    /// <summary>
    /// Runs every time the component is enabled. It puts camera1 back in front, turns cameras 2 to
    /// 4 off and disables the map camera; _state, _time and cameras 5 to 16 are left as they are.
    /// </summary>
    private void OnEnable()
    {
        _camera1.SetActive(true);
        _camera_map.enabled = false;
        _camera2.SetActive(false);
        _camera3.SetActive(false);
        _camera4.SetActive(false);
    }

    /// <summary>
    /// Each frame runs either the step branch (when _time is below 0) or a one-frame decrement with
    /// the state 4 slide, then the per-state blocks, then the blend-shape write. The step branch
    /// runs first, so a block for the new state already sees the _time just written. For example,
    /// the step that leaves state 7 sets _time to 60, and the state 8 block writes alpha 60/60 = 1
    /// on the same frame.
    /// </summary>
    private void Update()
    {
        // ★ 進行 ★
        if (_time < 0)
        {
            // 900 / 75 is integer division, giving 12 frames before state 1 is tested.
            if (_state == 0)
            {
                _state++;
                _time = 900 / 75;
                _master_script._music_fadein();
            }

            else if (_state == 1 && _master_script._as.time < 1)
            {
                // Tested on every frame until the playback time of _master_script._as falls below
                // 1 second. While that test fails, no branch of the chain matches and _time stays
                // at -1.
                _state++;
                _time = 60;
                _master_script._music_opening();
            }

            else if (_state == 2 && _master_script._as.time < 1)
            {
                // This is the first cut. The player moves to _tr2 with animation code 101, camera2
                // replaces camera1 and the car appears. From the same frame on, the state 3 block
                // slides the player along -x.
                _state++;
                _time = 60;
                _anim_player.SetInteger("_state", 101);
                _tr_player.position = _tr2.position;
                _tr_player.rotation = _tr2.rotation;
                _camera2.SetActive(true);
                _camera1.SetActive(false);
                _tr_d_target.position = _tr_d2.position;
                _car.SetActive(true);
            }

            else if (_state == 3 && _master_script._as.time < 1)
            {
                // 3000 / 75 = 40 frames. Through these frames the state 4 block in the decrement
                // branch moves the player back along +x.
                _state++;
                _time = 3000 / 75;
                _camera3.SetActive(true);
                _camera2.SetActive(false);
                _tr_d_target.position = _tr_d3.position;
                _master_script._music_fadeout();
                _anim_player.SetInteger("_state", 102);
                _tr_player.position = _tr3.position;
                _tr_player.rotation = _tr3.rotation;
            }

            else if (_state == 4 && _master_script._as.time < 1)
            {
                // 6000 / 75 = 80 frames of hold; the slide does not run in state 5, so the player
                // stays where the slide left them.
                _state++;
                _time = 6000 / 75;
            }

            else if (_state == 5)
            {
                _state++;
                // A 450-frame shot on camera4 while _se_op2 plays.
                _time = 450;
                _camera4.SetActive(true);
                _camera3.SetActive(false);
                _tr_d_target.position = _tr_d4.position;
                _as.PlayOneShot(_se_op2);
            }

            else if (_state == 6)
            {
                // Shows the black overlay fully transparent, so the state 7 block can raise its
                // alpha over the next 60 frames.
                _state++;
                _time = 60;
                _img_black.color = new Color(0f, 0f, 0f, 0f);
                _obj_black_op.SetActive(true);
            }

            else if (_state == 7)
            {
                // The screen is fully black here, which hides the change of scene from the drive
                // map to the shop. The player moves to _tr4 with animation code 103 and camera5
                // takes over. The state 8 block then fades the black away over 60 frames.
                _state++;
                _time = 60;
                _img_black.color = new Color(0f, 0f, 0f, 1f);
                _as.PlayOneShot(_se_ring);
                _obj_drivemap.SetActive(false);
                _obj_shop.SetActive(true);
                _obj_phone.SetActive(false);
                _camera5.SetActive(true);
                _camera4.SetActive(false);
                _tr_d_target.position = _tr_d5.position;
                _tr_player.position = _tr4.position;
                _tr_player.rotation = _tr4.rotation;
                _anim_player.SetInteger("_state", 103);
            }

            else if (_state == 8)
            {
                // 9000 / 75 = 120 frames.
                _state++;
                _time = 9000 / 75;
            }

            else if (_state == 9)
            {
                _state++;
                // Only the position is set back to _tr2, so the player keeps the rotation taken
                // from _tr4.
                _time = 300;
                _camera6.SetActive(true);
                _camera5.SetActive(false);
                _tr_d_target.position = _tr_d6.position;
                _tr_player.position = _tr2.position;
            }

            else if (_state == 10)
            {
                // From here until the next step, the state 10 block pins the target to _tr_d6 on
                // every frame. This step moves it to _tr_d7 together with the switch to camera7.
                _state++;
                _time = 100;

                _camera7.SetActive(true);
                _camera6.SetActive(false);
                _tr_d_target.position = _tr_d7.position;
                _anim_lisa.SetInteger("_state", 201);
            }

            else if (_state == 11)
            {
                // A 50-frame wait. In state 12 the smile ramp runs on each of these frames.
                _state++;
                _time = 50;
            }

            else if (_state == 12)
            {
                // A 10-frame pause before the first dialogue.
                _state++;
                _time = 10;
            }

            else if (_state == 13)
            {
                // The step that leaves state 14 needs both _time below zero and _msg_script._state
                // equal to 3, so this message cannot end that step sooner than six frames after it
                // starts.
                _state++;
                _time = 5;
                _start_msg1();
                _master_script._music_shop();
            }

            else if (_state == 14 && _msg_script._state == 3)
            {
                // Lisa and the chair move to their second positions and the table menu is hidden.
                // The smile is set to 50, replacing the 80 left by the state 12 ramp.
                _msg_script._end();
                _state++;
                _time = 60;
                _tr_lisa.position = _tr_lisa2.position;
                _tr_lisa.rotation = _tr_lisa2.rotation;
                _tr_chair.position = _tr_chair2.position;
                _obj_tablemenu.SetActive(false);
                _anim_lisa.SetInteger("_state", 202);
                _weight_lisa_smile = 50;

                _camera8.SetActive(true);
                _camera7.SetActive(false);
                _tr_d_target.position = _tr_d8.position;
            }

            else if (_state == 15)
            {
                // A 5-frame gap before the name prompt (message 2).
                _state++;
                _time = 5;
                _start_msg2();
            }

            // 名前入力
            else if (_state == 16 && _msg_script._state == 3)
            {
                // No _time is written in this step or the next five, so _time stays at -1 and the
                // following branches are tested on every frame.
                _msg_script._end();
                _state++;
                _obj_input.SetActive(true);
            }

            else if (_state == 17 && _keyboard_script._state == 1)
            {
                // The keyboard component's _state reaching 1 ends the text entry. Message 3 then
                // builds its first line from _master_script._name_player.
                _as.PlayOneShot(_se_confirm);
                _obj_input.SetActive(false);
                _start_msg3();
                _state++;
            }

            // 質問開始
            else if (_state == 18 && _msg_script._state == 3)
            {
                // Shows the first question. The panel stays up until _kaitou1 or _kaitou2 hides it
                // and loads a reaction message. When that message's state reaches 3, the next
                // branch runs.
                _msg_script._end();
                _state++;
                _mondai1();
                _obj_mondai.SetActive(true);
            }

            else if (_state == 19 && _msg_script._state == 3)
            {
                // Same pattern for the second question. _kaitou1 and _kaitou2 read _state, which
                // is now 20, to choose the reactions for this question.
                _msg_script._end();
                _state++;
                _mondai2();
                _obj_mondai.SetActive(true);
            }

            else if (_state == 20 && _msg_script._state == 3)
            {
                // Shows the third question; its reaction is chosen while _state is 21.
                _msg_script._end();
                _state++;
                _mondai3();
                _obj_mondai.SetActive(true);
            }
            // 質問終了

            else if (_state == 21 && _msg_script._state == 3)
            {
                // All three questions are done on every path. The music stops and message 10
                // starts.
                _msg_script._end();
                _state++;
                _start_msg10();
                _master_script._music_stop();

            }

            else if (_state == 22 && _msg_script._state == 3)
            {
                // A 60-frame pause with animation code 203. During it the state 22 block raises
                // the sadness weight and lowers the smile weight.
                _msg_script._end();
                _state++;
                _time = 60;
                _anim_lisa.SetInteger("_state", 203);
            }

            else if (_state == 23)
            {
                // Starts message 11 without testing the message component, because the previous
                // message was already ended two steps earlier.
                _state++;
                _start_msg11();
            }

            else if (_state == 24 && _msg_script._state == 3)
            {
                // _reset is used instead of _end because the next message starts in this same
                // step. _se_tora plays with it.
                _state++;
                _msg_script._reset();
                _start_msg11_2();
                _as.PlayOneShot(_se_tora);
            }

            else if (_state == 25 && _msg_script._state == 3)
            {
                _state++;
                _msg_script._reset();
                _start_msg12();
            }

            else if (_state == 26 && _msg_script._state == 3)
            {
                // Message 13 comes with the reverb, _yure_script._start, animation code 204 and
                // the _music_marco track. During state 27 the ramp block brings the smile back up
                // to 80.
                _state++;
                _msg_script._reset();
                _start_msg13();
                _effect.enabled = true;
                _yure_script._start();
                _anim_lisa.SetInteger("_state", 204);
                _master_script._music_marco();
            }

            else if (_state == 27 && _msg_script._state == 3)
            {
                // Reverb and the _yure_script effect end, the tencho object appears, the doors
                // swap and the table menu returns under camera9. There is a 45-frame wait before
                // the doorbell.
                _state++;
                _msg_script._end();
                _effect.enabled = false;
                _yure_script._stop();
                _obj_tencho.SetActive(true);
                _obj_door_player.SetActive(false);
                _obj_door_tencho.SetActive(true);
                _obj_tablemenu.SetActive(true);

                _camera9.SetActive(true);
                _camera8.SetActive(false);
                _tr_d_target.position = _tr_d9.position;
                _time = 45;
            }

            else if (_state == 28)
            {
                // Plays _se_ring, sets the doorbell animator to 2 and stops the music while
                // message 14 starts.
                _state++;
                _start_msg14();
                _master_script._music_stop();
                _as.PlayOneShot(_se_ring);
                _anim_doorbell.SetInteger("_state", 2);
            }
             
            else if (_state == 29 && _msg_script._state == 3)
            {
                // Swaps poses for the player, Lisa and the chair, and sets animation codes 104 and
                // 205. The sadness weight goes to 50 and the smile to 0, and camera10 takes the
                // shot.
                _state++;
                _msg_script._reset();
                _start_msg15();

                _tr_player.position = _tr5.position;
                _tr_player.rotation = _tr5.rotation;
                _tr_lisa.position = _tr_lisa3.position;
                _tr_lisa.rotation = _tr_lisa3.rotation;
                _tr_chair.position = _tr_chair3.position;
                _anim_player.SetInteger("_state", 104);
                _anim_lisa.SetInteger("_state", 205);
                _weight_lisa_kanashimi = 50;
                _weight_lisa_smile = 0;

                _camera9.SetActive(false);
                _camera10.SetActive(true);
                _tr_d_target.position = _tr_d10.position;
            }

            else if (_state == 30 && _msg_script._state == 3)
            {
                // Message 16.
                _state++;
                _msg_script._reset();
                _start_msg16();
            }

            else if (_state == 31 && _msg_script._state == 3)
            {
                // Reverb and _yure_script start again with message 17. The animation codes are 301
                // for _anim_tencho and 206 for _anim_lisa, and camera11 takes the shot.
                _state++;
                _msg_script._reset();
                _effect.enabled = true;
                _start_msg17();
                _yure_script._start();
                _anim_tencho.SetInteger("_state", 301);
                _anim_lisa.SetInteger("_state", 206);

                _camera11.SetActive(true);
                _camera10.SetActive(false);
                _tr_d_target.position = _tr_d11.position;
            }

            else if (_state == 32 && _msg_script._state == 3)
            {
                // Reverb and _yure_script end with message 18; _anim_tencho gets code 302.
                _state++;
                _msg_script._reset();
                _effect.enabled = false;
                _start_msg18();
                _yure_script._stop();
                _anim_tencho.SetInteger("_state", 302);
            }

            else if (_state == 33 && _msg_script._state == 3)
            {
                // Message 19 with Lisa animation code 207 on camera12.
                _state++;
                _msg_script._reset();
                _start_msg19();
                _anim_lisa.SetInteger("_state", 207);

                _camera12.SetActive(true);
                _camera11.SetActive(false);
                _tr_d_target.position = _tr_d12.position;
            }

            else if (_state == 34 && _msg_script._state == 3)
            {
                // Message 20 with tencho animation code 303, camera13 and the _music_marco track
                // again.
                _state++;
                _msg_script._reset();
                _start_msg20();
                _anim_tencho.SetInteger("_state", 303);
                _master_script._music_marco();

                _camera13.SetActive(true);
                _camera12.SetActive(false);
                _tr_d_target.position = _tr_d13.position;
            }

            else if (_state == 35 && _msg_script._state == 3)
            {
                // Message 21; the music stops.
                _state++;
                _msg_script._reset();
                _start_msg21();
                _master_script._music_stop();
            }

            else if (_state == 36 && _msg_script._state == 3)
            {
                // Message 22 with tencho animation code 304.
                _state++;
                _msg_script._reset();
                _start_msg22();
                _anim_tencho.SetInteger("_state", 304);
            }

            else if (_state == 37 && _msg_script._state == 3)
            {
                // Message 22_2 with the _se_tora clip.
                _state++;
                _msg_script._reset();
                _start_msg22_2();
                _as.PlayOneShot(_se_tora);
            }

            else if (_state == 38 && _msg_script._state == 3)
            {
                // The message box is dismissed and _time is set to 100 for the photo sequence. The
                // state 39 block counts those frames to time the flash, and camera14 takes the
                // shot.
                _state++;
                _msg_script._end();
                _time = 100;
                _anim_tencho.SetInteger("_state", 305);

                _camera14.SetActive(true);
                _camera13.SetActive(false);
                _tr_d_target.position = _tr_d14.position;
            }

            else if (_state == 39)
            {
                // Starts message 23 at once and sets a 30-frame countdown. The state 40 block uses
                // that countdown to switch the light off.
                _state++;
                _start_msg23();
                _time = 30;
            }

            else if (_state == 40 && _msg_script._state == 3)
            {
                // This step waits for both the 30-frame countdown and the message component. It
                // then turns the black overlay on and gives the state 41 block 60 frames: 30 to
                // fade to black and 30 to fade back with the camera cut in between.
                _state++;
                _msg_script._end();
                _time = 60;
                _obj_black_op.SetActive(true);
            }

            else if (_state == 41)
            {
                // Shows _obj_staffcard with message 24 and returns to the _music_shop track.
                _state++;
                _start_msg24();
                _obj_staffcard.SetActive(true);
                _master_script._music_shop();
            }

            else if (_state == 42 && _msg_script._state == 3)
            {
                // Resets the message component without loading new pages. Because _time is still
                // -1, the state 43 branch starts message 25 on the next frame.
                _state++;
                _msg_script._reset();
            }

            else if (_state == 43)
            {
                _state++;
                _start_msg25();
            }

            else if (_state == 44 && _msg_script._state == 3)
            {
                // _obj_staffcard is hidden again as message 26 starts.
                _state++;
                _msg_script._reset();
                _start_msg26();
                _obj_staffcard.SetActive(false);
            }

            else if (_state == 45 && _msg_script._state == 3)
            {
                // Cuts to camera16 for message 27, with the sadness weight set to 0 and the smile
                // to 70.
                _state++;
                _msg_script._reset();
                _start_msg27();

                _camera16.SetActive(true);
                _camera15.SetActive(false);
                _tr_d_target.position = _tr_d16.position;
                _weight_lisa_kanashimi = 0;
                _weight_lisa_smile = 70;
            }

            else if (_state == 46 && _msg_script._state == 3)
            {
                // Message 28.
                _state++;
                _msg_script._reset();
                _start_msg28();
            }

            else if (_state == 47 && _msg_script._state == 3)
            {
                // Cuts back to camera15 for message 29.
                _state++;
                _msg_script._reset();
                _start_msg29();

                _camera15.SetActive(true);
                _camera16.SetActive(false);
                _tr_d_target.position = _tr_d15.position;
            }

            else if (_state == 48 && _msg_script._state == 3)
            {
                // Fades the music out and turns the black overlay on. The state 49 block darkens
                // it over 45 frames before the final branch.
                _state++;
                _msg_script._end();

                _master_script._music_fadeout();
                _obj_black_op.SetActive(true);
                _time = 45;
            }

            else if (_state == 49)
            {
                // _state is not incremented here. Once this branch is reached, it runs again on
                // every frame while the component stays enabled, showing the drive map again and
                // writing -1 to _black_script._state again.
                _obj_drivemap.SetActive(true);

                _black_script._state = -1;
            }

        }
        else
        {
            // Runs only while _time is 0 or above, so _time never counts below -1 on its own; a
            // step has to write a new value.
            _time--;

            // ★ 動き制御
            if (_state == 4)
            {
                // Each frame moves the player +x by _time/1000 after the decrement. From 40 this
                // gives 0.039, 0.038 and so on down to 0, then -0.001 at _time -1, about 0.779 in
                // total, slowing as it goes. The move stops once _time reaches -1, even if the
                // audio test keeps state 4 waiting.
                _pos = _tr_player.position;
                _tr_player.position = new Vector3(_pos.x + _time / 1000f, _pos.y, _pos.z);
            }
        }

        // ★ 初期状態にもどす
        if (_state < 3)
        {
            // Runs on every frame for states 0 to 2, so the target stays at _tr_d1 until the first
            // cut moves it.
            _tr_d_target.position = _tr_d1.position;
        }

        if (_state == 3)
        {
            // Moves the player a constant 0.0375 along -x on every frame where _state is 3. That
            // includes the frame that enters the state, the 61 countdown frames and any frames
            // spent waiting on the audio time, so the distance is at least 62 × 0.0375 ≈ 2.33.
            _pos = _tr_player.position;
            _tr_player.position = new Vector3(_pos.x - 0.0375f, _pos.y, _pos.z);
        }

        // ★ ブラックアウト切り替え
        if (_state == 7)
        {
            // _time runs down from 60, so alpha rises from 0 by 1/60 each frame and reaches 1 at
            // _time 0, fading to black.
            _img_black.color = new Color(0f, 0f, 0f, 1f - (float)_time / 60f);
        }

        if (_state == 8)
        {
            // Fades the black away again: alpha is 1 at _time 60, 0.5 at _time 30 and 0 at _time
            // 0.
            _img_black.color = new Color(0f, 0f, 0f, (float)_time / 60f);
        }

        // ★ 動き制御
        if (_state == 10)
        {
            // Re-asserts _tr_d6 on every frame throughout state 10.
            _tr_d_target.position = _tr_d6.position;
        }

        // 安心な微笑み
        if (_state == 12 && _weight_lisa_smile < 80)
        {
            // Adds 10 per frame while the weight is below 80. Starting from 0, it reaches 80 after
            // eight frames and then stays there.
            _weight_lisa_smile += 10f;
        }

        // 残念
        if (_state == 22)
        {
            // Sadness climbs by 10 per frame up to 50. The smile drops by 10 only while it is
            // above 10: from 50 it goes 40, 30, 20, 10 and stops, and from 0 it stays at 0.
            if (_weight_lisa_kanashimi < 50) _weight_lisa_kanashimi += 10f;
            if (_weight_lisa_smile > 10) _weight_lisa_smile -= 10f;
        }

        if (_state == 27)
        {
            // The reverse ramp: sadness falls while above 10, so 50 goes to 40, 30, 20, 10. The
            // smile rises by 10 per frame until it is at least 80.
            if (_weight_lisa_kanashimi > 10) _weight_lisa_kanashimi -= 10f;
            if (_weight_lisa_smile < 80) _weight_lisa_smile += 10f;
        }

        // 写真撮る
        if (_state == 39)
        {
            // The step that leaves state 38 sets _time to 100, so the camera and light objects
            // appear 20 decrements later.
            if (_time == 80)
            {
                _obj_camera.SetActive(true);
                _obj_light.SetActive(true);
            }

            // At _time 20 the light jumps to intensity 1 and the shutter clip plays. On every
            // other frame of this state it loses 0.1 while still at or above 0, so from 1 it fades
            // out over about ten frames and then stops changing.
            if (_time == 20)
            {
                _light.intensity = 1;
                _as.PlayOneShot(_se_camera);
            }
            else if (_light.intensity >= 0) _light.intensity -= 0.1f;
        }

        // State 40 starts with _time 30, so the light object is switched off 29 frames into the
        // state.
        if (_state == 40 && _time == 1)
        {
            _obj_light.SetActive(false);
        }

        // 写真見せる
        if (_state == 41)
        {
            if (_time > 30)
            {
                // Fades to black over the first 30 frames: alpha is 0 at _time 60, 0.5 at 45, and
                // 29/30 at 31.
                _img_black.color = new Color(0f, 0f, 0f, 1f - (_time - 30f) / 30f);
            }
            else
            {
                if (_time == 30)
                {
                    // The cut to camera15 happens at the darkest frame, _time 30, so the switch
                    // and the hiding of the camera object are not seen.
                    _camera15.SetActive(true);
                    _camera14.SetActive(false);
                    _tr_d_target.position = _tr_d15.position;
                    _obj_camera.SetActive(false);
                }

                // The second half fades back: alpha is 30/30 = 1 at the cut, 0.5 at _time 15, and
                // 0 at _time 0.
                _img_black.color = new Color(0f, 0f, 0f, (float)_time / 30f);
            }
        }

        // ラスト
        if (_state == 49)
        {
            // The closing fade to black: alpha is 0 at _time 45 and 1 at _time 0. Once _time stays
            // at -1 in the final branch, this keeps writing 1 + 1/45 on every frame.
            _img_black.color = new Color(0f, 0f, 0f, 1f - (float)_time / 45f);
        }

        // Pushes all four stored weights to the mesh on every frame. Any change to a weight, from
        // a step, a ramp or _kaitou1/_kaitou2, only shows up through this write.
        _rd_lisa.SetBlendShapeWeight(_shape_lisa_smile, _weight_lisa_smile);
        _rd_lisa.SetBlendShapeWeight(_shape_lisa_kanashimi, _weight_lisa_kanashimi);
        _rd_lisa.SetBlendShapeWeight(_shape_lisa_kangae, _weight_lisa_kangae);
        _rd_lisa.SetBlendShapeWeight(_shape_lisa_me_tsumuri, _weight_lisa_me_tsumuri);
    }

    /// <summary>
    /// Loads the first dialogue (four pages), called in the step that leaves state 13. Every
    /// _start_msg method follows the same pattern: it activates the message object, sets _icon and
    /// _amount, fills the pages for the chosen text, clears all the other fields, and finally calls
    /// _get_text.
    /// </summary>
    public void _start_msg1()
    {
        _obj_msg.SetActive(true);

        // The _icon values used across these messages are 0, 1 and 2. _amount is the number of
        // page pairs filled in, here 1 to 4.
        _msg_script._icon = 2;
        _msg_script._amount = 4;

        // _master_script._gengo chooses the text: "jp" gives Japanese, "en" gives English, and any
        // other value falls through to the Chinese text.
        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "あ、あ、あ！";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "あなたもしかして、バイトの面接に来た人！？";
            _msg_script._string2_2 = "";
            _msg_script._string3_1 = "やっぱりそうだ！私<color=red>リサ</color>！";
            _msg_script._string3_2 = "ここの店長なんだ！";
            _msg_script._string4_1 = "ちょっとそこの席座ってよ！さっそく面接開始！";
            _msg_script._string4_2 = "大丈夫！この時間はお客さん全然いないから！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Oh, oh, oh!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "Do you come here for the part-time job interview!?";
            _msg_script._string2_2 = "";
            _msg_script._string3_1 = "I knew it! I'm <color=red>Lisa</color>!";
            _msg_script._string3_2 = "I am the manager here!";
            _msg_script._string4_1 = "Have a seat! Let's start the interview!";
            _msg_script._string4_2 = "No customers will come during this time!";
        }
        else
        {
            _msg_script._string1_1 = "哦, 哦, 哦!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "你来这里是为了兼职面试吗!?";
            _msg_script._string2_2 = "";
            _msg_script._string3_1 = "我就知道! 我是<color=red>Lisa</color>!";
            _msg_script._string3_2 = "我是这里的经理!";
            _msg_script._string4_1 = "请坐在那里! 我们马上开始面试吧!";
            _msg_script._string4_2 = "别担心, 这段时间不会有顾客来的!";
        }

        // Every field past the used pages is overwritten with an empty string, so text left by an
        // earlier, longer message cannot carry into this one.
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

        // Called last, after every page field and _amount have been written for this message.
        _msg_script._get_text();
    }

    /// <summary>
    /// Loads the one-page name prompt, called in the step that leaves state 15. The step that
    /// follows opens the text-entry object once this message reaches state 3.
    /// </summary>
    public void _start_msg2()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 2;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "はい、まずはあなたのお名前を教えてくれる？";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Alright, first, can you tell me your name?";
        }
        else
        {
            _msg_script._string1_1 = "好的, 首先, 你能告诉我你的名字吗？";
        }

        _msg_script._string1_2 = "";
        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// Loads two pages, called after the name entry has finished. The first line is built by
    /// concatenating _master_script._name_player, so an empty name leaves only the fixed suffix or
    /// prefix text.
    /// </summary>
    public void _start_msg3()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 2;
        _msg_script._amount = 2;

        // Concatenation order differs by text: the Japanese line puts the name first with a
        // suffix, while the English and Chinese lines put a fixed prefix before it and " !" after
        // it.
        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = _master_script._name_player + "くんね！";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "ピザ屋の店員としてやっていけるかどうか確認するために、";
            _msg_script._string2_2 = "これからいくつか質問していくね";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "OK! " + _master_script._name_player + " !";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "I’m going to ask you a few questions";
            _msg_script._string2_2 = "to see if you can work at pizza shop";
        }
        else
        {
            _msg_script._string1_1 = "好的!" + _master_script._name_player + " !";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "我将问你几个问题,";
            _msg_script._string2_2 = "看看你是否适合在披萨店工作";
        }

        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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

    // 問題1
    public void _start_msg4()
    {
        // Reaction to the first option of question 1, loaded by _kaitou1 while _state is 19. It
        // has two pages and follows the sad face set there.
        _obj_msg.SetActive(true);

        _msg_script._icon = 1;
        _msg_script._amount = 2;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "えーっと・・・そっちは<color=red>お酒</color>・・・だね・・・";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "いや、まだ！まだ大丈夫！";
            _msg_script._string2_2 = "問題は他にもあるし！あたしマルガリータ好きだし！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Uh...... the answer you chose is not a pizza,";
            _msg_script._string1_2 = "it's actually a <color=red>alcohol drink</color>...";
            _msg_script._string2_1 = "But wait! It's okay! There are still more questions!";
            _msg_script._string2_2 = "And hey, I like margaritas!";
        }
        else
        {
            _msg_script._string1_1 = "呃……你选择的答案不是披萨, 实际上是<color=red>酒精饮料</color>……";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "不过没关系! 还有更多的问题!";
            _msg_script._string2_2 = "对了, 我喜欢玛格丽塔!";
        }

        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// Reaction to the second option of question 1, loaded by _kaitou2 while _state is 19. It has
    /// one page and comes with smile 50.
    /// </summary>
    public void _start_msg5()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 2;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "正解！さすがにピザ屋がピザ分かんないのは";
            _msg_script._string1_2 = "ヤバいよね！　じゃ、サクサク行こう！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Correct! It'd be bad if a pizza shop worker couldn't";
            _msg_script._string1_2 = "choose pizza! Let's move on to the next question";
        }
        else
        {
            _msg_script._string1_1 = "正解! 如果披萨店的员工不能选择披萨, 那可就糟糕了, ";
            _msg_script._string1_2 = "对吧? 好吧, 让我们进入下一个问题";
        }

        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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

    // 問題2
    public void _start_msg6()
    {
        // Reaction to the first option of question 2, loaded by _kaitou1 while _state is 20. It
        // has one page and comes with smile 50.
        _obj_msg.SetActive(true);

        _msg_script._icon = 2;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "正解！ま、普通に聞いたことあるよね？";
            _msg_script._string1_2 = "じゃあ次！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Correct! I mean, you knew that as common sense!";
            _msg_script._string1_2 = "Okay, next!";
        }
        else
        {
            _msg_script._string1_1 = "正解! 我是说, 这是常识, 你肯定知道的, 对吧?";
            _msg_script._string1_2 = "好吧, 下一个问题!";
        }

        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// Reaction to the second option of question 2, loaded by _kaitou2 while _state is 20. _amount
    /// is 2, but only the first line of each page is filled; the second-line fields are cleared
    /// below.
    /// </summary>
    public void _start_msg7()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 1;
        _msg_script._amount = 2;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "ドゥは<color=red>生地</color>だよ！";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "でもこれほとんど誰も知らないから安心してね！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "''Dough'' means <color=red>pizza crust</color>!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "But don't worry, almost no one knows that!";
        }
        else
        {
            _msg_script._string1_1 = "“Dough” 指的是<color=red>披萨面团</color>!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "但几乎没人知道, 所以放心吧!";
        }

        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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

    // 問題3
    public void _start_msg8()
    {
        // Reaction to the first option of question 3, loaded by _kaitou1 while _state is 21. It is
        // one two-line page; only the Japanese and English texts mark the key phrase in red.
        _obj_msg.SetActive(true);

        _msg_script._icon = 1;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "あの・・・<color=red>生地の厚み</color>なんだよね・・・";
            _msg_script._string1_2 = "あんまピザとか食べない？";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Um... the correct answer is actually";
            _msg_script._string1_2 = "<color=red>the thickness of the crust</color>...Don't you like pizza?";
        }
        else
        {
            _msg_script._string1_1 = "嗯……正确答案其实是披萨饼皮的厚度……";
            _msg_script._string1_2 = "你不喜欢披萨吗?";
        }

        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// Reaction to the second option of question 3, loaded by _kaitou2 while _state is 21. It has
    /// one page and comes with smile 50.
    /// </summary>
    public void _start_msg9()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 2;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "正解！こんな問題、聞くこと自体が失礼だったかな？";
            _msg_script._string1_2 = "";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Correct! Maybe it was rude of me";
            _msg_script._string1_2 = "to even ask such a question?";
        }
        else
        {
            _msg_script._string1_1 = "正确! 我是不是问这样的问题有点失礼了?";
            _msg_script._string1_2 = "";
        }

        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// Three pages, started by the step that leaves state 21 once all three reactions are done, on
    /// the same frame the music stops. While it shows, _state is 22 and the sadness ramp block
    /// runs.
    /// </summary>
    public void _start_msg10()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 1;
        _msg_script._amount = 3;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "あ、<color=red>肝心な事</color>まだ聞いてなかった！";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "うちって配達はバイクでやるんだけど、";
            _msg_script._string2_2 = "<color=red>バイクの中型免許</color>って持ってる？";
            _msg_script._string3_1 = "・・・・・・え？　持ってない？";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Oh, I haven't asked the most important thing yet!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "We do deliveries on motorbikes";
            _msg_script._string2_2 = "Do you have <color=red>M1 motorbike license</color>?";
            _msg_script._string3_1 = "............What? You don't?";
        }
        else
        {
            _msg_script._string1_1 = "哦, 我还没有问最重要的问题!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "我们用摩托车送披萨";
            _msg_script._string2_2 = "你有<color=red>中型摩托车驾照</color>吗?";
            _msg_script._string3_1 = "……什么? 你没有?";
        }

        _msg_script._string3_2 = "";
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
    /// Two pages, started in the step that leaves state 23 after the 60-frame pause. The step that
    /// leaves state 24 resets the message component and moves on to _start_msg11_2.
    /// </summary>
    public void _start_msg11()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 1;
        _msg_script._amount = 2;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "ああああああ・・・・・・";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "・・・いや・・・なんとかなるか・・・？";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Oh....my...........";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "......Wait...... can I manage somehow...?";
        }
        else
        {
            _msg_script._string1_1 = "哦……天哪……";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "等下……我能想办法解决吗……?";
        }

        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// A single page with the whole line inside a red colour tag, started together with the
    /// _se_tora clip.
    /// </summary>
    public void _start_msg11_2()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 1;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "<color=red>私も無免許</color>だし・・・";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "<color=red>I don't have any license, too......</color>";
        }
        else
        {
            _msg_script._string1_1 = "<color=red>我也没有任何执照……</color>";
        }

        _msg_script._string1_2 = "";
        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// Three pages, started after _start_msg11_2. The second page is the question, and the English
    /// third page has no colour tags.
    /// </summary>
    public void _start_msg12()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 1;
        _msg_script._amount = 3;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "・・・・・ねえ、最後にいっこ聞いていい？";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "<color=red>週に何回入れる？</color>";
            _msg_script._string2_2 = "";
            _msg_script._string3_1 = "え！？<color=red>週5！？</color>";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "......Hey, can I ask you one last thing?";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "<color=red>How many days a week</color> can you work at this shop?";
            _msg_script._string2_2 = "";
            _msg_script._string3_1 = "What!? You can work 5 days a week!?";
        }
        else
        {
            _msg_script._string1_1 = "……嘿, 我能最后问你一个问题吗?";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "<color=red>你一周可以在这家店工作几天</color>?";
            _msg_script._string2_2 = "";
            _msg_script._string3_1 = "什么!? 你可以一周工作<color=red>五天</color>!?";
        }

        _msg_script._string3_2 = "";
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
    /// One two-line page, started together with the reverb, the _yure_script effect and the
    /// _music_marco track. While it shows, _state is 27 and the smile ramps back up to 80.
    /// </summary>
    public void _start_msg13()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 2;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "うおおおおおおおおおおお！！！！";
            _msg_script._string1_2 = "きたああああああああああ！！！！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Yes! Nice! Yes!";
            _msg_script._string1_2 = "Ohhhhh!!!!! Yes!!!!!!!";
        }
        else
        {
            _msg_script._string1_1 = "是的! 太棒了! 是的!";
            _msg_script._string1_2 = "哦哦哦哦!!! 是的!!!!!!!!";
        }

        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// One page, started after the 45-frame pause in the step that leaves state 28. The doorbell
    /// animation and the ring clip start at the same time.
    /// </summary>
    public void _start_msg14()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 2;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "あ！<color=red>店長</color>、おかえり！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Oh! Welcome back! <color=red>Manager</color>!";
        }
        else
        {
            _msg_script._string1_1 = "哦! 欢迎回来! <color=red>经理</color>!";
        }

        _msg_script._string1_2 = "";
        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// One page. The step that starts it also moves every character to the pose points for the next
    /// scene.
    /// </summary>
    public void _start_msg15()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 1;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "あ・・・やば・・・";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Oh.... my bad....";
        }
        else
        {
            _msg_script._string1_1 = "哦……是我的错……";
        }

        _msg_script._string1_2 = "";
        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// The first message with _icon 0, one two-line page. It starts after _start_msg15 reaches
    /// state 3 and the message component is reset.
    /// </summary>
    public void _start_msg16()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 0;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "ん？　ん？　ん？";
            _msg_script._string1_2 = "リサ・・・てめえもしかして　また・・・";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "What? What? What!?";
            _msg_script._string1_2 = "Lisa....You....";
        }
        else
        {
            _msg_script._string1_1 = "什么? 什么? 什么!?";
            _msg_script._string1_2 = "Lisa……你……";
        }

        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// One two-line page, shown while the reverb and the _yure_script effect run. They are switched
    /// off when this message reaches state 3.
    /// </summary>
    public void _start_msg17()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 0;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "店長のフリして勝手にバイトの面接";
            _msg_script._string1_2 = "してやがったなーーー！！！！！！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "You pretend to be the manager and did a job interview";
            _msg_script._string1_2 = "on your own!!!  Again!!!!!";
        }
        else
        {
            _msg_script._string1_1 = "你假装自己是经理, 又自己进行了一场面试!!!";
            _msg_script._string1_2 = "又一次!!!";
        }

        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// Two pages, started as the reverb and the _yure_script effect stop, with tencho animation
    /// code 302.
    /// </summary>
    public void _start_msg18()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 0;
        _msg_script._amount = 2;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "はあ・・・はあ・・・はあ・・・";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "で、使えそうか・・・？";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Whizz...... whizz......";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "So, does he seem useful?";
        }
        else
        {
            _msg_script._string1_1 = "嗖……嗖……那么,";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "他看起来有用吗?";
        }

        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// Two pages with _icon 2, started together with the cut to camera12.
    /// </summary>
    public void _start_msg19()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 2;
        _msg_script._amount = 2;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "そう！聞いて！なんと！";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "<color=red>週5</color>で入れるって！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Yes! Listen to this!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "He's going to work here <color=red>five days</color> a week!";
        }
        else
        {
            _msg_script._string1_1 = "是的! 听我说!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "他每周要在这里工作<color=red>五天</color>!";
        }
   
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// One page, started with the _music_marco track and the cut to camera13.
    /// </summary>
    public void _start_msg20()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 0;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "え、え、ほんと！？　よし！合格！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Wh, What!? Really!? Yes! You Passed!";
        }
        else
        {
            _msg_script._string1_1 = "什, 什么!? 真的!? 太好了! 你通过了!";
        }

        _msg_script._string1_2 = "";
        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// One page, started in the same step that stops the music.
    /// </summary>
    public void _start_msg21()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 1;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "でもね・・・<color=red>中免持ってない</color>んだって・・・";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "But... <color=red>he doesn't have any motorbike license</color>...";
        }
        else
        {
            _msg_script._string1_1 = "但是……<color=red>他没有摩托车驾照</color>……";
        }

        _msg_script._string1_2 = "";
        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// Two pages with the same lines as _start_msg11, but _icon is 0 here instead of 1. It is
    /// started with tencho animation code 304.
    /// </summary>
    public void _start_msg22()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 0;
        _msg_script._amount = 2;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "ああああああ・・・・・・";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "・・・いや・・・なんとかなるか・・・？";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Oh....my...........";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "......Wait...... can I manage somehow...?";
        }
        else
        {
            _msg_script._string1_1 = "哦……天哪……";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "等下……我能想办法解决吗……?";
        }

        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// Three pages, started with the _se_tora clip. When it reaches state 3 the message box is
    /// ended and the photo sequence starts.
    /// </summary>
    public void _start_msg22_2()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 0;
        _msg_script._amount = 3;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "<color=red>俺も無免許</color>だし・・・";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "・・・・・よし、まあいいだろう！";
            _msg_script._string2_2 = "明日から来い！";
            _msg_script._string3_1 = "・・・と、その前に・・・";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "<color=red>I don't have any license, too</color>......";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "...Alright, fine!";
            _msg_script._string2_2 = "You start tomorrow!";
            _msg_script._string3_1 = "...But before that...";
        }
        else
        {
            _msg_script._string1_1 = "<color=red>我也没有任何执照</color>……";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "…好吧, 行!";
            _msg_script._string2_2 = "你明天开始上班!";
            _msg_script._string3_1 = "……不过在那之前……";
        }

        _msg_script._string3_2 = "";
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

    // 写真
    public void _start_msg23()
    {
        // One two-line page, started as soon as the flash countdown in state 39 runs out. The step
        // that leaves state 40 waits for this message and for the new 30-frame countdown.
        _obj_msg.SetActive(true);

        _msg_script._icon = 0;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "よし！撮れた！";
            _msg_script._string1_2 = "ちょっと待ってろ！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Got it!";
            _msg_script._string1_2 = "Hold on a sec!";
        }
        else
        {
            _msg_script._string1_1 = "明白了!";
            _msg_script._string1_2 = "稍等一下!";
        }

        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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

    // 社員証を見せる
    public void _start_msg24()
    {
        // One page, shown together with _obj_staffcard once the black fade in state 41 is done.
        _obj_msg.SetActive(true);

        _msg_script._icon = 0;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "そら！お前の社員証だ！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Here, this is your employee ID!";
        }
        else
        {
            _msg_script._string1_1 = "这是你的员工 ID!";
        }

        _msg_script._string1_2 = "";
        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// Two pages with both lines filled, started one frame after the message component is reset in
    /// the step that leaves state 42.
    /// </summary>
    public void _start_msg25()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 0;
        _msg_script._amount = 2;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "なに！？写りが悪い！？";
            _msg_script._string1_2 = "あとケースがボロボロ！？";
            _msg_script._string2_1 = "うるさい！これでいいんだ！";
            _msg_script._string2_2 = "あとケースは<color=red>前のバイトが置いてったやつ</color>だ！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "What? The picture's bad?";
            _msg_script._string1_2 = "And the case is all worn out?";
            _msg_script._string2_1 = "Quit complaining! It's good enough! This case is";
            _msg_script._string2_2 = "from the <color=red>last part-timer who left it behind</color>!";
        }
        else
        {
            _msg_script._string1_1 = "什么? 照片不好?";
            _msg_script._string1_2 = "而且这个盒子都磨损了?";
            _msg_script._string2_1 = "别抱怨了! 已经够好了!";
            _msg_script._string2_2 = "这个盒子是上一个离开的兼职员工留下的!";
        }

        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// One page, started as _obj_staffcard is hidden again.
    /// </summary>
    public void _start_msg26()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 2;
        _msg_script._amount = 1;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "前のやつ、仕事できなさ過ぎてクビになったんだよね～";
            _msg_script._string1_2 = "";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "The last part-timer was fired because";
            _msg_script._string1_2 = "he was so bad at the job";
        }
        else
        {
            _msg_script._string1_1 = "最后一个兼职员工被解雇了, 因为他工作做得很差";
            _msg_script._string1_2 = "";
        }

        _msg_script._string2_1 = "";
        _msg_script._string2_2 = "";
        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// Four pages, the longest of the closing messages, started with the cut to camera16 and the
    /// smile weight set to 70.
    /// </summary>
    public void _start_msg27()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 0;
        _msg_script._amount = 4;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "そんなわけでお前にもノルマを課す！";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "<color=red>顧客満足度</color>でこの女以上の成績を出せ！";
            _msg_script._string2_2 = "";
            _msg_script._string3_1 = "安心しろ！こいつはフルで給料出してやってるのに";
            _msg_script._string3_2 = "週に2回くらいしか出てこないクズだ！";
            _msg_script._string4_1 = "俺の姪だから仕方なく置いてやってるんだ！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "So, I'm setting a quota for you too!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "You need to achieve higher";
            _msg_script._string2_2 = "<color=red>customer satisfaction</color> than this girl!";
            _msg_script._string3_1 = "Don’t worry! She’s a lazy bum who only shows up";
            _msg_script._string3_2 = "twice a week, even though I pay her a full salary!";
            _msg_script._string4_1 = "I employ her around just because she’s my niece!";
        }
        else
        {
            _msg_script._string1_1 = "所以, 我也给你设定了一个目标!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "你需要比这个女孩的<color=red>客户满意度</color>更高!";
            _msg_script._string2_2 = "";
            _msg_script._string3_1 = "别担心! 她是个懒惰的家伙,";
            _msg_script._string3_2 = "虽然我给她发全薪, 但她每周只来两次!";
            _msg_script._string4_1 = "我雇她只是因为她是我侄女!";
        }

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
    /// Two pages. The second line of page 2 is filled only in the English text and left empty in
    /// the other two.
    /// </summary>
    public void _start_msg28()
    {
        _obj_msg.SetActive(true);
        _msg_script._icon = 2;
        _msg_script._amount = 2;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "何もしてないわけじゃないし～？";
            _msg_script._string1_2 = "ちゃんと友達と遊んでるし～？";
            _msg_script._string2_1 = "それに残った具材は毎日ちゃんと食べてるし！";
            _msg_script._string2_2 = "";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "I'm not doing nothing, okay?";
            _msg_script._string1_2 = "I hang out with my friends, like, every day!";
            _msg_script._string2_1 = "And I'm totally eating all the leftover";
            _msg_script._string2_2 = "toppings every day!";
        }
        else
        {
            _msg_script._string1_1 = "我什么都没做, 好吗?";
            _msg_script._string1_2 = "我几乎每天都和朋友一起出去玩!";
            _msg_script._string2_1 = "而且我每天都在吃剩下的配料!";
            _msg_script._string2_2 = "";
        }

        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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
    /// The last message, two pages, started with the cut back to camera15. When it reaches state 3,
    /// the step that leaves state 48 ends the box and starts the closing fade.
    /// </summary>
    public void _start_msg29()
    {
        _obj_msg.SetActive(true);

        _msg_script._icon = 0;
        _msg_script._amount = 2;

        if (_master_script._gengo == "jp")
        {
            _msg_script._string1_1 = "まーともかく！";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "明日の朝6時に来い！";
            _msg_script._string2_2 = "俺が直々に<color=red>バイクの乗り方</color>を教えてやる！";
        }
        else if (_master_script._gengo == "en")
        {
            _msg_script._string1_1 = "Anyway!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "Just be here tomorrow at 6 AM!";
            _msg_script._string2_2 = "I'll personally teach you how to ride motorbikes!";
        }
        else
        {
            _msg_script._string1_1 = "反正!";
            _msg_script._string1_2 = "";
            _msg_script._string2_1 = "明天早上6点来这里!";
            _msg_script._string2_2 = "我会亲自教你怎么骑摩托车!";
        }

        _msg_script._string3_1 = "";
        _msg_script._string3_2 = "";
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

    // 選択肢1
    private void _mondai1()
    {
        // Puts question 1 and its two options into the panel text. The blank line comes from the
        // doubled \n, and each option sits on its own line after it.
        if (_master_script._gengo == "jp")
        {
            _text_mondai.text = "Q1.次のうち、ピザはどっち？\n\nマルガリータ\nマルゲリータ";
        }
        else if (_master_script._gengo == "en")
        {
            _text_mondai.text = "Q1. Which of the following is a pizza?\n\nMargarita\nMargherita";
        }
        else
        {
            _text_mondai.text = "Q1.以下哪个是披萨？\n\nMargarita\nMargherita";
        }
    }

    // 選択肢2
    private void _mondai2()
    {
        // Question 2 text, same layout as question 1. Only the wording of the options differs
        // between the three languages.
        if (_master_script._gengo == "jp")
        {
            _text_mondai.text = "Q2.ドゥって何の事？\n\nピザ生地\nピザ窯";
        }
        else if (_master_script._gengo == "en")
        {
            _text_mondai.text = "Q2. What does 'dough' mean?\n\nMixture of flour and liquid\nPizza ovens";
        }
        else
        {
            _text_mondai.text = "Q2.'dough'是什么意思?\n\n面粉和液体的混合物\n披萨烤炉";
        }
    }

    // 3問め選択
    private void _mondai3()
    {
        // Question 3 text. Like the other two, it is set just before the step shows _obj_mondai.
        if (_master_script._gengo == "jp")
        {
            _text_mondai.text = "Q3.ピザにおいてイタリアンとアメリカンの違いは？\n\nチーズの量\n生地の厚み";
        }
        else if (_master_script._gengo == "en")
        {
            _text_mondai.text = "Q3.How does Italian pizza differ from American?\n\nAmount of cheese\nDough thickness";
        }
        else
        {
            _text_mondai.text = "Q3.意大利披萨与美国披萨有何不同?\n\n奶酪的量\n面团厚度";
        }
    }

    /// <summary>
    /// Public entry for one of the two options, called from outside this class. It always hides the
    /// panel, then branches on _state to choose a reaction: sad faces for questions 1 and 3, a
    /// smile for question 2. If _state is not 19, 20 or 21, it only hides the panel, and it never
    /// changes _state, so the steps continue the same way whichever option is taken.
    /// </summary>
    public void _kaitou1()
    {
        _obj_mondai.SetActive(false);

        // The face weights are set before the message starts. The final write in Update applies
        // them on the next frame, and they stay in place until a step or ramp changes them.
        if (_state == 19)
        {
            _weight_lisa_smile = 0;
            _weight_lisa_kanashimi = 50;
            _start_msg4();
        }

        if (_state == 20)
        {
            _weight_lisa_smile = 50;
            _weight_lisa_kanashimi = 0;
            _start_msg6();
        }

        if (_state == 21)
        {
            _weight_lisa_smile = 0;
            _weight_lisa_kanashimi = 50;
            _start_msg8();
        }
    }

    /// <summary>
    /// The mirror of _kaitou1: the same panel hiding and _state test, with the opposite reaction
    /// for each question (a smile for 1 and 3, a sad face for 2). Each if block reads _state
    /// without changing it, so a single call can match at most one block.
    /// </summary>
    public void _kaitou2()
    {
        _obj_mondai.SetActive(false);

        if (_state == 19)
        {
            _weight_lisa_smile = 50;
            _weight_lisa_kanashimi = 0;
            _start_msg5();
        }

        if (_state == 20)
        {
            _weight_lisa_smile = 0;
            _weight_lisa_kanashimi = 50;
            _start_msg7();
        }

        if (_state == 21)
        {
            _weight_lisa_smile = 50;
            _weight_lisa_kanashimi = 0;
            _start_msg9();
        }
    }
}
