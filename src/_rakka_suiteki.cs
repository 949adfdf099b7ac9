/*
 * Moves a falling drop down in local space, starting at height _takasa_kijun and a random x
 * between -9 and 9, drifting sideways and easing its tilt toward a randomly chosen angle. Every 16
 * frames it picks a new random value. That value sets the tilt target and, while
 * _yogore_script._time is below its _time_kijun, spawns a _mask copy under _tr_parent. Falling
 * below -6 deactivates it, and OnEnable resets it for reuse.
 */
using UnityEngine;

public class _rakka_suiteki : MonoBehaviour
{
	public _yogore _yogore_script;
	private float _yoko;
	private float _sokudo_yoko;
	private int _state;
	private float _random;

	/// <summary>
	/// 角度変化にタイムラグ用
	/// </summary>
	private int _time;
	public GameObject _mask;
	public Transform _tr_parent;

	private float _kaiten_mokuhyo;
	private float _kaiten;
	private float _takasa = 600;//_takasa_kijunの値が入る
	public float _takasa_kijun = 600;

	// Start is called before the first frame update
	void Start()
	{
		
	}
	private void OnEnable()
	{
		_takasa = _takasa_kijun;
		_state = 0;
		_time = 10;
		_yoko = Random.Range(-9f, 9f);
		_sokudo_yoko = 0;
	}
	// Update is called once per frame
	void Update()
	{
		if (_time == 0)
		{
			_time = 15;
			_random = Random.Range(-1f, 1f);
			if (Mathf.Abs(_random) < 0.5f) _random = 0;

			if(_yogore_script._time < _yogore_script._time_kijun)
			{
				Instantiate(_mask, transform.position, transform.rotation, _tr_parent);
			}
			_kaiten_mokuhyo = _random * 10;
		}
		else
		{
			_time--;
		}
		// Sideways speed slows the fall: with _sokudo_yoko at 0.01, the drop sinks 0.02 - 0.005 =
		// 0.015 per frame.
		_takasa -= 0.02f - Mathf.Abs(_sokudo_yoko)/2;
		_yoko += _sokudo_yoko + _random * 0.001f;
		gameObject.transform.localPosition = new Vector3(_yoko, _takasa, 9);

		if (_takasa < -6)
        {
			gameObject.SetActive(false);
        }
		// Each of the six height thresholds adds its small nudge to sideways speed once, in order
		// from top to bottom.
		if (_state == 0 && _takasa < 4.5f)
		{
			_state++;
			_sokudo_yoko += _random * 0.001f;
		}

		if (_state == 1 && _takasa < 3)
		{
			_state++;
			_sokudo_yoko += _random * 0.001f;
		}

		if (_state == 2 && _takasa < 1)
		{
			_state++;
			_sokudo_yoko += _random * 0.001f;
		}

		if (_state == 3 && _takasa < -1)
		{
			_state++;
			_sokudo_yoko += _random * 0.001f;
		}

		if (_state == 4 && _takasa < -3)
		{
			_state++;
			_sokudo_yoko += _random * 0.001f;
		}

		if (_state == 5 && _takasa < -4.5f)
		{
			_state++;
			_sokudo_yoko += _random * 0.001f;
		}

		if(Mathf.Abs(_kaiten_mokuhyo - _kaiten) > 1)
        {
			_kaiten += (_kaiten_mokuhyo - _kaiten) / 10;
		}
		gameObject.transform.localEulerAngles = new Vector3(0, 0, _kaiten);
	}
}
