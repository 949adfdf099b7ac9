/*
 * Sets the blend shape "key" on a skinned mesh to 0, 50 or 100 from _master's accident counters
 * for the current try. Update recomputes only when the sum of all six counters changes, and a
 * change of try zeroes the stored value.
 */
using UnityEngine;

public class _hason : MonoBehaviour
{
    public _master _master_script;
    public SkinnedMeshRenderer _rd;
    private int _shape;
    private float _koware;
    private int _ninshiki_try;
    /// <summary>
    /// -1 differs from a zero sum, so with all counters at zero the first Update still applies a
    /// weight.
    /// </summary>
    private int _ninshiki_ziko = -1;
    // Start is called before the first frame update
    void Start()
    {
        _shape = _rd.sharedMesh.GetBlendShapeIndex("key");
        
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
            // Only the field is cleared; the mesh keeps its old weight until a counter sum next
            // changes and _set runs.
            _koware = 0;
        }
    }


    private void _set()
    {
        if(_master_script._try == 1)
        {
            // The two counters for the try are summed: 0 gives 0, 1 to 3 gives 50, and 4 or more
            // gives 100. For example, 3 and 1 give 4 and full weight. A try outside 1 to 3 leaves
            // _koware unchanged.
            if (_master_script._ziko1_1 + _master_script._ziko1_2 >= 4)
            {
                _koware = 100;
            }
            else if (_master_script._ziko1_1 + _master_script._ziko1_2 >= 1)
            {
                _koware = 50;
            }
            else
            {
                _koware = 0;
            }
        }
        else if (_master_script._try == 2)
        {
            if (_master_script._ziko2_1 + _master_script._ziko2_2 >= 4)
            {
                _koware = 100;
            }
            else if (_master_script._ziko2_1 + _master_script._ziko2_2 >= 1)
            {
                _koware = 50;
            }
            else
            {
                _koware = 0;
            }
        }
        else if (_master_script._try == 3)
        {
            if (_master_script._ziko3_1 + _master_script._ziko3_2 >= 4)
            {
                _koware = 100;
            }
            else if (_master_script._ziko3_1 + _master_script._ziko3_2 >= 1)
            {
                _koware = 50;
            }
            else
            {
                _koware = 0;
            }
        }

        _rd.SetBlendShapeWeight(_shape, _koware);

        
    }
}
