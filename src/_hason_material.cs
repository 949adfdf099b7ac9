/*
 * Picks one of three materials for a skinned mesh from _master's accident counters for the current
 * try. It rechecks only when the sum of all six counters changes, and puts _mt1 back whenever the
 * try number changes.
 */
using UnityEngine;

public class _hason_material : MonoBehaviour
{
    public _master _master_script;
    public SkinnedMeshRenderer _rd;
    private int _ninshiki_try;
    /// <summary>
    /// -1 differs from a zero sum, so with all counters at zero the first Update still assigns a
    /// material.
    /// </summary>
    private int _ninshiki_ziko = -1;

    public Material _mt1;
    public Material _mt2;
    public Material _mt3;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (_ninshiki_ziko != _master_script._ziko1_1 + _master_script._ziko1_2 + _master_script._ziko2_1 + _master_script._ziko2_2 + _master_script._ziko3_1 + _master_script._ziko3_2)
        {
            _ninshiki_ziko = _master_script._ziko1_1 + _master_script._ziko1_2 + _master_script._ziko2_1 + _master_script._ziko2_2 + _master_script._ziko3_1 + _master_script._ziko3_2;
            _set();
        }

        if (_ninshiki_try != _master_script._try)
        {
            _ninshiki_try = _master_script._try;
            // A try change writes _mt1 immediately, so the mesh shows it even before any counter
            // moves.
            _rd.material = _mt1;
        }
    }


    private void _set()
    {
        if(_master_script._try == 1)
        {
            // A pair sum of 4 or more selects _mt3, 1 to 3 selects _mt2, and 0 selects _mt1; for
            // example, counters 2 and 1 give 3 and _mt2. A try outside 1 to 3 changes nothing.
            if (_master_script._ziko1_1 + _master_script._ziko1_2 >= 4)
            {
                _rd.material = _mt3;

            }
            else if (_master_script._ziko1_1 + _master_script._ziko1_2 >= 1)
            {
                _rd.material = _mt2;
            }
            else
            {
                _rd.material = _mt1;
            }
        }
        else if (_master_script._try == 2)
        {
            if (_master_script._ziko2_1 + _master_script._ziko2_2 >= 4)
            {
                _rd.material = _mt3;

            }
            else if (_master_script._ziko2_1 + _master_script._ziko2_2 >= 1)
            {
                _rd.material = _mt2;
            }
            else
            {
                _rd.material = _mt1;
            }
        }
        else if (_master_script._try == 3)
        {
            if (_master_script._ziko3_1 + _master_script._ziko3_2 >= 4)
            {
                _rd.material = _mt3;

            }
            else if (_master_script._ziko3_1 + _master_script._ziko3_2 >= 1)
            {
                _rd.material = _mt2;
            }
            else
            {
                _rd.material = _mt1;
            }
        }

    }
}
