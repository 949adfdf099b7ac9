/*
 * Drifts this object very slowly in x and y each frame and flickers its thin scale between two
 * widths on alternate frames. The per-frame drift is inversely proportional to the absolute
 * starting height, so objects further from y 0 move more slowly.
 */
using UnityEngine;

public class _chiri : MonoBehaviour
{
    private float _sokudo = 0.0000030f;
    private int _state = 1;
    private Vector3 _pos, _pos_syoki;
    private float _kyori;

    // Start is called before the first frame update
    void Start()
    {
        _pos = this.gameObject.transform.localPosition;
        _pos_syoki = _pos;

        _kyori = Mathf.Abs(_pos.y);
        // The small addition keeps the divisor nonzero when the start height is 0.
        _kyori += 0.00001f;
    }

    // これ無しだと、次回起動時に初期位置なのにTableで1だったりする
    private void OnDisable()
    {
        // Restores the start position when disabled, so the drift begins again from the same
        // place.
        this.gameObject.transform.localPosition = _pos_syoki;
    }

    // Update is called once per frame
    void Update()
    {
        _pos = this.gameObject.transform.localPosition;
        // Example: a start height of 1 moves about 0.000003 in x and 0.000001 in y per frame.
        this.gameObject.transform.localPosition = new Vector3(_pos.x + _sokudo / _kyori, _pos.y + _sokudo / (_kyori * 3f), _pos.z);

        // _state flips between 1 and -1 every frame; because it starts at 1, the first frame uses
        // the wider scale.
        _state = _state * -1;

        if(_state == 1)
        {
            this.gameObject.transform.localScale = new Vector3(0.0001f, 1f, 0.0001f);
        }
        else
        {
            this.gameObject.transform.localScale = new Vector3(0.0002f, 1f, 0.0002f);
        }
    }
}
