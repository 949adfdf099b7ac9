/*
 * After a 20-frame warm-up, shows _obj when _master_script._fps drops below 48 and hides it once
 * fps reaches 60. Showing it also switches on the master's fps display.
 */
using UnityEngine;

public class _keikoku_fps : MonoBehaviour
{
	public _master_title _master_script;
	public GameObject _obj;
	int _state = 1;//1ならOK、0なら表示中
	private int _time;

	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
		if(_time < 20)
        {
			_time++;
        }
        else
        {

			if (_state == 1 && _master_script._fps < 48)
			{
				_state = 0;
				_obj.SetActive(true);
				_master_script._show_fps = true;
				_master_script._obj_fps.SetActive(true);
			}

			if (_state == 0 && _master_script._fps >= 60)
			{
				_state = 1;
				_obj.SetActive(false);
			}
		}
	}
}
