/*
 * Grows the object from 0.5 scale on enable to about 1.47 over 30 frames, then leaves it there.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

public class _clear_tutorial : MonoBehaviour
{
	public int _time = 30;

	private void Start()
	{
	}

	private void OnEnable()
	{
		_time = 60;
		gameObject.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
	}

	private void OnDisable()
	{
		_time = 60;
	}

	private void Update()
	{
		if(_time > 0) {_time--;}
		// At _time 59 the scale is about 0.53 and at 31 about 1.47; from 30 down it no longer
		// changes.
		if(_time > 30) {gameObject.transform.localScale = new Vector3(1.5f - ((float)_time - 30)/30, 1.5f - ((float)_time - 30)/30, 1.5f - ((float)_time - 30)/30);}
	}
}
