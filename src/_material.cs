/*
 * Plays a flip-book animation on _rd: every sixth Update it advances an index from 1 to _max and
 * back to 1, assigning the matching _mt material. Timing counts frames, not seconds, so the cycle
 * speed follows the frame rate.
 */
using UnityEngine;

public class _material : MonoBehaviour
{
    /// <summary>
    /// There are thirty slots; only _mt1 through the slot numbered _max are used.
    /// </summary>
    public Material _mt1;
    public Material _mt2;
    public Material _mt3;
    public Material _mt4;
    public Material _mt5;
    public Material _mt6;
    public Material _mt7;
    public Material _mt8;
    public Material _mt9;
    public Material _mt10;
    public Material _mt11;
    public Material _mt12;
    public Material _mt13;
    public Material _mt14;
    public Material _mt15;
    public Material _mt16;
    public Material _mt17;
    public Material _mt18;
    public Material _mt19;
    public Material _mt20;
    public Material _mt21;
    public Material _mt22;
    public Material _mt23;
    public Material _mt24;
    public Material _mt25;
    public Material _mt26;
    public Material _mt27;
    public Material _mt28;
    public Material _mt29;
    public Material _mt30;
    public Renderer _rd;
    /// <summary>
    /// This frame counter rises from 0 and resets on reaching 6, so each material stays shown for 6
    /// frames.
    /// </summary>
    private int _time;
    /// <summary>
    /// This is the last index before wrapping. With _max at 1, the index stays at 1 and _mt1 is
    /// reassigned every six frames. Indices above 30 match no branch and leave the previous
    /// material shown.
    /// </summary>
    public int _max = 1;
    /// <summary>
    /// This is the current index; it starts at 1 to match the _mt1 assigned in Start.
    /// </summary>
    private int _state = 1;
    //
    void Start()
    {
        // Shows the first frame right away, before the counter first reaches 6.
        _rd.material = _mt1;
    }
    void Update()
    {
        // Counts every Update call with no reference to any game state, so the animation runs for
        // as long as the component is enabled.
        _time++;
        // Example with _max 3: the index runs 1, 2, 3, 1 and so on, each held for six Update
        // calls, so a full cycle takes 18 frames.
        if(_time >= 6)
        {
            _time = 0;
            // The wrap is an exact match with _max, so the index climbs by one until it equals
            // _max, then returns to 1.
            if(_state != _max)
            {_state++;}
            else
            {_state = 1;}
            //
            if (_state == 1)
            {
                // Each branch returns after its assignment, skipping the remaining index checks
                // for this frame.
                _rd.material = _mt1;
                return;
            }
            if (_state == 2)
            {
                _rd.material = _mt2;
                return;
            }
            if (_state == 3)
            {
                _rd.material = _mt3;
                return;
            }
            if (_state == 4)
            {
                _rd.material = _mt4;
                return;
            }
            if (_state == 5)
            {
                _rd.material = _mt5;
                return;
            }
            if (_state == 6)
            {
                _rd.material = _mt6;
                return;
            }
            if (_state == 7)
            {
                _rd.material = _mt7;
                return;
            }
            if (_state == 8)
            {
                _rd.material = _mt8;
                return;
            }
            if (_state == 9)
            {
                _rd.material = _mt9;
                return;
            }
            if (_state == 10)
            {
                _rd.material = _mt10;
                return;
            }
            if (_state == 11)
            {
                _rd.material = _mt11;
                return;
            }
            if (_state == 12)
            {
                _rd.material = _mt12;
                return;
            }
            if (_state == 13)
            {
                _rd.material = _mt13;
                return;
            }
            if (_state == 14)
            {
                _rd.material = _mt14;
                return;
            }
            if (_state == 15)
            {
                _rd.material = _mt15;
                return;
            }
            if (_state == 16)
            {
                _rd.material = _mt16;
                return;
            }
            if (_state == 17)
            {
                _rd.material = _mt17;
                return;
            }
            if (_state == 18)
            {
                _rd.material = _mt18;
                return;
            }
            if (_state == 19)
            {
                _rd.material = _mt19;
                return;
            }
            if (_state == 20)
            {
                _rd.material = _mt20;
                return;
            }
            if (_state == 21)
            {
                _rd.material = _mt21;
                return;
            }
            if (_state == 22)
            {
                _rd.material = _mt22;
                return;
            }
            if (_state == 23)
            {
                _rd.material = _mt23;
                return;
            }
            if (_state == 24)
            {
                _rd.material = _mt24;
                return;
            }
            if (_state == 25)
            {
                _rd.material = _mt25;
                return;
            }
            if (_state == 26)
            {
                _rd.material = _mt26;
                return;
            }
            if (_state == 27)
            {
                _rd.material = _mt27;
                return;
            }
            if (_state == 28)
            {
                _rd.material = _mt28;
                return;
            }
            if (_state == 29)
            {
                _rd.material = _mt29;
                return;
            }
            // This is the highest handled index, matching the thirty material slots.
            if (_state == 30)
            {
                _rd.material = _mt30;
                return;
            }
        }
    }
}
