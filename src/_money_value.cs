/*
 * Shows one of seven assigned objects at a time and hides the rest, and it changes only when one
 * of the public selection methods is called. The Unity callbacks are empty. Each method writes the
 * active state of all seven objects, so the result never depends on which object was shown before.
 * No state is kept between calls.
 */
using UnityEngine;

public class _money_value : MonoBehaviour
{
    public GameObject _obj10;
    public GameObject _obj20;
    public GameObject _obj30;
    public GameObject _obj40;
    public GameObject _obj50;
    public GameObject _obj70;
    public GameObject _obj100;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Nothing is reset here, so the last selection stays visible when this component is
    /// re-enabled.
    /// </summary>
    private void OnEnable()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Activates _obj10 and deactivates the other six; the methods below repeat this shape, each
    /// leaving a different single object on.
    /// </summary>
    public void _10()
    {
        _obj10.SetActive(true);
        _obj20.SetActive(false);
        _obj30.SetActive(false);
        _obj40.SetActive(false);
        _obj50.SetActive(false);
        _obj70.SetActive(false);
        _obj100.SetActive(false);
    }

    public void _20()
    {
        _obj10.SetActive(false);
        _obj20.SetActive(true);
        _obj30.SetActive(false);
        _obj40.SetActive(false);
        _obj50.SetActive(false);
        _obj70.SetActive(false);
        _obj100.SetActive(false);
    }

    public void _30()
    {
        _obj10.SetActive(false);
        _obj20.SetActive(false);
        _obj30.SetActive(true);
        _obj40.SetActive(false);
        _obj50.SetActive(false);
        _obj70.SetActive(false);
        _obj100.SetActive(false);
    }
    public void _40()
    {
        _obj10.SetActive(false);
        _obj20.SetActive(false);
        _obj30.SetActive(false);
        _obj40.SetActive(true);
        _obj50.SetActive(false);
        _obj70.SetActive(false);
        _obj100.SetActive(false);
    }
    public void _50()
    {
        _obj10.SetActive(false);
        _obj20.SetActive(false);
        _obj30.SetActive(false);
        _obj40.SetActive(false);
        _obj50.SetActive(true);
        _obj70.SetActive(false);
        _obj100.SetActive(false);
    }
    public void _60()
    {
        _obj10.SetActive(false);
        _obj20.SetActive(false);
        _obj30.SetActive(false);
        _obj40.SetActive(false);
        _obj50.SetActive(false);
        _obj70.SetActive(true);
        _obj100.SetActive(false);
    }
    public void _70()
    {
        _obj10.SetActive(false);
        _obj20.SetActive(false);
        _obj30.SetActive(false);
        _obj40.SetActive(false);
        _obj50.SetActive(false);
        _obj70.SetActive(false);
        _obj100.SetActive(true);
    }
}
