/*
 * Enables each goal marker when its order location is nonzero and places the goal arrows 120 units
 * above their goals. It also keeps the player arrow at height 49.3 over the bike, turned only by
 * the bike's yaw.
 */
using UnityEngine;

public class _arrow_kanri : MonoBehaviour
{
    public _master _master_script;
    public GameObject _goal1, _goal2;
    public Transform _tr_bike;
    public Transform _tr_goal1, _tr_goal2, _tr_arrow_player, _tr_arrow_goal1, _tr_arrow_goal2;
    void Start()
    {

    }

    /// <summary>
    /// Goal arrows are placed only here, so this must run after the order locations and goal
    /// positions are set.
    /// </summary>
    public void _get_order()
    {
        if (_master_script._order_location1 != 0)
        {
            _goal1.SetActive(true);
        }
        else
        {
            _goal1.SetActive(false);
        }

        if (_master_script._order_location2 != 0)
        {
            _goal2.SetActive(true);
        }
        else
        {
            _goal2.SetActive(false);
        }

        _tr_arrow_goal1.position = new Vector3(_tr_goal1.position.x, _tr_goal1.position.y + 120, _tr_goal1.position.z);
        _tr_arrow_goal2.position = new Vector3(_tr_goal2.position.x, _tr_goal2.position.y + 120, _tr_goal2.position.z);
    }

    void Update()
    {
        _tr_arrow_player.position = new Vector3(_tr_bike.position.x, 49.3f, _tr_bike.position.z);
        _tr_arrow_player.localEulerAngles = new Vector3(0, _tr_bike.localEulerAngles.y, 0);
    }
}
