/*
 * Blinks _obj on and off at random intervals. Because _time starts at 0 and _state at 1, the first
 * frame hides it.
 */
using UnityEngine;

public class _tentou_light : MonoBehaviour
{

    public GameObject _obj;

    int _time;
    int _state = 1;

    private void Start()
    {
    }

    private void Update()
    {

        // パトランプを調整する処理
        _time--;
        // The int overload of Random.Range excludes its maximum, so each wait is 10 to 59 frames.
        if (_time < 0)
        {

            // 数十フレームの範囲でランダムな次回点滅時間をセット
            _time = UnityEngine.Random.Range(10, 60);

            _state *= -1;
            if (_state == 1)
            {
                _obj.SetActive(true);
            }
            else
            {
                _obj.SetActive(false);
            }

        }

    }

}
