/*
 * Fills _img while _UI_script._pressed_submit is nonzero, at 0.02 per frame, so about 50 frames to
 * full, and sets _state to 2 once full.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

using TMPro; // UGUI使う場合,using UnityEngine.UIの代わりに追加したよね,Text代わりにTextMeshProUGUI,Text Mesh Pro宣言しなきゃ

public class _skip_tutorial : MonoBehaviour
{

	public _master _master_script;
	public _UI_action _UI_script;

	public Image _img;

	public int _state;

	public GameObject _obj_gauge;

	public float _tame;

	private void OnEnable()
	{
		_tame = 0;
		_state = 0;
		_obj_gauge.SetActive(false);
	}

	private void Update()
	{

		// ボタンを押した
		if(_UI_script._pressed_submit > 0)
		{

			// 押し始めた
			if(_state == 0)
			{
				_state = 1;
				_obj_gauge.SetActive(true);
			}

			// ゲージ溜める
			if(_tame < 1)
			{
				_tame += 0.02f;
			}
			else
			{
				_tame = 1;
				_state = 2;
			}

		}
		// ボタンを離した
		else
		{
			// Releasing always empties the fill, but hides the gauge and resets _state only from
			// 1, so a completed hold stays at 2.
			_tame = 0;

			// 離した
			if(_state == 1)
			{
				_state = 0;
				_obj_gauge.SetActive(false);
			}

		}

		// 溜まったか?
		_img.fillAmount = _tame;

	}

}
