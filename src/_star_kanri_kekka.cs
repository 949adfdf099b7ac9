/*
 * Animates a results panel that compares _star_player with _star_lisa. On enable it hides all 40
 * star objects and places the panel 650 units down. Update slides the panel up over 60 frames,
 * then reveals one star per side every 10 frames until each side reaches its count, up to 20.
 * After a 30-frame pause it calls _face_script's player or _lisa win method and plays the matching
 * sound, or plays the draw sound, then moves the panel to _pos_mokuhyo.y over 60 frames. _state
 * runs -1, 0, 1, 2, 3, with _time reset at each change.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class _star_kanri_kekka : MonoBehaviour
{
    /// <summary>
    /// Receives _player_win or _lisa_win once the verdict is reached; a draw makes no call.
    /// </summary>
    public _face_kekka _face_script;
    public GameObject _player1;
    public GameObject _player2;
    public GameObject _player3;
    public GameObject _player4;
    public GameObject _player5;
    public GameObject _player6;
    public GameObject _player7;
    public GameObject _player8;
    public GameObject _player9;
    public GameObject _player10;
    public GameObject _player11;
    public GameObject _player12;
    public GameObject _player13;
    public GameObject _player14;
    public GameObject _player15;
    public GameObject _player16;
    public GameObject _player17;
    public GameObject _player18;
    public GameObject _player19;
    public GameObject _player20;
    public GameObject _lisa1;
    public GameObject _lisa2;
    public GameObject _lisa3;
    public GameObject _lisa4;
    public GameObject _lisa5;
    public GameObject _lisa6;
    public GameObject _lisa7;
    public GameObject _lisa8;
    public GameObject _lisa9;
    public GameObject _lisa10;
    public GameObject _lisa11;
    public GameObject _lisa12;
    public GameObject _lisa13;
    public GameObject _lisa14;
    public GameObject _lisa15;
    public GameObject _lisa16;
    public GameObject _lisa17;
    public GameObject _lisa18;
    public GameObject _lisa19;
    public GameObject _lisa20;
    int _time = 0;
    /// <summary>
    /// Number of player stars to reveal, read during the reveal and again for the verdict. Values
    /// of 0 or less show no stars, and values above 20 show 20.
    /// </summary>
    public int _star_player = 0;
    /// <summary>
    /// Becomes 1 once the player's row has finished revealing; OnEnable resets it to 0.
    /// </summary>
    public int _stop_player = 0;
    public int _star_lisa = 0;
    public int _stop_lisa = 0;
    /// <summary>
    /// -1 means sliding in, 0 revealing stars, 1 waiting, 2 moving to _pos_mokuhyo, and 3 finished
    /// with no further changes.
    /// </summary>
    public int _state = 0;
    /// <summary>
    /// Only y is used. During state 2 the panel goes from y 0 to this y, with x and z held at 0.
    /// </summary>
    public Vector3 _pos_mokuhyo;
    public GameObject _obj_back;
    public AudioSource _as;
    public AudioClip _se_win_player;
    public AudioClip _se_win_lisa;
    public AudioClip _se_draw;
    void Start()
    {

    }
    /// <summary>
    /// Resets the panel so that each enable replays the whole sequence. The star counts are not
    /// reset here and must already be set by the time the reveal reads them.
    /// </summary>
    void OnEnable()
    {
        gameObject.transform.localPosition = new Vector3(0, -650, 0);
        _time = 0;
        _stop_player = 0;
        _stop_lisa = 0;
        _state = -1;
        // The backdrop stays visible for the whole sequence and is hidden on reaching state 3.
        _obj_back.SetActive(true);

        // Every star starts hidden, so only the stars switched on during state 0 appear.
        _player1.SetActive(false);
        _player2.SetActive(false);
        _player3.SetActive(false);
        _player4.SetActive(false);
        _player5.SetActive(false);
        _player6.SetActive(false);
        _player7.SetActive(false);
        _player8.SetActive(false);
        _player9.SetActive(false);
        _player10.SetActive(false);
        _player11.SetActive(false);
        _player12.SetActive(false);
        _player13.SetActive(false);
        _player14.SetActive(false);
        _player15.SetActive(false);
        _player16.SetActive(false);
        _player17.SetActive(false);
        _player18.SetActive(false);
        _player19.SetActive(false);
        _player20.SetActive(false);
        _lisa1.SetActive(false);
        _lisa2.SetActive(false);
        _lisa3.SetActive(false);
        _lisa4.SetActive(false);
        _lisa5.SetActive(false);
        _lisa6.SetActive(false);
        _lisa7.SetActive(false);
        _lisa8.SetActive(false);
        _lisa9.SetActive(false);
        _lisa10.SetActive(false);
        _lisa11.SetActive(false);
        _lisa12.SetActive(false);
        _lisa13.SetActive(false);
        _lisa14.SetActive(false);
        _lisa15.SetActive(false);
        _lisa16.SetActive(false);
        _lisa17.SetActive(false);
        _lisa18.SetActive(false);
        _lisa19.SetActive(false);
        _lisa20.SetActive(false);
    }
    void Update()
    {
        // _time is incremented before any check, so the first frame of each state sees 1, except
        // when a state is entered and reset within the same frame.
        _time++;
        if (_state == -1)
        {
            // A linear slide, y = -650 + 650·_time/60, which reaches y 0 at _time 60.
            gameObject.transform.localPosition = new Vector3(0, -650 + (_time / 60f) * 650, 0);
            if (_time == 60)
            {
                // The reveal block below runs in this same frame with _time 0, which matches no
                // step, so star 1 appears on the next frame.
                _state = 0;
                _time = 0;
            }
        }
        if (_state == 0)
        {
            // Star k of each row is checked at _time 10(k−1)+1. If the count is below k, that
            // row's stop flag is set instead. For example, _star_player 3 shows stars at 1, 11 and
            // 21 and stops at 31. Once a row has stopped, its later checks also fail, so no more
            // stars appear.
            if (_time == 1)
            {
                if (_star_player >= 1) _player1.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 1) _lisa1.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 11)
            {
                if (_star_player >= 2) _player2.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 2) _lisa2.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 21)
            {
                if (_star_player >= 3) _player3.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 3) _lisa3.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 31)
            {
                if (_star_player >= 4) _player4.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 4) _lisa4.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 41)
            {
                if (_star_player >= 5) _player5.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 5) _lisa5.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 51)
            {
                if (_star_player >= 6) _player6.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 6) _lisa6.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 61)
            {
                if (_star_player >= 7) _player7.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 7) _lisa7.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 71)
            {
                if (_star_player >= 8) _player8.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 8) _lisa8.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 81)
            {
                if (_star_player >= 9) _player9.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 9) _lisa9.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 91)
            {
                if (_star_player >= 10) _player10.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 10) _lisa10.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 101)
            {
                if (_star_player >= 11) _player11.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 11) _lisa11.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 111)
            {
                if (_star_player >= 12) _player12.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 12) _lisa12.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 121)
            {
                if (_star_player >= 13) _player13.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 13) _lisa13.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 131)
            {
                if (_star_player >= 14) _player14.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 14) _lisa14.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 141)
            {
                if (_star_player >= 15) _player15.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 15) _lisa15.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 151)
            {
                if (_star_player >= 16) _player16.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 16) _lisa16.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 161)
            {
                if (_star_player >= 17) _player17.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 17) _lisa17.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 171)
            {
                if (_star_player >= 18) _player18.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 18) _lisa18.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 181)
            {
                if (_star_player >= 19) _player19.SetActive(true);
                else _stop_player = 1;
                if (_star_lisa >= 19) _lisa19.SetActive(true);
                else _stop_lisa = 1;
            }
            if (_time == 191)
            {
                // Last slot. Both flags are set whatever the counts are, so the reveal always ends
                // here even if a count is above 20.
                if (_star_player >= 20) _player20.SetActive(true);
                _stop_player = 1;
                if (_star_lisa >= 20) _lisa20.SetActive(true);
                _stop_lisa = 1;
            }

            // Waits for both rows, so the larger count sets the length. With 3 and 5 stars this
            // fires at _time 51, and with both counts 0 it fires at _time 1.
            if (_stop_player == 1 && _stop_lisa == 1)
            {
                _state = 1; _time = 0;
            }
        }
        // A 30-frame pause after the last star. _state changes first, so the verdict block runs
        // only once.
        if (_state == 1 && _time >= 30)
        {
            _state = 2;
            _time = 0;
            // Uses the raw counts rather than the capped display. For example, 25 against 22 is a
            // player win even though both rows show 20 stars.
            if (_star_player > _star_lisa)
            {
                _face_script._player_win();
                _as.PlayOneShot(_se_win_player);
            }
            if (_star_player < _star_lisa)
            {
                _face_script._lisa_win();
                _as.PlayOneShot(_se_win_lisa);
            }
            // A draw only plays a sound; no _face_script method is called.
            if (_star_player == _star_lisa)
            {
                _as.PlayOneShot(_se_draw);
            }
        }
        if (_state == 2)
        {
            // Runs in the same frame that _time was reset, so the panel starts at y 0, where the
            // slide-in ended, and reaches _pos_mokuhyo.y at _time 60.
            gameObject.transform.localPosition = new Vector3(0, _pos_mokuhyo.y * (_time / 60f), 0);
            if (_time == 60)
            {
                // State 3 has no branch, so the panel stays where it is; only _time keeps
                // increasing.
                _state = 3;
                _obj_back.SetActive(false);
            }
        }
    }
}
