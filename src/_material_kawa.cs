/*
 * Swaps the material only when `_order_weather` or `_week` changes. Week 4 gets `_mt3`; otherwise
 * weather 1 gives `_mt1`, weather 2 or 3 gives `_mt2`, and any other value keeps the current
 * material. Both stored values start at 0.
 */
using UnityEngine;

public class _material_kawa : MonoBehaviour
{
	public _master _master_script;

	public Renderer _rd;
	public Material _mt1;
	public Material _mt2;
	public Material _mt3;


	int _ninshiki_weather;
	int _ninshiki_week;

	// Use this for initialization
	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
		if (_ninshiki_weather != _master_script._order_weather || _ninshiki_week != _master_script._week){
			_ninshiki_weather = _master_script._order_weather;
			_ninshiki_week = _master_script._week;
			if (_ninshiki_week == 4){
				_rd.material = _mt3;
			} else {
				if (_ninshiki_weather == 1){
					_rd.material = _mt1;
				} else if (_ninshiki_weather == 2){
					_rd.material = _mt2;
				} else if (_ninshiki_weather == 3){
					_rd.material = _mt2;
				}
			}
		}
	}
}
