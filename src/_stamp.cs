/*
 * Plays a stamp animation each time this object is enabled. Smoke and a first sound start, and the
 * stamp shrinks from scale 1.5 to 1 over five frames. On the seventh frame a second sound plays,
 * an optional bonus object appears, and a star-drop prefab may be spawned. The prefab choice
 * depends on _hyoka_script._gourmet, _star and _master_script._nannido. OnDisable resets the
 * smoke, bonus and scale so the next enable replays from the start.
 */
using UnityEngine;
using UnityEngine.UI;

public class _stamp : MonoBehaviour
{
    public _master _master_script;
    public _hyoka _hyoka_script;

    public Transform _tr_parent;

    int _state;
    int _time;
    public RectTransform _tr_stamp;
    public GameObject _smoke;
    public GameObject _bonus;

    public GameObject _prefab_star_drop1_1;
    public GameObject _prefab_star_drop1_2;
    public GameObject _prefab_star_drop2_1;
    public GameObject _prefab_star_drop2_2;
    public GameObject _prefab_star_drop3_1;
    public GameObject _prefab_star_drop3_2;

    /// <summary>
    /// Holds an offset that Start turns into a world position once by adding this object's
    /// position; for example, an object at (400, 300, 0) spawns drops at (600, 160, 0).
    /// </summary>
    Vector3 _pos_star_drop = new Vector3(200, -140, 0);

    public AudioSource _as;
    public AudioClip _se_stamp1;
    public AudioClip _se_stamp2;

    public bool _bonus_bool;

    // Start is called before the first frame update
    void Start()
    {
        _pos_star_drop = new Vector3(transform.position.x + _pos_star_drop.x, transform.position.y + _pos_star_drop.y, transform.position.z + _pos_star_drop.z);
    }

    private void OnEnable()
    {
        _time = 0;
        _state = 0;
        _smoke.SetActive(true);
        _as.PlayOneShot(_se_stamp1);
        _tr_stamp.localScale = new Vector3(1.5f, 1.5f, 1);
    }

    private void OnDisable()
    {
        _smoke.SetActive(false);
        if (_bonus_bool == true)
        {
            _bonus.SetActive(false);
        }
        _state = 0;
        _time = 0;
        _tr_stamp.localScale = new Vector3(1.5f, 1.5f, 1);
    }

    // Update is called once per frame
    void Update()
    {
        _time++;

        if (_state == 0)
        {
            if (_time <= 5)
            {
                // Scale is 1 + (0.5 - 0.1 * _time), giving 1.4 at frame 1 and 1.0 at frame 5;
                // frame 6 keeps 1.0.
                _tr_stamp.localScale = new Vector3(1 + (0.5f - _time * 0.1f), 1 + (0.5f - _time * 0.1f), 1);
            }

            if (_time >= 7)
            {
                // With _state at 1, Update does nothing more, so the spawn and sound happen once
                // per enable.
                _state = 1;
                _time = 0;

                // Thresholds for _gourmet 1, 2 and 3 are 2, 3 and 5 stars, the same pairs _star
                // uses to show its stamp. _nannido 1 picks the _1 prefab and any other value picks
                // the _2 one.
                if (_hyoka_script._gourmet == 1 && _hyoka_script._star >= 2)
                {
                    if (_master_script._nannido == 1)
                    {
                        Instantiate(_prefab_star_drop1_1, _pos_star_drop, transform.rotation, _tr_parent);
                    }
                    else
                    {
                        Instantiate(_prefab_star_drop1_2, _pos_star_drop, transform.rotation, _tr_parent);
                    }
                }

                if (_hyoka_script._gourmet == 2 && _hyoka_script._star >= 3)
                {
                    if (_master_script._nannido == 1)
                    {
                        Instantiate(_prefab_star_drop2_1, _pos_star_drop, transform.rotation, _tr_parent);
                    }
                    else
                    {
                        Instantiate(_prefab_star_drop2_2, _pos_star_drop, transform.rotation, _tr_parent);
                    }
                }

                if (_hyoka_script._gourmet == 3 && _hyoka_script._star >= 5)
                {
                    if (_master_script._nannido == 1)
                    {
                        Instantiate(_prefab_star_drop3_1, _pos_star_drop, transform.rotation, _tr_parent);
                    }
                    else
                    {
                        Instantiate(_prefab_star_drop3_2, _pos_star_drop, transform.rotation, _tr_parent);
                    }
                }

                _as.PlayOneShot(_se_stamp2);

                if (_bonus_bool == true)
                {
                    _bonus.SetActive(true);
                }
            }
        }
    }
}
