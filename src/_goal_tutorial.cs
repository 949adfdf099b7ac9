/*
 * Places a goal marker by _master_script._t_drive, scrolls its texture every frame, and sets
 * _state to 1 on the first qualifying overlap.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

using TMPro;

public class _goal_tutorial : MonoBehaviour
{

	public _master _master_script;
	public _bike _bike_script;
	public Renderer _rd;

	Vector2 _offset;

	float _ichi;
	public int _state;

	public Vector3 _pos1;
	public Vector3 _pos2;
	public Vector3 _pos3;
	public Vector3 _pos4;
	public Vector3 _pos5;
	public Vector3 _pos6;

	private void Start()
	{
	}

	private void OnEnable()
	{
		_state = 0;

		// Each position covers ten values: 1–10 use _pos1, up to 51–60 using _pos6. Any other
		// value keeps the current position.
		if(_master_script._t_drive > 0 && _master_script._t_drive < 11)
		{
			gameObject.transform.localPosition = _pos1;
		}

		if(_master_script._t_drive > 10 && _master_script._t_drive < 21)
		{
			gameObject.transform.localPosition = _pos2;
		}

		if(_master_script._t_drive > 20 && _master_script._t_drive < 31)
		{
			gameObject.transform.localPosition = _pos3;
		}

		if(_master_script._t_drive > 30 && _master_script._t_drive < 41)
		{
			gameObject.transform.localPosition = _pos4;
		}

		if(_master_script._t_drive > 40 && _master_script._t_drive < 51)
		{
			gameObject.transform.localPosition = _pos5;
		}

		if(_master_script._t_drive > 50 && _master_script._t_drive < 61)
		{
			gameObject.transform.localPosition = _pos6;
		}
	}

	private void Update()
	{
        _ichi += 0.1f;
       _offset = new Vector2(0, _ichi);
        // Renderer.material gives this renderer its own material instance, so the scroll does not
        // change the shared asset.
        _rd.material.mainTextureOffset = _offset;

	}

    void OnTriggerStay(Collider other)
    {
   		// 衝突したゲームオブジェクトのレイヤーを取得して条件分岐
  		if(other.gameObject.layer == 6 && _state == 0 && _bike_script._dead == 0)
		{
   			// Set only while _bike_script._dead is 0 and the other object is on layer 6. It stays
   			// 1 until OnEnable resets it.
   			_state = 1;
   		}



    }

}
