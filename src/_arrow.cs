/*
 * Shows _obj2 in place of _obj1 whenever _on is called, then swaps back after a short frame
 * countdown in Update.
 */
using UnityEngine;

public class _arrow : MonoBehaviour
{
    public GameObject _obj1;
    public GameObject _obj2;
    int _time = 0;
    void Start()
    {
        _obj1.SetActive(true); _obj2.SetActive(false);
    }

    void Update()
    {
        if (_time > 1) _time--;
        // _on sets _time to 12, and it counts down once per frame, so the swap back happens 11
        // frames later.
        if (_time == 1)
        {
            _time = 0;
            _obj1.SetActive(true); _obj2.SetActive(false);
        }
    }
    public void _on()
    {
        //矢印ボタンを長押し位置中の動き
        _time = 12;
        _obj2.SetActive(true); _obj1.SetActive(false);
    }
}
