/*
 * Plays a cash sound, moves this object up one unit per frame from its start point, and switches
 * itself off after 60 frames.
 */
using UnityEngine;

public class _coin_kyuryo : MonoBehaviour
{
    private int _time = 0, _takasa = 0;
    public AudioSource _as;
    public AudioClip _se_cash;

    Vector3 _ichi_syoki = new Vector3(-630, -320, 0);

    void Start()
    {
        
    }

    void OnEnable()
    {
        _time = 0;
        this.gameObject.transform.localPosition = _ichi_syoki;
        _as.PlayOneShot(_se_cash);
    }

    void Update()
    {
        _time++;
        // Frame 1 gives a height of -319 and frame 60 gives -260, which is when the object
        // disables itself.
        _takasa = _time - 320;

        this.gameObject.transform.localPosition = new Vector3(-630, _takasa, 0);

        if(_time >= 60)
        {
            this.gameObject.SetActive(false);
        }
    }
}
