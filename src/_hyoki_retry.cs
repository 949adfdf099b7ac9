/*
 * Each time it is enabled, shows the grey retry overlay when _try is at least 3 and _order_pizza1
 * is nonzero, and hides it otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class _hyoki_retry : MonoBehaviour
{
    public _master _master_script;
    public GameObject _retry_gray;
    void Start()
    {
    }
    void OnEnable()
    {
        if (_master_script._try >= 3 && _master_script._order_pizza1 != 0)
        {
            _retry_gray.SetActive(true);
        }
        else _retry_gray.SetActive(false);
    }
    void Update()
    {

    }
}
