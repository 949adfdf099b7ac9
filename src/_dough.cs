/*
 * Plays a toss-and-land animation for a dough lump. Setting _state to 1 launches it upward, and
 * each frame it moves by a speed that keeps decreasing until it falls back to its base height. On
 * landing, particles and sound play, the lump is replaced by the shaped dough matching _type
 * (1–3), and the shared UI state becomes 8.
 */
using UnityEngine;

public class _dough : MonoBehaviour
{
    [SerializeField] public _UI_pizza _UI_script;
    [SerializeField] public int _type;
    [SerializeField] public int _state;
    private float _sokudo;
    [SerializeField] public ParticleSystem _pa;
    [SerializeField] public Transform _tr_dough_bulk;
    public Vector3 _ichi;

    [SerializeField] public GameObject _dough_bulk;
    [SerializeField] public GameObject _uchiko;

    [SerializeField] public GameObject _dough_italian;
    [SerializeField] public GameObject _dough_american;
    [SerializeField] public GameObject _dough_chicago;

    [SerializeField] public AudioSource _as;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnEnable()
    {
        _tr_dough_bulk.localPosition = new Vector3(0f, 0f, 0f);
        _state = 0;
        _dough_bulk.SetActive(true);
        _uchiko.SetActive(true);
        _dough_italian.SetActive(false);
        _dough_american.SetActive(false);
        _dough_chicago.SetActive(false);
    }
    void Update()
    {
        if (_state == 1)
        {
            _state = 2;
            // The launch speed drops by 0.005 before each move, so the steps go 0.03, 0.025 and
            // onward, and the lump peaks at 0.105 after six frames. State 2 also runs in this same
            // frame.
            _sokudo = 0.035f;
        }

        //ここから落ちる演出
        if (_state == 2)
        {
            _ichi = _tr_dough_bulk.localPosition;
            _sokudo -= 0.005f;
            _tr_dough_bulk.localPosition = new Vector3(0f, _ichi.y + _sokudo, 0f);

            // This tests the position read before this frame's move, so the lump has already
            // stepped below 0 when it fires; state 3 runs in the same frame and snaps it back to
            // 0.
            if(_sokudo < 0f && _ichi.y <= 0f)
            {
                _state = 3;
                _pa.Play();
                _as.Play();
            }
        }

        if(_state == 3)
        {
            _tr_dough_bulk.localPosition = new Vector3(0f, 0f, 0f);
            _state = 0;
            _dough_bulk.SetActive(false);
            _uchiko.SetActive(false);
            // Moves the shared UI flow to state 8 in the same frame the lump lands.
            _UI_script._state = 8;

            // A _type outside 1–3 leaves no dough shown after landing.
            if (_type == 1)
            {
                _dough_italian.SetActive(true);
            }
            if (_type == 2)
            {
                _dough_american.SetActive(true);
            }
            if (_type == 3)
            {
                _dough_chicago.SetActive(true);
            }

        }


    }
}
