/*
 * Shows a sauce drop falling onto the pizza, spreads it over the chosen dough, then switches the
 * spread to its second look once the UI script's state moves far enough. Update runs a small state
 * machine on _state. At 1 it reads the dough, picks materials by _type and shows the drop. At 2 it
 * lowers the drop each frame until it lands, then shows the spread and hands control to the UI
 * script by setting its _state to 10. At 3 it waits for that UI state to reach 14. Nothing in this
 * class sets _state to 1 or sets _type, so another script has to set them to start a pour.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class _sauce : MonoBehaviour
{

	/// <summary>
	/// Dough kind copied from the UI script when a pour starts; 1, 2 and 3 choose the italian,
	/// american and chicago spread, and any other value shows no spread.
	/// </summary>
	public int _dough;
	public _UI_pizza _UI_script;

	/// <summary>
	/// _state is 0 when idle, 1 when a pour is requested, 2 while the drop falls and 3 while the
	/// spread waits; _type 1 to 9 selects the sauce.
	/// </summary>
	public int _state, _type;
	/// <summary>
	/// Current height of the drop; OnEnable and the fall both start it at 1.30.
	/// </summary>
	private float _takasa;

	public Transform _tr_drop;
	
	public GameObject _obj_drop,_obj_spread_italian,_obj_spread_american,_obj_spread_chicago;

	public Material _mt_sauce_tomato,_mt_sauce_salsa,_mt_sauce_bbq,_mt_sauce_white,_mt_sauce_genovese,_mt_sauce_garlic,_mt_sauce_tapenade,_mt_sauce_aioli,_mt_sauce_teriyaki;
	/// <summary>
	/// These materials go only onto the spread renderer that matches the dough, and only in the
	/// final step.
	/// </summary>
	public Material _mt_sauce_tomato2,_mt_sauce_salsa2,_mt_sauce_bbq2,_mt_sauce_white2,_mt_sauce_genovese2,_mt_sauce_garlic2,_mt_sauce_tapenade2,_mt_sauce_aioli2,_mt_sauce_teriyaki2;
	public Material _mt_pa_tomato,_mt_pa_salsa,_mt_pa_bbq,_mt_pa_white,_mt_pa_genovese,_mt_pa_garlic,_mt_pa_tapenade,_mt_pa_aioli,_mt_pa_teriyaki;

	public Renderer _rd_drop,_rd_spread_italian,_rd_spread_american,_rd_spread_chicago,_rd_particle;

	public ParticleSystem _pa;
	public AudioSource _as;

	/// <summary>
	/// Selects which dough slot of the UI script is read: 1 reads _type_dough1, and any other value
	/// reads _type_dough2.
	/// </summary>
	public int _number=1;

	/// <summary>
	/// Types 5, 7 and 9 turn on the objects ending in 2; the other sauce types turn on the plain
	/// ones.
	/// </summary>
	public GameObject _koge_italian,_koge_italian2,_koge_american,_koge_american2,_koge_chicago,_koge_chicago2;



    void Start()
    {
		
    }
	/// <summary>
	/// Each re-enable puts the drop back at its start height and hides every spread and koge
	/// object, so a new pour starts from a clean view.
	/// </summary>
	void OnEnable()
	{
		_tr_drop.localPosition=new Vector3(0.0f,1.30f,0.127f);
		_state=0;
		_type=0;
		_takasa=1.30f;
		_obj_drop.SetActive(false);
		_obj_spread_italian.SetActive(false);
		_obj_spread_american.SetActive(false);
		_obj_spread_chicago.SetActive(false);
		_koge_italian.SetActive(false);
		_koge_italian2.SetActive(false);
		_koge_american.SetActive(false);
		_koge_american2.SetActive(false);
		_koge_chicago.SetActive(false);
		_koge_chicago2.SetActive(false);
	}
    void Update()
    {
		if(_state==1)
		{
			// Moving on to 2 at once makes the reads and material choices below run a single time
			// per pour.
			_state=2;
			if(_number==1)
			{
				_dough=_UI_script._type_dough1;
			}
			else
			{
				_dough=_UI_script._type_dough2;
			}
			// If _type is outside 1 to 9, no branch matches and the renderers keep the materials
			// left from the last pour.
			if(_type==1)
			{
				_rd_drop.material=_mt_sauce_tomato;
				_rd_spread_italian.material=_mt_sauce_tomato;
				_rd_spread_american.material=_mt_sauce_tomato;
				_rd_spread_chicago.material=_mt_sauce_tomato;
				_rd_particle.material=_mt_pa_tomato;
			}
			if(_type==2)
			{
				_rd_drop.material=_mt_sauce_salsa;
				_rd_spread_italian.material=_mt_sauce_salsa;
				_rd_spread_american.material=_mt_sauce_salsa;
				_rd_spread_chicago.material=_mt_sauce_salsa;
				_rd_particle.material=_mt_pa_salsa;
			}
			if(_type==3)
			{
				_rd_drop.material=_mt_sauce_bbq;
				_rd_spread_italian.material=_mt_sauce_bbq;
				_rd_spread_american.material=_mt_sauce_bbq;
				_rd_spread_chicago.material=_mt_sauce_bbq;
				_rd_particle.material=_mt_pa_bbq;
			}
			if(_type==4)
			{
				_rd_drop.material=_mt_sauce_white;
				_rd_spread_italian.material=_mt_sauce_white;
				_rd_spread_american.material=_mt_sauce_white;
				_rd_spread_chicago.material=_mt_sauce_white;
				_rd_particle.material=_mt_pa_white;
			}
			if(_type==5)
			{
				_rd_drop.material=_mt_sauce_genovese;
				_rd_spread_italian.material=_mt_sauce_genovese;
				_rd_spread_american.material=_mt_sauce_genovese;
				_rd_spread_chicago.material=_mt_sauce_genovese;
				_rd_particle.material=_mt_pa_genovese;
			}
			if(_type==6)
			{
				_rd_drop.material=_mt_sauce_garlic;
				_rd_spread_italian.material=_mt_sauce_garlic;
				_rd_spread_american.material=_mt_sauce_garlic;
				_rd_spread_chicago.material=_mt_sauce_garlic;
				_rd_particle.material=_mt_pa_garlic;
			}
			if(_type==7)
			{
				_rd_drop.material=_mt_sauce_tapenade;
				_rd_spread_italian.material=_mt_sauce_tapenade;
				_rd_spread_american.material=_mt_sauce_tapenade;
				_rd_spread_chicago.material=_mt_sauce_tapenade;
				_rd_particle.material=_mt_pa_tapenade;
			}
			if(_type==8)
			{
				_rd_drop.material=_mt_sauce_aioli;
				_rd_spread_italian.material=_mt_sauce_aioli;
				_rd_spread_american.material=_mt_sauce_aioli;
				_rd_spread_chicago.material=_mt_sauce_aioli;
				_rd_particle.material=_mt_pa_aioli;
			}
			if(_type==9)
			{
				_rd_drop.material=_mt_sauce_teriyaki;
				_rd_spread_italian.material=_mt_sauce_teriyaki;
				_rd_spread_american.material=_mt_sauce_teriyaki;
				_rd_spread_chicago.material=_mt_sauce_teriyaki;
				_rd_particle.material=_mt_pa_teriyaki;
			}
			
			_obj_drop.SetActive(true);
		}
		// This is not an else branch, so the first fall step runs in the same frame that state 1
		// ends.
		if(_state==2)
		{
			_takasa-=0.015f;
			_tr_drop.localPosition=new Vector3(0.0f,_takasa,0.127f);
			// From 1.30, falling 0.015 per frame drops below 1.13 after 12 frames, since 1.30 - 12
			// × 0.015 = 1.12.
			if(_takasa<1.13f)
			{
				_state=3;
				
				if(_dough==3)
				{
					// Chicago dough alone sets the UI timer to 20, before the UI state is set to
					// 10 below.
					_UI_script._time=20.0f;
				}

				_UI_script._state=10;
				
				_obj_drop.SetActive(false);
				_as.Play();
				if(_dough==1)
				{
					_obj_spread_italian.SetActive(true);
				}
				if(_dough==2)
				{
					_obj_spread_american.SetActive(true);
				}
				if(_dough==3)
				{
					_obj_spread_chicago.SetActive(true);
				}
				_pa.Play();
			}
		}
		// The 100 check keeps that UI state from triggering the change even though it is above 14.
		if(_state==3&&_UI_script._state>=14&&_UI_script._state!=100)
		{
			// Resetting to 0 makes this block run once per pour; the spread and koge objects stay
			// visible until the next OnEnable.
			_state=0;
			if(_type==1)
			{
				if(_dough==1)
				{
					_rd_spread_italian.material=_mt_sauce_tomato2;
					_koge_italian.SetActive(true);
				}
				if(_dough==2)
				{
					_rd_spread_american.material=_mt_sauce_tomato2;
					_koge_american.SetActive(true);
				}
				if(_dough==3)
				{
					_rd_spread_chicago.material=_mt_sauce_tomato2;
					_koge_chicago.SetActive(true);
				}
			}
			if(_type==2)
			{
				if(_dough==1)
				{
					_rd_spread_italian.material=_mt_sauce_salsa2;
					_koge_italian.SetActive(true);
				}
				if(_dough==2)
				{
					_rd_spread_american.material=_mt_sauce_salsa2;
					_koge_american.SetActive(true);
				}
				if(_dough==3)
				{
					_rd_spread_chicago.material=_mt_sauce_salsa2;
					_koge_chicago.SetActive(true);
				}
			}
			if(_type==3)
			{
				if(_dough==1)
				{
					_rd_spread_italian.material=_mt_sauce_bbq2;
					_koge_italian.SetActive(true);
				}
				if(_dough==2)
				{
					_rd_spread_american.material=_mt_sauce_bbq2;
					_koge_american.SetActive(true);
				}
				if(_dough==3)
				{
					_rd_spread_chicago.material=_mt_sauce_bbq2;
					_koge_chicago.SetActive(true);
				}
			}
			if(_type==4)
			{
				if(_dough==1)
				{
					_rd_spread_italian.material=_mt_sauce_white2;
					_koge_italian.SetActive(true);
				}
				if(_dough==2)
				{
					_rd_spread_american.material=_mt_sauce_white2;
					_koge_american.SetActive(true);
				}
				if(_dough==3)
				{
					_rd_spread_chicago.material=_mt_sauce_white2;
					_koge_chicago.SetActive(true);
				}
			}
			if(_type==5)
			{
				if(_dough==1)
				{
					_rd_spread_italian.material=_mt_sauce_genovese2;
					_koge_italian2.SetActive(true);
				}
				if(_dough==2)
				{
					_rd_spread_american.material=_mt_sauce_genovese2;
					_koge_american2.SetActive(true);
				}
				if(_dough==3)
				{
					_rd_spread_chicago.material=_mt_sauce_genovese2;
					_koge_chicago2.SetActive(true);
				}
			}
			if(_type==6)
			{
				if(_dough==1)
				{
					_rd_spread_italian.material=_mt_sauce_garlic2;
					_koge_italian.SetActive(true);
				}
				if(_dough==2)
				{
					_rd_spread_american.material=_mt_sauce_garlic2;
					_koge_american.SetActive(true);
				}
				if(_dough==3)
				{
					_rd_spread_chicago.material=_mt_sauce_garlic2;
					_koge_chicago.SetActive(true);
				}
			}
			if(_type==7)
			{
				if(_dough==1)
				{
					_rd_spread_italian.material=_mt_sauce_tapenade2;
					_koge_italian2.SetActive(true);
				}
				if(_dough==2)
				{
					_rd_spread_american.material=_mt_sauce_tapenade2;
					_koge_american2.SetActive(true);
				}
				if(_dough==3)
				{
					_rd_spread_chicago.material=_mt_sauce_tapenade2;
					_koge_chicago2.SetActive(true);
				}
			}
			if(_type==8)
			{
				if(_dough==1)
				{
					_rd_spread_italian.material=_mt_sauce_aioli2;
					_koge_italian.SetActive(true);
				}
				if(_dough==2)
				{
					_rd_spread_american.material=_mt_sauce_aioli2;
					_koge_american.SetActive(true);
				}
				if(_dough==3)
				{
					_rd_spread_chicago.material=_mt_sauce_aioli2;
					_koge_chicago.SetActive(true);
				}
			}
			if(_type==9)
			{
				if(_dough==1)
				{
					_rd_spread_italian.material=_mt_sauce_teriyaki2;
					_koge_italian2.SetActive(true);
				}
				if(_dough==2)
				{
					_rd_spread_american.material=_mt_sauce_teriyaki2;
					_koge_american2.SetActive(true);
				}
				if(_dough==3)
				{
					_rd_spread_chicago.material=_mt_sauce_teriyaki2;
					_koge_chicago2.SetActive(true);
				}
			}
		}
    }
}
