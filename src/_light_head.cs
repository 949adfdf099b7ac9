/*
 * Sets the headlight material once at start. It finds the master through the GameController tag,
 * then uses the lit material in slot 1 when the weather order is 2 and the off material otherwise.
 * Later weather changes aren't followed.
 */
using UnityEngine;

public class _light_head : MonoBehaviour
{
    private _master _master_script;
    private _bike _bike_script;
    private GameObject _master, _bike;

    public Renderer _rd;
    private Material[] _mt;
    public Material _mt_light_off, _mt_light_on;

    // Start is called before the first frame update
    void Start()
    {
        // This array is edited locally and applied by the assignment at the end of Start.
        _mt = _rd.materials;
        this._master = GameObject.FindWithTag("GameController");
        _master_script = this._master.GetComponent<_master>();

        if(_master_script._order_weather == 2)
        {
            _mt[1] = _mt_light_on;
        }
        else
        {
            _mt[1] = _mt_light_off;
        }
        _rd.materials = _mt;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
