/*
 * Animates two blend shapes, "a" and "u", on a face from left and right navigation input. The
 * input is edge-triggered: a press only registers from the "none" state, and it returns to "none"
 * once the stick is back inside ±0.1. Each frame updates the weights for the current mode, applies
 * them, and only then reads input, so a new mode takes effect on the next frame.
 */
using UnityEngine;

public class _pizza_face : MonoBehaviour
{
    public _master_title _master_script;

    public SkinnedMeshRenderer _rd;

    string _mode = "none";

    public string _input = "none";

    float _weight_a, _weight_u;

    int _shape_a, _shape_u;

    // Start is called before the first frame update
    void Start()
    {
        // Indices are looked up once by name from the shared mesh.
        _shape_a = _rd.sharedMesh.GetBlendShapeIndex("a");
        _shape_u = _rd.sharedMesh.GetBlendShapeIndex("u");
    }

    // Update is called once per frame
    void Update()
    {
        if (_mode == "a")
        {
            // Weight "a" falls by 10 until it is at most 10. While input is held, it then
            // alternates +5 and -10, e.g. 10, 15, 5, 10.
            if (_weight_a > 10)//右
            {
                _weight_a -= 10;
            }
            else if (_input == "none")
            {
                _mode = "none";
            }
            else
            {
                _weight_a += 5;
            }

        }
        else if (_mode == "u")//左
        {

            // Weight "u" rises by 10 until it reaches 90. While held it then dips by 5 and climbs
            // back, and weight "a" is driven down as in mode "a".
            if (_weight_u < 90)
            {
                _weight_u += 10;
            }
            else if (_input == "none")
            {
                _mode = "none";
            }
            else
            {
                _weight_u -= 5;
            }


            if (_weight_a > 10)
            {
                _weight_a -= 10;
            }
            else if (_input == "none")
            {
                _mode = "none";
            }
            else
            {
                _weight_a += 5;
            }

        }
        else
        {
            // Idle returns "u" toward 0 and raises "a" by 10 to 90, then snaps it to 100; weights
            // of 0 reach 100 in ten frames.
            if (_weight_u > 10)
            {
                _weight_u -= 10;
            }
            else
            {
                _weight_u = 0;
            }


            if (_weight_a < 90)
            {
                _weight_a += 10;
            }

            else
            {
                _weight_a = 100;
            }
        }

        _rd.SetBlendShapeWeight(_shape_a, _weight_a);
        _rd.SetBlendShapeWeight(_shape_u, _weight_u);

        if (_input == "none")
        {
            if (_master_script._input_navigate.x > 0.1f)
            {
                _input = "right";
                _right();
            }
            if (_master_script._input_navigate.x < -0.1f)
            {
                _input = "left";
                _left();
            }
        }
        else
        {
            if (_master_script._input_navigate.x > -0.1f && _master_script._input_navigate.x < 0.1f)
            {
                _input = "none";
            }
        }
    }
    void _right()
    {
        _mode = "a";
    }
    void _left()
    {
        _mode = "u";
    }
}
