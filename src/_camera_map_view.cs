/*
 * Orbits the camera around _master_script._ichi_ground at radius 600 and height 300 while the
 * angle grows each frame. It sets a yaw of -90° minus the angle and a 30° downward pitch, which
 * keeps it facing the centre.
 */
using UnityEngine;

public class _camera_map_view : MonoBehaviour
{
    public _master _master_script;
    int _kyori = 600;
    float _kakudo;
    Vector3 _ichi;
    void Start()
    {
    }

    void OnEnable()
    {
        // Each enable restarts the orbit at angle 0, on the +x side of the centre.
        _kakudo = 0;
    }
    void OnDisable()
    {

    }
    void Update()
    {
        _ichi = _master_script._ichi_ground;
        //カメラが回転前に映していたところに移動
        if (_master_script._pause == 0) _kakudo += 0.0015f * Time.deltaTime * 60;
        else _kakudo += 0.0015f;
        gameObject.transform.position = new Vector3(
            _ichi.x + _kyori * Mathf.Cos(_kakudo),
            300,
            _ichi.z + _kyori * Mathf.Sin(_kakudo)

        );
        //カメラの角度調整
        gameObject.transform.localEulerAngles = new Vector3(30, -90 + _kakudo * Mathf.Rad2Deg * -1, 0);


    }
}
