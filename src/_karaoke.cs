/*
 * Steps through the six objects _1 to _6, keeping one of them active at a time, as the time read
 * from _master_script._as passes 4.5, 8.5, 12.5, 16 and 20.5. It also switches between three
 * camera objects at stages 3 and 5 and on wrap-around. The checks run in order within one Update,
 * so a large jump in time can advance several stages in a single frame.
 */
using UnityEngine;

public class _karaoke : MonoBehaviour
{
	public _master_title _master_script;
	public GameObject _1;
	public GameObject _2;
	public GameObject _3;
	public GameObject _4;
	public GameObject _5;
	public GameObject _6;//終わりだよー

	public GameObject _obj_camera1;
	public GameObject _obj_camera2;
	public GameObject _obj_camera3;

	int _state = 1;

	void Start()
	{
		_state = 1;
		_6.SetActive(false);
		_1.SetActive(true);

		_obj_camera1.SetActive(true);
		_obj_camera2.SetActive(false);
	}

	// Update is called once per frame
	void Update()
	{
		if (_state == 1 && _master_script._as.time > 4.5f)
		{
			_state = 2;
			_1.SetActive(false);
			_2.SetActive(true);
		}

		if (_state == 2 && _master_script._as.time > 8.5f)
		{
			_state = 3;
			_2.SetActive(false);
			_3.SetActive(true);

			_obj_camera1.SetActive(true);
			_obj_camera2.SetActive(false);
			_obj_camera3.SetActive(false);
		}

		if (_state == 3 && _master_script._as.time > 12.5f)
		{
			_state = 4;
			_3.SetActive(false);
			_4.SetActive(true);
		}

		if (_state == 4 && _master_script._as.time > 16f)
		{
			_state = 5;
			_4.SetActive(false);
			_5.SetActive(true);

			_obj_camera2.SetActive(true);
			_obj_camera1.SetActive(false);
			_obj_camera3.SetActive(false);
		}

		if (_state == 5 && _master_script._as.time > 20.5f)
		{
			_state = 6;
			_5.SetActive(false);
			_6.SetActive(true);
		}

		// Stage 6 returns to stage 1 only once the time falls back under 1, as on a restart of
		// playback. From then on, stage 1 starts on _obj_camera3, while Start picks _obj_camera1.
		if (_state == 6 && _master_script._as.time < 1)
		{
			_state = 1;
			_6.SetActive(false);
			_1.SetActive(true);

			_obj_camera3.SetActive(true);
			_obj_camera1.SetActive(false);
			_obj_camera2.SetActive(false);
		}
	}
}
