/*
 * Drives the pre-start sequence through states 0 to 4, using _master_script's camera timer and
 * state together with _UI_script._state_ready. The sequence is the wind sound and retry banner,
 * then the all-green signal, then a growing GO sign. The states advance even when _t_drive is
 * neither 0 nor 100, but the sounds and signs are then skipped. _syokika resets the sequence to
 * state 0.
 */
using UnityEngine;

public class _start : MonoBehaviour
{
	public _master _master_script;
	public _UI_action _UI_script;

	public AudioSource _as;
	public AudioClip _se_allgreen;
	public AudioClip _se_go;
	public AudioClip _se_wind1;

	public GameObject _allgreen;
	public GameObject _go;//GOの確認
	public GameObject _2ndrun;//ピザ1もしくは2クリア後
	public GameObject _3rdrun;//ピザ1もしくは2クリア後
	public Transform _tr_go;//GOの確認

	private int _state;
	private int _time;
	// Start is called before the first frame update
	void Start()
	{
		_syokika();
	}

	// Update is called once per frame
	void Update()
	{
		//カメラ回転終わり。f1f2ビュー中に実行
		if (_state == 0 && _master_script._time_camera > 0 && _master_script._state == 1)
		{
			_state = 1;
			//ドラフトビューの時は始まらない
			if (_master_script._t_drive == 0 || _master_script._t_drive == 100)
			{
				if (_master_script._try == 2 && _master_script._order_pizza1 != 0) _2ndrun.SetActive(true);
				if (_master_script._try == 3 && _master_script._order_pizza1 != 0) _3rdrun.SetActive(true);
				
				//風の音を再生
				_as.PlayOneShot(_se_wind1);
			}
		}

		//エンジン始動。
		if (_state == 1 && _master_script._time_camera == 0 && _master_script._state == 1 &&
			_UI_script._state_ready == 0)
		{
			_state = 2;

			//ドラフトビューの時は始まらない
			if (_master_script._t_drive == 0 || _master_script._t_drive == 100)
			{
				_2ndrun.SetActive(false);
				_3rdrun.SetActive(false);

				_as.PlayOneShot(_se_allgreen);
				_allgreen.SetActive(true);
			}
		}

		//スタート
		if (_state == 2 && _master_script._state == 2)
		{
			_state = 3;

			//ドラフトビューの時は始まらない
			if (_master_script._t_drive == 0 || _master_script._t_drive == 100)
			{
				_allgreen.SetActive(false);
				_go.SetActive(true);
				_as.PlayOneShot(_se_go);

				_time = 20;
			}
			else
			{
				_time = 1;//すぐ指定の大きさになるように
			}
		}

		//GOの確認画面
		if (_state == 3)
		{
			// This block also runs in the frame that entered state 3, so the GO sign starts at
			// scale 0.2 with _time at 19. It reaches 2.0 as _time hits 1, which is the same frame
			// it is hidden and state 4 is reached.
			if (_time > 1)
			{
				_time--;

				_tr_go.localScale = new Vector3(0.1f + (20 - _time) / 10f, 0.1f + (20 - _time) / 10f, 1);
			}

			if (_time == 1)
			{
				_time = 0;
				_state = 4;
				_go.SetActive(false);
			}
		}
	}

	public void _syokika()
    {
		_state = 0;

		_allgreen.SetActive(false);
		_go.SetActive(false);
		_tr_go.localScale = new Vector3(1, 1 ,1);
	}
}
