using UnityEngine;

public class _ashioto : MonoBehaviour
{
    public AudioSource _as;
    public AudioClip _se_ashioto;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Plays the step sound only when the touched collider is on layer 30.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 30)
        {
            _as.PlayOneShot(_se_ashioto);
        }
    }
}
