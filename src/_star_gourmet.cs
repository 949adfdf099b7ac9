/*
 * Reveals a second and third star for one order slot, chosen by _number, according to how many
 * stars that slot's _order_location gives. Locations 1, 2, 7 and 8 give one star; 3, 4, 9 and 10
 * give two; 5, 6, 11 and 12 give three. Any other location leaves the last value in place.
 * Whenever the count changes, the stars are hidden and the reveal restarts.
 */
using UnityEngine;

public class _star_gourmet : MonoBehaviour
{
	public _master _master_script;
	public int _number = 1;
	private int _gourmet;//0なら星なし、1なら星1個……
	private int _ninshiki_gourmet;

	public GameObject _obj_star2;
	public GameObject _obj_star3;

	private int _time;

	// Start is called before the first frame update
	void Start()
	{
		_time = 0;
		_obj_star2.SetActive(false);
		_obj_star3.SetActive(false);
	}
	private void OnDisable()
	{
		// OnDisable rewinds the reveal but keeps _ninshiki_gourmet, so re-enabling replays the
		// reveal for the same count.
		_time = 0;
		_obj_star2.SetActive(false);
		_obj_star3.SetActive(false);
	}
	// Update is called once per frame
	void Update()
	{

		//ピザごとに星を持ってるかの確認。星1個ならgourmetは1、星2個なら2
		if (_number == 1)
		{
			if (_master_script._order_location1 == 1 || _master_script._order_location1 == 2 || _master_script._order_location1 == 7 || _master_script._order_location1 == 8)
			{
				_gourmet = 1;
			}

			if (_master_script._order_location1 == 3 || _master_script._order_location1 == 4 || _master_script._order_location1 == 9 || _master_script._order_location1 == 10)
			{
				_gourmet = 2;
			}

			if (_master_script._order_location1 == 5 || _master_script._order_location1 == 6 || _master_script._order_location1 == 11 || _master_script._order_location1 == 12)
			{
				_gourmet = 3;
			}
		}

		if (_number == 2)
		{
			if (_master_script._order_location2 == 1 || _master_script._order_location2 == 2 || _master_script._order_location2 == 7 || _master_script._order_location2 == 8)
			{
				_gourmet = 1;
			}
			if (_master_script._order_location2 == 3 || _master_script._order_location2 == 4 || _master_script._order_location2 == 9 || _master_script._order_location2 == 10)
			{
				_gourmet = 2;
			}

			if (_master_script._order_location2 == 5 || _master_script._order_location2 == 6 || _master_script._order_location2 == 11 || _master_script._order_location2 == 12)
			{
				_gourmet = 3;
			}
		}

		if (_ninshiki_gourmet != _gourmet)
		{
			_ninshiki_gourmet = _gourmet;
			_time = 0;
			_obj_star2.SetActive(false);
			_obj_star3.SetActive(false);
		}

		//星2個（銀星）を点灯する時
		if (_time < 3 && _gourmet > 1)
		{
			_time++;
		}
		else if (_time == 3 && _gourmet > 1)
		{
			_obj_star2.SetActive(true);
			_time++;
		}
		//星3個（金星）まで
		else if (_time < 6 && _gourmet > 2)
		{
			_time++;
		}
		else if (_time == 6 && _gourmet > 2)
		{
			_obj_star3.SetActive(true);
		}
	}
}
