/*
 * Slides a card in from the left each time it is enabled. It refreshes its two sticky notes only
 * when the master's _money, or the sum of _star_day1 to _star_day5, has changed since the last
 * refresh. Each refresh shows one of three note objects at random, tints all three of that group's
 * images to match, and writes the value into its text.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;

public class _staffcard : MonoBehaviour
{
	public _master _master_script;
	public Vector3 _pos;
	private int _random;

	//金ホイールに付いてるふせん
	public GameObject _obj_fusen1_1;
	public GameObject _obj_fusen1_2;
	public GameObject _obj_fusen1_3;

	//銀星に付いてるふせん
	public GameObject _obj_fusen2_1;
	public GameObject _obj_fusen2_2;
	public GameObject _obj_fusen2_3;

	private float _time;

	//金ホイールに付いてるふせん
	public Image _img1_1;
	public Image _img1_2;
	public Image _img1_3;

	//銀星に付いてるふせん
	public Image _img2_1;
	public Image _img2_2;
	public Image _img2_3;

	/// <summary>
	/// The -1 starting caches force both notes to refresh on the first enable, unless the value
	/// itself is -1.
	/// </summary>
	int _ninshiki_money = -1;
	int _ninshiki_star = -1;
	Color _color1;
	Color _color2;

	public TextMeshProUGUI _txt_name;//ドライバーの名前
	public TextMeshProUGUI _txt_money;//ゴールドホイール
	public TextMeshProUGUI _txt_star;//ゴールドレコード
	public TMP_FontAsset _font_jp;
	public TMP_FontAsset _font_ch;
	// Start is called before the first frame update
	void Start()
	{
		
	}
	private void OnEnable()
	{
		// While the notes are refreshed, the card is parked at y 100000; afterwards it is placed
		// 650 units left of _pos.
		this.gameObject.transform.localPosition = new Vector3(0, 100000, 0);

		if (_ninshiki_money != _master_script._money)
		{
			_ninshiki_money = _master_script._money;
			_fusen_money();
		}

		if (_ninshiki_star != (_master_script._star_day1 + _master_script._star_day2 + _master_script._star_day3 + _master_script._star_day4 + _master_script._star_day5))
		{
			_ninshiki_star = _master_script._star_day1 + _master_script._star_day2 + _master_script._star_day3 + _master_script._star_day4 + _master_script._star_day5;
			_fusen_star();
		}

		this.gameObject.transform.localPosition = new Vector3(_pos.x - 650, _pos.y, _pos.z);
		_time = -150;
	}

	// Update is called once per frame
	void Update()
	{
		// _time starts at -150 and shrinks by 10% each frame: -150, -135, -121.5 and so on. After
		// 33 frames it reaches about -4.63, which is above -5, so the card stops about 4.6 units
		// left of _pos. On the first frame the card jumps from 650 left to 135 left.
		if (_time < -5)
		{
			_time *= 0.9f;
			this.gameObject.transform.localPosition = new Vector3(_pos.x + _time, _pos.y, _pos.z);
		}
	}
	void _fusen_money()
	{
		_obj_fusen1_1.SetActive(false);
		_obj_fusen1_2.SetActive(false);
		_obj_fusen1_3.SetActive(false);

		_random = Random.Range(0, 3);
		if (_random == 0)
		{
			_obj_fusen1_1.SetActive(true);
			_color1 = new Color(1, 0.7f, 0.7f, 1);
		}
		else if (_random == 1)
		{
			_obj_fusen1_2.SetActive(true);
			_color1 = new Color(0.7f, 0.7f, 1, 1);
		}
		else
		{
			_obj_fusen1_3.SetActive(true);
			_color1 = new Color(0.7f, 1, 0.7f, 1);
		}

		_img1_1.color = _color1;
		_img1_2.color = _color1;
		_img1_3.color = _color1;

		// Each format has as many digits as the values in its range already have, so 7 prints '7'
		// and 250 prints '250', with no padding added.
		if(_master_script._money < 10)_txt_money.text = _master_script._money.ToString("0");
		else if (_master_script._money < 100) _txt_money.text = _master_script._money.ToString("00");
		else if (_master_script._money < 1000) _txt_money.text = _master_script._money.ToString("000");
		else _txt_money.text = _master_script._money.ToString("0000");
	}
	void _fusen_star()
	{
		_obj_fusen2_1.SetActive(false);
		_obj_fusen2_2.SetActive(false);
		_obj_fusen2_3.SetActive(false);

		_random = Random.Range(0, 3);
		if (_random == 0)
		{
			_obj_fusen2_1.SetActive(true);
			_color2 = new Color(0.7f, 1, 0.7f, 1);
		}
		else if (_random == 1)
		{
			_obj_fusen2_2.SetActive(true);
			_color2 = new Color(1, 0.7f, 0.7f, 1);
		}
		else
		{
			_obj_fusen2_3.SetActive(true);
			_color2 = new Color(0.7f, 0.7f, 1, 1);
		}

		_img2_1.color = _color2;
		_img2_2.color = _color2;
		_img2_3.color = _color2;

		if (_ninshiki_star < 10) _txt_star.text = _ninshiki_star.ToString("0");
		else _txt_star.text = _ninshiki_star.ToString("00");
	}
}
