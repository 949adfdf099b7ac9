/*
 * Each time it is enabled, shrinks a star from scale 3 over 15 frames and plays _se_star once when
 * the shrink ends.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class _star_kekka : MonoBehaviour
{
    float _size = 1;
    int _time;
    public AudioSource _as;
    public AudioClip _se_star;
    void Start()
    {
    }
    void OnEnable()
    {
        _time = 0;
        _size = 2f;
        gameObject.transform.localScale = new Vector3(3, 3, 1);
    }
    void Update()
    {
        if (_time < 15) _time++;
        // The extra increment makes this fire only once. _time then stays at 16, so the final
        // scale is 3 − 2·16/15 ≈ 0.87.
        if (_time == 15) { _time++; _as.PlayOneShot(_se_star); }
        _size = 3 - (_time / 15f) * 2;
        gameObject.transform.localScale = new Vector3(_size, _size, 1);
    }
}
