/*
 * Shows 3, 2, 1 and GO with a sound each, holding 30 frames per number and 60 for GO, then
 * deactivates its own object. OnEnable restarts the sequence.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

using TMPro;

public class _countdown : MonoBehaviour
{

	public TextMeshProUGUI _text;

	// カウントダウン変数
	int _time; // 残り1秒
	public int _count = 4; // 3秒からスタート

	public AudioSource _as;

	public AudioClip _se_1;
	public AudioClip _se_2;
	public AudioClip _se_3;
	public AudioClip _se_go;

	private void Start()
	{
	}

	private void OnEnable()
	{
		_time = 0;
		_count = 4;
		_text.text = ("3");
	}

	private void Update()
	{

		if(_time <= 0)
		{

			// Checks run from _count 0 upward, and each branch lowers _count only after the lower
			// checks have passed, so a frame moves at most one step.
			if(_count == 0)
			{
				gameObject.SetActive(false);
			}

			if(_count == 1)
			{
				_count = 0;
				_text.text = ("GO");
				_as.PlayOneShot(_se_go);
				_time = 60;
			}

			if(_count == 2)
			{
				_count = 1;
				_text.text = ("1");
				_as.PlayOneShot(_se_1);
				_time = 30;
			}

			if(_count == 3)
			{
				_count = 2;
				_text.text = ("2");
				_as.PlayOneShot(_se_2);
				_time = 30;
			}

			if(_count == 4)
			{
				_count = 3;
				_text.text = ("3");
				_as.PlayOneShot(_se_3);
				_time = 30;
			}

		}

		if(_time > 0)
		{
			// With _time counting 30 to 1 the scale falls from 1.5 to about 0.53. In the GO phase,
			// 60 to 1 raises it from 0.5 to about 1.48.
			if(_count > 0)
			{
				// ０.５ずつ縮小していく
				gameObject.transform.localScale = new Vector3(
				0.5f + (float)_time/30,
				0.5f + (float)_time/30,
				0.5f + (float)_time/30);
			}
			else
			{
				// 1.5->1.0になるように
				gameObject.transform.localScale = new Vector3(
				1.5f - (float)_time/60,
				1.5f - (float)_time/60,
				1.5f - (float)_time/60);
			}
		}

		// -1を減算
		_time -= 1;

	}

}
