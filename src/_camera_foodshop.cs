using UnityEngine;

/// <summary>
/// The shop and its UI follow this object: enabling or disabling it shows or hides both.
/// </summary>
public class _camera_foodshop : MonoBehaviour
{
    public GameObject _obj_foodshop;
    public GameObject _obj_UI;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnEnable()
    {
        _obj_foodshop.SetActive(true);
        _obj_UI.SetActive(true);
    }

    private void OnDisable()
    {
        _obj_foodshop.SetActive(false);
        _obj_UI.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
