/*
 * Fills the results panel when it is enabled. It reads the three tries' times from _master_script,
 * places a crown beside the fastest valid try, and writes each time or status into its text. With
 * _order_location2 at 0, only the first time of each try is used and the second column is hidden;
 * otherwise each try is ranked by the sum of its two times. A time counts toward the crown only
 * above 0.1, so the 0 and negative status codes never win.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class _result : MonoBehaviour
{
	public _master _master_script;
	public GameObject _obj_set1;//id2以上
	public GameObject _obj_set2;//id2以上
	/// <summary>
	/// _tr_set1 is moved sideways depending on whether the second column is shown.
	/// </summary>
	public Transform _tr_set1;
	public TextMeshProUGUI _text1_1;
	public TextMeshProUGUI _text1_2;
	public TextMeshProUGUI _text2_1;
	public TextMeshProUGUI _text2_2;
	public TextMeshProUGUI _text3_1;
	public TextMeshProUGUI _text3_2;
	public TextMeshProUGUI _text_try;

	public Transform _tr_crown;
	/// <summary>
	/// Holds the best single time or pair sum found so far while OnEnable ranks the tries.
	/// </summary>
	private float _best_zantei;//仮のベスト

	// Start is called before the first frame update
	void Start()
	{
		
	}

	private void OnEnable()
	{
		if(_master_script._order_location2 == 0)
        {
			_obj_set2.SetActive(false);

			//クラウンの位置を決める。上中下
			_tr_set1.localPosition = new Vector3(100, 0, 0);
			// The crown starts far off screen at y 10000 and stays there if no try has a valid
			// time.
			_tr_crown.localPosition = new Vector3(-60, 10000, 0);
			// 1200 is the starting best, so a later try must beat it to take the crown; the first
			// try is not compared against it.
			_best_zantei = 1200;
			if(_master_script._time1_1 > 0.1f)
            {
				_best_zantei = _master_script._time1_1;
				_tr_crown.localPosition = new Vector3(-60, 60, 0);
			}

			// Strict less-than keeps the earlier try on ties. For example, times 45.3, 0 and 40.1
			// put the crown at y -55, the third row.
			if (_master_script._time2_1 > 0.1f && _master_script._time2_1 < _best_zantei)
			{
				_best_zantei = _master_script._time2_1;
				_tr_crown.localPosition = new Vector3(-60, 5, 0);
			}

			if (_master_script._time3_1 > 0.1f && _master_script._time3_1 < _best_zantei)
			{
				_best_zantei = _master_script._time3_1;
				_tr_crown.localPosition = new Vector3(-60, -55, 0);
			}
		}
		else
        {
			// With two orders, both columns are shown and set1 moves from x 100 to x 0.
			_obj_set2.SetActive(true);

			//クラウンの位置を決める。上中下
			_tr_set1.localPosition = new Vector3(0, 0, 0);
			_tr_crown.localPosition = new Vector3(-60, 10000, 0);
			_best_zantei = 1200;
			// A try counts only if both its times are valid, so one failed leg, such as 30.2 with
			// -100, removes that try from the crown.
			if (_master_script._time1_1 > 0.1f && _master_script._time1_2 > 0.1f)
			{
				_best_zantei = _master_script._time1_1 + _master_script._time1_2;
				_tr_crown.localPosition = new Vector3(-155, 60, 0);
			}

			if (_master_script._time2_1 > 0.1f && _master_script._time2_2 > 0.1f
				&& _master_script._time2_1 + _master_script._time2_2 < _best_zantei)
			{
				_best_zantei = _master_script._time2_1 + _master_script._time2_2;
				_tr_crown.localPosition = new Vector3(-155, 5, 0);
			}

			if (_master_script._time3_1 > 0.1f && _master_script._time3_2 > 0.1f
				&& _master_script._time3_1 + _master_script._time3_2 < _best_zantei)
			{
				_best_zantei = _master_script._time3_1 + _master_script._time3_2;
				_tr_crown.localPosition = new Vector3(-155, -55, 0);
			}
		}

		//tryテキスト
		if (_master_script._try == 1) _text_try.text = "TRY 1/3";
		// A _try outside 1 to 3 leaves _text_try unchanged.
		if (_master_script._try == 2) _text_try.text = "TRY 2/3";
		if (_master_script._try == 3) _text_try.text = "TRY 3/3";

		//タイムテキスト
		if (Mathf.Abs(_master_script._time1_1) < 0.1f) _text1_1.text = "-";
		else if (Mathf.Abs(_master_script._time1_1 + 10) < 0.1f) _text1_1.text = "Quit";//-10はリタイア
		else if (Mathf.Abs(_master_script._time1_1 + 100) < 0.1f) _text1_1.text = "Crash";//-100はクラッシュアウト
		else if (Mathf.Abs(_master_script._time1_1 + 1000) < 0.1f) _text1_1.text = "OB";//-1000はOBでリタイア
		else if (Mathf.Abs(_master_script._time1_1 + 10000) < 0.1f) _text1_1.text = "Sank";//-10000は沈没
		else _text1_1.text = _master_script._time1_1.ToString("f1") + "s";

		// Every slot is decoded the same way, comparing within 0.1 so that float values match the
		// codes. A 0 shows '-', each negative code shows its status word, and any other value
		// shows one decimal, e.g. 37.46 shows '37.5s'.
		if (Mathf.Abs(_master_script._time1_2) < 0.1f) _text1_2.text = "-";
		else if (Mathf.Abs(_master_script._time1_2 + 10) < 0.1f) _text1_2.text = "Quit";//-10はリタイア
		else if (Mathf.Abs(_master_script._time1_2 + 100) < 0.1f) _text1_2.text = "Crash";//-100はクラッシュアウト
		else if (Mathf.Abs(_master_script._time1_2 + 1000) < 0.1f) _text1_2.text = "OB";//-1000はOBでリタイア
		else if (Mathf.Abs(_master_script._time1_2 + 10000) < 0.1f) _text1_2.text = "Sank";//-10000は沈没
		else _text1_2.text = _master_script._time1_2.ToString("f1") + "s";

		if (Mathf.Abs(_master_script._time2_1) < 0.1f) _text2_1.text = "-";
		else if (Mathf.Abs(_master_script._time2_1 + 10) < 0.1f) _text2_1.text = "Quit";//-10はリタイア
		else if (Mathf.Abs(_master_script._time2_1 + 100) < 0.1f) _text2_1.text = "Crash";//-100はクラッシュアウト
		else if (Mathf.Abs(_master_script._time2_1 + 1000) < 0.1f) _text2_1.text = "OB";//-1000はOBでリタイア
		else if (Mathf.Abs(_master_script._time2_1 + 10000) < 0.1f) _text2_1.text = "Sank";//-10000は沈没
		else _text2_1.text = _master_script._time2_1.ToString("f1") + "s";

		if (Mathf.Abs(_master_script._time2_2) < 0.1f) _text2_2.text = "-";
		else if (Mathf.Abs(_master_script._time2_2 + 10) < 0.1f) _text2_2.text = "Quit";//-10はリタイア
		else if (Mathf.Abs(_master_script._time2_2 + 100) < 0.1f) _text2_2.text = "Crash";//-100はクラッシュアウト
		else if (Mathf.Abs(_master_script._time2_2 + 1000) < 0.1f) _text2_2.text = "OB";//-1000はOBでリタイア
		else if (Mathf.Abs(_master_script._time2_2 + 10000) < 0.1f) _text2_2.text = "Sank";//-10000は沈没
		else _text2_2.text = _master_script._time2_2.ToString("f1") + "s";

		if (Mathf.Abs(_master_script._time3_1) < 0.1f) _text3_1.text = "-";
		else if (Mathf.Abs(_master_script._time3_1 + 10) < 0.1f) _text3_1.text = "Quit";//-10はリタイア
		else if (Mathf.Abs(_master_script._time3_1 + 100) < 0.1f) _text3_1.text = "Crash";//-100はクラッシュアウト
		else if (Mathf.Abs(_master_script._time3_1 + 1000) < 0.1f) _text3_1.text = "OB";//-1000はOBでリタイア
		else if (Mathf.Abs(_master_script._time3_1 + 10000) < 0.1f) _text3_1.text = "Sank";//-10000は沈没
		else _text3_1.text = _master_script._time3_1.ToString("f1") + "s";

		if (Mathf.Abs(_master_script._time3_2) < 0.1f) _text3_2.text = "-";
		else if (Mathf.Abs(_master_script._time3_2 + 10) < 0.1f) _text3_2.text = "Quit";//-10はリタイア
		else if (Mathf.Abs(_master_script._time3_2 + 100) < 0.1f) _text3_2.text = "Crash";//-100はクラッシュアウト
		else if (Mathf.Abs(_master_script._time3_2 + 1000) < 0.1f) _text3_2.text = "OB";//-1000はOBでリタイア
		else if (Mathf.Abs(_master_script._time3_2 + 10000) < 0.1f) _text3_2.text = "Sank";//-10000は沈没
		else _text3_2.text = _master_script._time3_2.ToString("f1") + "s";
	}
}
