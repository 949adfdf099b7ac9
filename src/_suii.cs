/*
 * Moves the target Transform to a height picked by the _master week, _takasa1 to _takasa4 for
 * weeks 1 to 4, whenever the week changes.
 */
using UnityEngine;

public class _suii : MonoBehaviour
{
    public _master _master_script;
    public Transform _tr;
    private int _ninshiki_week;
    private float _takasa;
    public float _takasa1;
    public float _takasa2;
    public float _takasa3;
    public float _takasa4;

    void Start()
    {
    }

    void Update()
    {
        if (_ninshiki_week != _master_script._week)
        {
            _ninshiki_week = _master_script._week;
            if (_ninshiki_week == 1)
            {
                _takasa = _takasa1;
            }
            if (_ninshiki_week == 2)
            {
                _takasa = _takasa2;
            }
            if (_ninshiki_week == 3)
            {
                _takasa = _takasa3;
            }
            if (_ninshiki_week == 4)
            {
                _takasa = _takasa4;
            }
            // X and Z are set to 0. A week outside 1 to 4 keeps the previous height but still
            // rewrites the position.
            _tr.localPosition = new Vector3(0,_takasa,0);
        }
    }
}
