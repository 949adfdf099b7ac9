/*
 * Mirrors the selection index held by a _waku component onto nine numbered objects and a
 * background. Whenever the index changes, all nine are hidden first. Then, unless the index equals
 * _back, the background and the object numbered like the index are shown. OnEnable hides
 * everything and resets the remembered index to 0.
 */
using UnityEngine;

public class _cost_hyoji : MonoBehaviour
{
    [SerializeField] public _waku _waku_script;
    /// <summary>
    /// Last selection index seen; Update redraws only when _sentaku differs from it.
    /// </summary>
    private int _ninshiki;

    /// <summary>
    /// Selection value for which nothing is shown, not even the background.
    /// </summary>
    [SerializeField]public int _back;

    [SerializeField] public GameObject _1;
    [SerializeField] public GameObject _2;
    [SerializeField] public GameObject _3;
    [SerializeField] public GameObject _4;
    [SerializeField] public GameObject _5;
    [SerializeField] public GameObject _6;
    [SerializeField] public GameObject _7;
    [SerializeField] public GameObject _8;
    [SerializeField] public GameObject _9;

    [SerializeField] public GameObject _haikei;

    // Start is called before the first frame update
    void Start()
    {

    }
    private void OnEnable()
    {
        // Because the remembered index is 0, any nonzero _sentaku forces a redraw next frame,
        // while a _sentaku of 0 leaves everything hidden.
        _ninshiki = 0;
        _haikei.SetActive(false);
        _1.SetActive(false);
        _2.SetActive(false);
        _3.SetActive(false);
        _4.SetActive(false);
        _5.SetActive(false);
        _6.SetActive(false);
        _7.SetActive(false);
        _8.SetActive(false);
        _9.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (_ninshiki != _waku_script._sentaku)
        {
            _ninshiki = _waku_script._sentaku;

            // Hiding all nine first leaves at most one visible after the checks below.
            _1.SetActive(false);
            _2.SetActive(false);
            _3.SetActive(false);
            _4.SetActive(false);
            _5.SetActive(false);
            _6.SetActive(false);
            _7.SetActive(false);
            _8.SetActive(false);
            _9.SetActive(false);

            // An index that is not _back but lies outside 1–9 shows the background with no number;
            // e.g. 10 with _back 0.
            if (_ninshiki != _back)
            {
                _haikei.SetActive(true);

                if (_ninshiki == 1)
                {
                    _1.SetActive(true);
                }
                if (_ninshiki == 2)
                {
                    _2.SetActive(true);
                }
                if (_ninshiki == 3)
                {
                    _3.SetActive(true);
                }
                if (_ninshiki == 4)
                {
                    _4.SetActive(true);
                }
                if (_ninshiki == 5)
                {
                    _5.SetActive(true);
                }
                if (_ninshiki == 6)
                {
                    _6.SetActive(true);
                }
                if (_ninshiki == 7)
                {
                    _7.SetActive(true);
                }
                if (_ninshiki == 8)
                {
                    _8.SetActive(true);
                }
                if (_ninshiki == 9)
                {
                    _9.SetActive(true);
                }
            }
            else
            {
                // Selecting _back hides the background as well as every number.
                _haikei.SetActive(false);
            }
        }
    }
}
