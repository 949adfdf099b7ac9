using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Wipes a lyric mask wider in time with the title music.
/// </summary>
public class _mask_karaoke : MonoBehaviour
{
	public _master_title _master_script;
	public float _time_start = 1;
	public float _time_end = 2;//ここまでに完了
	public Image _img;

	// Start is called before the first frame update
	void Start()
	{
		
	}
	private void OnDisable()
	{
		_img.rectTransform.sizeDelta = new Vector2(0, 100);
	}

	// Update is called once per frame
	void Update()
	{
		if (_master_script._as.time > _time_start)
		{
			// The width goes from 0 to 3000 between start and end, e.g. 1500 halfway, and keeps
			// growing after end. Equal start and end divide by zero.
			_img.rectTransform.sizeDelta = new Vector2(3000 * (_master_script._as.time - _time_start) / (_time_end - _time_start), 100);
		}
	}
}
