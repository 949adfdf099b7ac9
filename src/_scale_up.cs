/*
 * Grows the object from zero scale on each enable, adding 0.25 per frame (0, 0.25, 0.5, 0.75, 1)
 * and stopping once it reaches 1.
 */
using UnityEngine;

public class _scale_up : MonoBehaviour
{
    float _scale;

    void Start()
    {
        
    }

    void OnEnable()
    {
        _scale = 0;
        this.gameObject.transform.localScale = new Vector3(0, 0, 0);
    }

    void Update()
    {
        if(_scale < 0.9f)
        {
            _scale += 0.25f;
            this.gameObject.transform.localScale = new Vector3(_scale, _scale, _scale);
        }
        
    }
}
