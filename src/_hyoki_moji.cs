/*
 * Keeps a label facing the camera and shows one of twelve customer objects matching an order
 * location. _number picks which order slot is watched: 1 reads _order_location1 and 2 reads
 * _order_location2. The customer objects are only switched when the watched value changes, so a
 * steady order costs nothing each frame. The renderer follows the component's enabled state.
 */
using UnityEngine;

public class _hyoki_moji : MonoBehaviour
{
    public _master _master_script;
    public Transform _tr_camera;
    Vector3 _rot;
    public MeshRenderer _rd;
    /// <summary>
    /// Set to 1 or 2. Any other value leaves the customer objects untouched, and only the facing
    /// update runs.
    /// </summary>
    public int _number;
    public GameObject _obj_customer1;
    public GameObject _obj_customer2;
    public GameObject _obj_customer3;
    public GameObject _obj_customer4;
    public GameObject _obj_customer5;
    public GameObject _obj_customer6;
    public GameObject _obj_customer7;
    public GameObject _obj_customer8;
    public GameObject _obj_customer9;
    public GameObject _obj_customer10;
    public GameObject _obj_customer11;
    public GameObject _obj_customer12;
    /// <summary>
    /// Starting at -1 makes the first Update apply the current order, because order locations are
    /// compared against it.
    /// </summary>
    int _ninshiki_customer = -1;

    void Start()
    {
    }

    void OnEnable()
    {
        // The camera-facing rotation is applied on enable as well as in Update, so the first
        // rendered frame already faces the camera.
        _rot = _tr_camera.eulerAngles;
        gameObject.transform.eulerAngles = new Vector3(_rot.x + 90, _rot.y + 180, _rot.z);
        _rd.enabled = true;
    }

    void OnDisable()
    {
        _rd.enabled = false;
    }

    void Update()
    {
        // Camera angles are copied with 90 degrees added on x and 180 on y, which turns the label
        // to face the camera. The z angle is copied unchanged.
        _rot = _tr_camera.eulerAngles;
        gameObject.transform.eulerAngles = new Vector3(_rot.x + 90, _rot.y + 180, _rot.z);

        if (_number == 1 && _ninshiki_customer != _master_script._order_location1)
        {
            // Storing the value first means the block runs once per change, not once per frame.
            _ninshiki_customer = _master_script._order_location1;

            // Everything is hidden before one is shown, so the object from the previous order
            // never stays visible alongside the new one.
            _obj_customer1.SetActive(false);
            _obj_customer2.SetActive(false);
            _obj_customer3.SetActive(false);
            _obj_customer4.SetActive(false);
            _obj_customer5.SetActive(false);
            _obj_customer6.SetActive(false);
            _obj_customer7.SetActive(false);
            _obj_customer8.SetActive(false);
            _obj_customer9.SetActive(false);
            _obj_customer10.SetActive(false);
            _obj_customer11.SetActive(false);
            _obj_customer12.SetActive(false);

            // Value n shows object n. A value outside 1 to 12, such as 0, leaves every customer
            // hidden.
            if (_master_script._order_location1 == 1)
            {
                _obj_customer1.SetActive(true);
            }
            if (_master_script._order_location1 == 2)
            {
                _obj_customer2.SetActive(true);
            }
            if (_master_script._order_location1 == 3)
            {
                _obj_customer3.SetActive(true);
            }
            if (_master_script._order_location1 == 4)
            {
                _obj_customer4.SetActive(true);
            }

            if (_master_script._order_location1 == 5)
            {
                _obj_customer5.SetActive(true);
            }
            if (_master_script._order_location1 == 6)
            {
                _obj_customer6.SetActive(true);
            }
            if (_master_script._order_location1 == 7)
            {
                _obj_customer7.SetActive(true);
            }
            if (_master_script._order_location1 == 8)
            {
                _obj_customer8.SetActive(true);
            }

            if (_master_script._order_location1 == 9)
            {
                _obj_customer9.SetActive(true);
            }
            if (_master_script._order_location1 == 10)
            {
                _obj_customer10.SetActive(true);
            }
            if (_master_script._order_location1 == 11)
            {
                _obj_customer11.SetActive(true);
            }
            if (_master_script._order_location1 == 12)
            {
                _obj_customer12.SetActive(true);
            }
        }

        if (_number == 2 && _ninshiki_customer != _master_script._order_location2)
        {
            // This mirrors the first slot, but reads the second order location for labels numbered
            // 2.
            _ninshiki_customer = _master_script._order_location2;

            _obj_customer1.SetActive(false);
            _obj_customer2.SetActive(false);
            _obj_customer3.SetActive(false);
            _obj_customer4.SetActive(false);
            _obj_customer5.SetActive(false);
            _obj_customer6.SetActive(false);
            _obj_customer7.SetActive(false);
            _obj_customer8.SetActive(false);
            _obj_customer9.SetActive(false);
            _obj_customer10.SetActive(false);
            _obj_customer11.SetActive(false);
            _obj_customer12.SetActive(false);

            if (_master_script._order_location2 == 1)
            {
                _obj_customer1.SetActive(true);
            }
            if (_master_script._order_location2 == 2)
            {
                _obj_customer2.SetActive(true);
            }
            if (_master_script._order_location2 == 3)
            {
                _obj_customer3.SetActive(true);
            }
            if (_master_script._order_location2 == 4)
            {
                _obj_customer4.SetActive(true);
            }

            if (_master_script._order_location2 == 5)
            {
                _obj_customer5.SetActive(true);
            }
            if (_master_script._order_location2 == 6)
            {
                _obj_customer6.SetActive(true);
            }
            if (_master_script._order_location2 == 7)
            {
                _obj_customer7.SetActive(true);
            }
            if (_master_script._order_location2 == 8)
            {
                _obj_customer8.SetActive(true);
            }

            if (_master_script._order_location2 == 9)
            {
                _obj_customer9.SetActive(true);
            }
            if (_master_script._order_location2 == 10)
            {
                _obj_customer10.SetActive(true);
            }
            if (_master_script._order_location2 == 11)
            {
                _obj_customer11.SetActive(true);
            }
            if (_master_script._order_location2 == 12)
            {
                _obj_customer12.SetActive(true);
            }
        }
    }
}
