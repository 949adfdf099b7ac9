using UnityEngine;

public class _crash_part : MonoBehaviour
{
    public Vector3 _pos;
    public Vector3 _rot;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Puts the part back at its stored pose both when enabled and when disabled, so a reused part
    /// always starts from the same place.
    /// </summary>
    private void OnEnable()
    {
        this.gameObject.transform.localPosition = _pos;
        this.gameObject.transform.localEulerAngles = _rot;
    }

    private void OnDisable()
    {
        this.gameObject.transform.localPosition = _pos;
        this.gameObject.transform.localEulerAngles = _rot;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
