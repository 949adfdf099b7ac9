/*
 * On each change of `_bike_script._dead`, `_state` becomes 1 if the new value is 4, else 0. While
 * `_state` is 1 and the object is below y -8.867608, each frame pushes `_rb` up by `_power` and
 * right by 0.3×`_power`.
 */
using UnityEngine;

public class _kawanagare : MonoBehaviour
{
	public _bike _bike_script;

	int _ninshiki;

	public Rigidbody _rb;

	public int _state;

	public float _power = 20f;
	// Use this for initialization
	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
		if (_ninshiki != _bike_script._dead){
			_ninshiki = _bike_script._dead;
			if (_ninshiki == 4){
				_state = 1;
			} else {
				_state = 0;
			}
		}
		if (_state == 1){
			if (gameObject.transform.position.y < - 8.867608f){
				_rb.AddForce(Vector3.up * _power);
				_rb.AddForce(Vector3.right * _power * 0.3f);
			}
		}
	}
}
