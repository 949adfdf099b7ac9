/*
 * Holding submit while the UI script's _state is 4 fills a gauge image, and a full gauge pays a
 * coin bonus to _master based on the UI timer. The bonus text then floats up for 60 frames, after
 * which this object disables itself.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class _skip : MonoBehaviour
{
	public _master _master_script;
	public _UI_pizza _UI_script;
	
	public Image _img;
	private float _tame;

	private int _state;

	public GameObject _obj_gauge;

	public TextMeshProUGUI _text_bonus;
	public GameObject _obj_bonus;
	public Transform _tr_bonus;

	private int _time;
	
	public AudioSource _as;

	void OnEnable()
	{
		_tame=0.0f;
		_state=0;
		_time=0;
		
		_obj_gauge.SetActive(false);
		_obj_bonus.SetActive(false);
		_tr_bonus.localPosition=new Vector3(0.0f,0.0f,0.0f);
	}
    void Update()
    {
		if(_UI_script._pressed_submit>0&&_UI_script._state==4)
		{
			if(_state==0)
			{
				_state=1;
				_obj_gauge.SetActive(true);
			}
			if(_tame<1.0f)
			{
				// Adding 0.02 per frame fills the gauge after roughly 50 frames of holding.
				_tame+=0.02f;
			}
			else
			{
				_tame=1.0f;
				_state=2;
				_time=60;
				// For example, a UI timer of 600 fails the first test and passes the second, so 30
				// coins are added; the timer is then set to 0.
				if(_UI_script._time>1000.0f)
				{
					_text_bonus.text="50";
					_master_script._money+=50;
				}
				else if(_UI_script._time>500.0f)
				{
					_text_bonus.text="30";
					_master_script._money+=30;
				}
				else if(_UI_script._time>50.0f)
				{
					_text_bonus.text="10";
					_master_script._money+=10;
				}
				else
				{
					_text_bonus.text="1";
					_master_script._money++;
				}
				_obj_bonus.SetActive(true);
				_as.Play();
				_UI_script._time=0.0f;
			}
		}
		else
		{
			// Releasing empties the gauge and hides it only while still in state 1; a bonus
			// already floating keeps going.
			_tame=0.0f;
			if(_state==1)
			{
				_state=0;
				_obj_gauge.SetActive(false);
			}
		}
		
		if(_state==2)
		{
			_time--;
			// At _time 30 the text sits at y 25, and it reaches 50 when _time hits 0.
			_tr_bonus.localPosition=new Vector3(0.0f,50.0f*(1.0f-_time/60.0f),0.0f);
			if(_time==0)
			{
				_state=3;
				_obj_bonus.SetActive(false);
				gameObject.SetActive(false);
			}
		}

		_img.fillAmount=_tame;
    }
}
