/*
 * Runs a frame-counted intro. On enable the logo is shown large and a sound plays, and the logo
 * shrinks during the first 100 frames. After 300 frames the logo is swapped for _obj_setsumei with
 * a second sound, and after 200 more frames _obj_skip appears. The title scene then loads once the
 * referenced _skip_tutorial reports _state 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class _demo : MonoBehaviour
{
    public _skip_tutorial _skip_script;

    int _time;
    int _state;

    public GameObject _obj_logo;
    public RectTransform _tr_logo;

    public GameObject _obj_setsumei;

    public GameObject _obj_skip;

    public AudioSource _as;
    public AudioClip _se_demo;
    public AudioClip _se_fukki;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnEnable()
    {
        _tr_logo.localScale = new Vector3(2, 2, 2);
        _obj_logo.SetActive(true);
        _state = 0;
        _time = 300;
        _as.PlayOneShot(_se_demo);
    }

    // Update is called once per frame
    void Update()
    {
        _time--;

        // Scale is 1.5*(_time-200)/100+0.75, so it goes from 2.235 at _time 299 down to 0.765 at
        // 201 and stays there afterward.
        if(_time > 200)
        {
            _tr_logo.localScale = new Vector3(1.5f * ((float)_time - 200) / 100 + 0.75f, 1.5f * ((float)_time - 200) / 100 + 0.75f);
        }

        if (_time == 0)
        {
            if(_state == 0)
            {
                _state = 1;
                _time = 200;
                _obj_logo.SetActive(false);
                _obj_setsumei.SetActive(true);
                _as.PlayOneShot(_se_fukki);
            }else if(_state == 1)
            {
                _state = 2;

                _obj_skip.SetActive(true);
            }
        }

        // Moving to _state 3 stops this check from loading the scene again on later frames.
        if(_state == 2 && _skip_script._state == 2)
        {
            _state = 3;
            SceneManager.LoadScene("title");
            Time.timeScale = 1;
        }
    }
}
