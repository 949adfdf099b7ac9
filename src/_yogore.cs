using UnityEngine;

/// <summary>
/// Fades the dirt out over _time_kijun frames.
/// </summary>
public class _yogore : MonoBehaviour
{
	public _suiteki_kanri _suiteki_script;
	public float _time_kijun = 100;
	public SpriteRenderer _img;
	public int _time;

	// Start is called before the first frame update
	void Start()
	{

	}
	private void OnEnable()
	{
		_time = 0;

        if (_suiteki_script._type == 1)
        {
			// Type 1 starts at half alpha. With kijun 100 it is at 0.25 by frame 50.
			_img.color = new Color(1, 1, 1, 0.5f);
		}
		else
        {
			_img.color = new Color(1, 1, 1, 1);
		}

	}
	// Update is called once per frame
	void Update()
	{
		//演出を始める時
		if (_time < _time_kijun)
		{
			_time++;
			if(_suiteki_script._type == 1) _img.color = new Color(1, 1, 1, 0.5f - (_time / _time_kijun * 0.5f));
			else _img.color = new Color(1, 1, 1, 1 - (_time / _time_kijun));
		}
	}
}
