/*
 * Replaces the material in slot _number of a Renderer according to the _master week, forcing _mt1
 * while _t_drive is nonzero. It acts only when the week or _t_drive changes.
 */
using UnityEngine;

public class _higai_materials : MonoBehaviour
{
    public _master _master_script;
    public int _number;
    private int _ninshiki_week;
    private int _ninshiki_tutorial;
    public Renderer _rd;
    private Material[] _mts;
    public Material _mt1;
    public Material _mt2;
    public Material _mt3;
    public Material _mt4;

    void Start()
    {
        // Renderer.materials hands back a copy of the array, so this cached copy is edited and
        // assigned back whole after each change.
        _mts = _rd.materials;
    }

    void Update()
    {
        if(_ninshiki_week != _master_script._week || _ninshiki_tutorial != _master_script._t_drive)
        {
            _ninshiki_week = _master_script._week;
            _ninshiki_tutorial = _master_script._t_drive;
            if(_ninshiki_week == 1 || _ninshiki_tutorial != 0)
            {
                _mts[_number] = _mt1;
            }
            else
            {
                if(_ninshiki_week == 2)
                {
                    _mts[_number] = _mt2;
                }
                else
                {
                    if (_ninshiki_week == 3)
                    {
                        _mts[_number] = _mt3;
                    }
                    else
                    {
                        if (_ninshiki_week == 4)
                        {
                            _mts[_number] = _mt4;
                        }
                    }
                }
            }
            // Weeks outside 1 to 4 leave the slot as it was, though the array is still written
            // back.
            _rd.materials = _mts;
        }
    }
}
