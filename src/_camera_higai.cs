/*
 * Steps through up to five cameras on a frame counter, then sets _black_script._state to 1 once.
 * OnEnable shows only _camera1. Every 150 Update calls _state advances to the next camera, and a
 * missing _camera3, _camera4 or _camera5 jumps straight to state 10.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

public class _camera_higai : MonoBehaviour
{

	public _black _black_script;

	int _time;
	int _state = 1;

	public GameObject _camera1;
	public GameObject _camera2;
	public GameObject _camera3;
	public GameObject _camera4;
	public GameObject _camera5;

	private void Start()
	{
	}

	private void OnEnable()
	{

		// Starting at -69 makes the first switch wait 219 frames; later switches wait 150.
		_time = -69; // ロード中だと思うから
		_state = 1;

		_camera1.SetActive(true);
		_camera2.SetActive(false);

		// 有無チェック 無ければ非表示
		if(_camera3 != null)
		{
			_camera3.SetActive(false);
		}

		if(_camera4 != null)
		{
			_camera4.SetActive(false);
		}

		if(_camera5 != null)
		{
			_camera5.SetActive(false);
		}

	}

	private void Update()
	{

		_time++;

		// 150フレーム毎にカメラチェンジ
		if(_time >= 150)
		{
			_time = 0;

			_state++;

			// 雰囲気のカメラ
			if(_state == 2)
			{
				_camera1.SetActive(false);
				_camera2.SetActive(true);
			}

			// 雰囲気のカメラ
			if(_state == 3)
			{

				if(_camera3 != null)
				{
					_camera2.SetActive(false);
					_camera3.SetActive(true);
				}
				else
				{
					// ゲームスタート
					_state = 10;
				}

			}

			// 雰囲気のカメラ
			if(_state == 4)
			{

				if(_camera4 != null)
				{
					_camera3.SetActive(false);
					_camera4.SetActive(true);
				}
				else
				{
					// ゲームスタート
					_state = 10;
				}

			}

			// 雰囲気のカメラ
			if(_state == 5)
			{

				if(_camera5 != null)
				{
					_camera4.SetActive(false);
					_camera5.SetActive(true);
				}
				else
				{
					// ゲームスタート
					_state = 10;
				}

			}

			// ゲームスタート
			if(_state == 6)
			{
				_state = 10;
			}
			// Reached once. After that _state keeps rising past 10 every 150 frames and no branch
			// matches again.
			if(_state == 10)
			{
				_black_script._state = 1;
			}

		}

	}

}
