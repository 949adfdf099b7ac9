/*
 * Blinks _tr_press by moving it between the origin and y 10000 every 30 frames. It starts hidden
 * because _state flips from 1 to -1 on the first frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

public class _press_start : MonoBehaviour
{

	public Transform _tr_press;

	int _time;
	int _state = 1;

	private void Start()
	{
	}

	private void Update()
	{

		if(_time == 0)
		{
			_time = 30;

			_state *= -1;

			if(_state == 1)
			{
				_tr_press.localPosition = new Vector3(0, 0, 0);
			}

			if(_state == -1)
			{
				_tr_press.localPosition = new Vector3(0, 10000, 0);
			}

		}

		if(_time > 0) {_time--;}

	}

}
