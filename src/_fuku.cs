/*
 * Scrolls a material's detail-albedo offset while the bike's summed vertical and horizontal speed
 * exceeds 0.5 and _pause is 0; _time grows with that speed and resets once motion stops.
 */
using UnityEngine;

public class _fuku : MonoBehaviour
{
    public _master _master_script;
    public _bike _bike_script;
    public Material _mt;
    private float _time;
    private int _ninshiki;
    private float _random;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Mathf.Abs(_bike_script._sokudo_suichoku) + _bike_script._sokudo_suihei > 0.5f && _master_script._pause == 0)
        {
            if (_ninshiki == 0)
            {
                _ninshiki = 1;
                _random = Random.Range(-1f, 1f);
            }

            _time += 0.01f * (Mathf.Abs(_bike_script._sokudo_suichoku) + _bike_script._sokudo_suihei);
            // A new _random per start sets the direction, e.g. -0.4 scrolls as (-0.4, 0.6) per
            // unit of _time.
            _mt.SetTextureOffset("_DetailAlbedoMap", new Vector2(_time * _random, _time * (1 - Mathf.Abs(_random))));
        }
        else
        {
            if (_ninshiki == 1)
            {
                _ninshiki = 0;
                _time = 0;
            }
        }

    }
}
