/*
 * Points an arrow from the bike toward one goal and tints a material by their distance on the XZ
 * plane. Visibility is only re-evaluated when the master state changes, and the arrow is hidden
 * once this goal is the last target or the master state passes 2.
 */
using UnityEngine;

public class _arrow_goal : MonoBehaviour
{
    public int _number;
    public _master _master_script;
    public _goal _goal_script;
    public Transform _tr_bike, _tr_goal;
    public Transform _tr_camera;
    Vector3 _target;
    int _on;
    int _ninshiki;
    public GameObject _arrow;
    float _kyori;
    float _x, _z;
    public Material _mt_goal;

    void Start()
    {
        _arrow.SetActive(false);
    }

    void Update()
    {
        if (_ninshiki != _master_script._state)
        {
            _ninshiki = _master_script._state;
            // Both arrows hide when the first order is 0; arrow 2 also hides when the second order
            // is 0.
            if (_master_script._order_pizza1 == 0)
            {
                _arrow.SetActive(false);
                _on = 0;
            }
            else if (_number == 2 && _master_script._order_pizza2 == 0)
            {
                _arrow.SetActive(false);
                _on = 0;
            }
            else
            {
                _arrow.SetActive(true);
                _on = 1;
            }
        }


        if (_on == 1)
        {

            _x = Mathf.Abs(_tr_bike.position.x - _tr_goal.position.x);
            _z = Mathf.Abs(_tr_bike.position.z - _tr_goal.position.z);
            _kyori = Mathf.Pow(_x, 2) + Mathf.Pow(_z, 2);
            // Planar distance: a 300 by 400 offset gives 500.
            _kyori = Mathf.Pow(_kyori, 0.5f);

            // Far goals fade from yellow toward green, e.g. 425 gives red 0.5. Near goals go from
            // orange toward red, e.g. 175 gives green 0.5.
            if (_kyori > 350)
            {
                _mt_goal.color = new Color((500 - _kyori) / 150f, 1, 0f);
            }
            else
            {
                _mt_goal.color = new Color(1, _kyori / 350f, 0f);
            }






            if (_number == _master_script._last_target || _master_script._state > 2)//現在の目標がおtにゃなら 又は 勝敗がついたら
            {
                _arrow.SetActive(false);
                _on = 0;
            }
        }
        // Rotation is updated even while hidden, and the vertical offset to the goal is included.
        _target = _tr_goal.position - _tr_bike.position;
        gameObject.transform.rotation = Quaternion.LookRotation(_target, Vector3.up);


    }


    public void _syokika()
    {
        _on = 0;
        _arrow.SetActive(false);
    }
}
