/*
 * Moves its object up one unit per frame from (-500, -50) and deactivates it after 101 frames,
 * with the start position restored on enable and disable.
 */
using UnityEngine;

public class _action_image : MonoBehaviour
{
    int _time;

    void Start()
    {

    }

    void OnEnable()
    {
        gameObject.transform.localPosition = new Vector3(-500, -50, 0);
        _time = 0;
    }

    void OnDisable()
    {
        gameObject.transform.localPosition = new Vector3(-500, -50, 0);
        _time = 0;
    }

    void Update()
    {
        _time++;
        gameObject.transform.localPosition = new Vector3(-500, -50 + _time, 0);
        if (_time > 100)
        {
            gameObject.SetActive(false);
        }
    }


}
