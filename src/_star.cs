/*
 * Reveals a star rating one star at a time after enable, with a sound for each star, then shows a
 * stamp or an angry stamp. _time counts frames up to 60 and holds there. Stars appear at frames
 * 10, 20, 30, 40 and 50 when _hyoka_script._star is high enough. For _gourmet 1, 2 and 3, at most
 * two, three and five stars can show. The stamp appears ten frames after the last star that
 * _gourmet allows, if the rating reached it.
 */
using UnityEngine;

public class _star : MonoBehaviour
{
    public int _gourmet;
    public _hyoka _hyoka_script;
    public _stamp _stamp_script;

    int _time;

    public GameObject _obj_star1;
    public GameObject _obj_star2;
    public GameObject _obj_star3;
    public GameObject _obj_star4;
    public GameObject _obj_star5;

    public GameObject _obj_stamp;
    public GameObject _obj_stamp_angry;

    public AudioSource _as;
    public AudioClip _se_hyoka1;
    public AudioClip _se_hyoka2;
    public AudioClip _se_hyoka3;
    public AudioClip _se_hyoka4;
    public AudioClip _se_hyoka5;

    private void OnEnable()
    {
        _obj_star1.SetActive(false);
        _obj_star2.SetActive(false);
        _obj_star3.SetActive(false);
        _obj_star4.SetActive(false);
        _obj_star5.SetActive(false);
        _obj_stamp.SetActive(false);
        _obj_stamp_angry.SetActive(false);
        _time = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Because of the cap at 60, the frame-10 to frame-50 checks each fire once, while the
        // frame-60 check runs again on every later frame.
        if(_time < 60)
        {
            _time++;
        }

        // For example, _gourmet 2 with _star 4 shows stars 1, 2 and 3 at frames 10, 20 and 30.
        // Star 4 is skipped because _gourmet is not 3, and the stamp shows at frame 40.
        if(_time == 10)
        {
            if (_hyoka_script._star > 0)
            {
                _obj_star1.SetActive(true);
                _as.PlayOneShot(_se_hyoka1);
            }
        }
        else if (_time == 20)
        {
            if (_hyoka_script._star > 1)
            {
                _obj_star2.SetActive(true);
                _as.PlayOneShot(_se_hyoka2);
            }
        }
        else if (_time == 30)
        {
            if (_hyoka_script._star > 2 && _gourmet >= 2)
            {
                _obj_star3.SetActive(true);
                _as.PlayOneShot(_se_hyoka3);
            }
        }
        else if (_time == 40)
        {
            if (_hyoka_script._star > 3 && _gourmet == 3)
            {
                _obj_star4.SetActive(true);
                _as.PlayOneShot(_se_hyoka4);
            }
        }
        else if (_time == 50)
        {
            if (_hyoka_script._star > 4 && _gourmet == 3)
            {
                _obj_star5.SetActive(true);
                _as.PlayOneShot(_se_hyoka5);
            }
        }

        // A rating of zero or less shows no star and brings up the angry stamp at frame 10.
        if (_hyoka_script._star <= 0)
        {
            if (_time == 10)
            {
                _obj_stamp_angry.SetActive(true);
            }
        }

        if (_gourmet == 1)
        {
            if (_hyoka_script._star >= 2)
            {
                if (_time == 30)
                {
                    _obj_stamp.SetActive(true);
                }
            }
        }else if (_gourmet == 2)
        {
            if (_hyoka_script._star >= 3)
            {
                if (_time == 40)
                {
                    _obj_stamp.SetActive(true);
                }
            }
        }else if (_gourmet == 3)
        {
            if (_hyoka_script._star >= 5)
            {
                if (_time == 60)
                {
                    _obj_stamp.SetActive(true);
                }
            }
        }
    }
}
