/*
 * Runs a timed overlay effect: setting the public _time to 0 shows _obj_all plus, by _type, all
 * four child objects (0), all but _obj_yogore (1), or just the two drop objects (any other value).
 * _time then counts up each frame, and at 1000 everything is hidden and _time returns to the idle
 * value -1.
 */
using UnityEngine;

public class _suiteki_kanri : MonoBehaviour
{
	public int _time;
	public int _type;//0なら最後に出る全体マスク、1なら推奨速度失敗用のオーバーレイ（起動時と晴れ天気時出る）

	public GameObject _obj_all;
	public GameObject _obj_yogore;
	public GameObject _obj_suiteki_zentai;

	//水滴の内側、外側の水滴
	public GameObject _obj_suiteki1;
	public GameObject _obj_suiteki2;
	
	// Start is called before the first frame update
	void Start()
	{
		_syokika();
	}
	private void OnEnable()
	{
		// Enabling resets _time to -1, so a start requested while the object was disabled is
		// dropped.
		_time = -1;
	}

	// Update is called once per frame
	void Update()
	{
		//演出を始める時
		if(_time == 0)
		{
			_time = 1;
			_obj_all.SetActive(true);

            //typeによって
            if (_type == 0)
            {
				_obj_yogore.SetActive(true);
				_obj_suiteki_zentai.SetActive(true);
				_obj_suiteki1.SetActive(true);
				_obj_suiteki2.SetActive(true);
			}
            else if (_type == 1)
            {
				_obj_suiteki_zentai.SetActive(true);
				_obj_suiteki1.SetActive(true);
				_obj_suiteki2.SetActive(true);
			}
            else
            {
				_obj_suiteki1.SetActive(true);
				_obj_suiteki2.SetActive(true);
			}
		}

		//演出中
		if (_time > 0 && _time < 1000)
		{
			_time++;
		}

		//演出終了
		if (_time >= 1000)
		{
			_time = -1;
			_obj_yogore.SetActive(false);
			_obj_suiteki_zentai.SetActive(false);
			_obj_suiteki1.SetActive(false);
			_obj_suiteki2.SetActive(false);
			_obj_all.SetActive(false);
		}
	}

	public void _syokika()
    {
		_time = -1;
		_obj_yogore.SetActive(false);
		_obj_suiteki_zentai.SetActive(false);
		_obj_suiteki1.SetActive(false);
		_obj_suiteki2.SetActive(false);
		_obj_all.SetActive(false);
    }
}
