/*
 * Sets the main texture of a Material from the _master week: _tx1 for week 1 or whenever _t_drive
 * is nonzero, and _tx2 to _tx4 for weeks 2 to 4. Other weeks keep the current texture.
 */
using UnityEngine;

public class _higai_texture : MonoBehaviour
{
    public _master _master_script;
    private int _ninshiki_week;
    private int _ninshiki_tutorial;
    /// <summary>
    /// This is the Material object itself, so the texture change shows on every renderer that uses
    /// it.
    /// </summary>
    public Material _mt;
    public Texture _tx1;
    public Texture _tx2;
    public Texture _tx3;
    public Texture _tx4;

    void Start()
    {
    }

    void Update()
    {
        // Both stored values start at 0, so nothing is applied until the week or _t_drive first
        // differs from 0.
        if (_ninshiki_week != _master_script._week || _ninshiki_tutorial != _master_script._t_drive)
        {
            _ninshiki_week = _master_script._week;
            _ninshiki_tutorial = _master_script._t_drive;
            if (_ninshiki_week == 1 || _ninshiki_tutorial != 0)
            {
                _mt.mainTexture = _tx1;
            }
            else
            {
                if (_ninshiki_week == 2)
                {
                    _mt.mainTexture = _tx2;
                }
                else
                {
                    if (_ninshiki_week == 3)
                    {
                        _mt.mainTexture = _tx3;
                    }
                    else
                    {
                        if (_ninshiki_week == 4)
                        {
                            _mt.mainTexture = _tx4;
                        }
                    }
                }
            }
        }
    }
}
