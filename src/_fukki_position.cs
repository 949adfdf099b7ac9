/*
 * A trigger volume moves _tr_fukki to this object's position and rotation when a layer-6 collider
 * enters while _bike_script._dead and _master_script._time_crash are both zero, optionally first
 * turning this object to face along _bike_script._rot_y.
 */
using UnityEngine;

public class _fukki_position : MonoBehaviour
{
    public _action _action_script;
    public _bike _bike_script;
    public _master _master_script;

    public Transform _tr_fukki;
    public Transform _tr_bike;

    public bool _muki_soroe;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.layer == 6 && _bike_script._dead == 0 && _master_script._time_crash == 0){
            _tr_fukki.position = this.gameObject.transform.position;
            // With _muki_soroe set, the yaw follows the bike's _rot_y, turned by a further 180
            // degrees unless _top exceeds _base.
            if(_muki_soroe){
                if(_action_script._top > _action_script._base){
                    this.gameObject.transform.localEulerAngles = new Vector3(0f, _bike_script._rot_y, 0f);
                }else{
                    this.gameObject.transform.localEulerAngles = new Vector3(0f, _bike_script._rot_y + 180f, 0f);
                }
            }
            _tr_fukki.rotation = this.gameObject.transform.rotation;
        }
    }
}
