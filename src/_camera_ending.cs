using UnityEngine;

/// <summary>
/// Every Unity message method here is empty, so attaching this has no effect.
/// </summary>
public class _camera_ending : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnEnable()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
