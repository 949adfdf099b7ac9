/*
 * Rotates this needle about z from _bike_script._sokudo_suihei, easing toward the target by at
 * most 5 degrees per frame and holding still while paused.
 */
using UnityEngine;

public class _meter : MonoBehaviour
{
    float _geta = 23;
    float _max = -227;
    public _master _master_script;
    public _bike _bike_script;
    float _kaiten;
    float _kaiten2;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (_master_script._pause == 0)
        {
            // The angle is 23 plus speed/3.3 times -227, so speed 0 gives 23 and speed 3.3 gives
            // -204.
            _kaiten = (_geta + _bike_script._sokudo_suihei / 3.3f * _max);
            if (_kaiten - 5 > _kaiten2)
            {
                _kaiten2 += 5;
            }
            else if (_kaiten + 5 < _kaiten2)
            {
                _kaiten2 -= 5;
            }
            else
            {
                _kaiten2 = _kaiten;
            }
            this.gameObject.transform.localEulerAngles = new Vector3(0, 0, _kaiten2);
        }
    }
}
