/*
 * On enable, when _master_script._t_shinkou equals _kirikae, swaps _obj1 for _obj2 and sets
 * _UI_script._sousa to the configured _sousa. Otherwise it shows _obj1 only.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

public class _kirikae_tutorial : MonoBehaviour
{

	public _master _master_script;
	public _UI_action _UI_script;

	public GameObject _obj1;
	public GameObject _obj2;

	public int _kirikae;
	public int _sousa;

	private void Start()
	{
	}

	private void OnEnable()
	{

		if(_master_script._t_shinkou == _kirikae)
		{
			_obj1.SetActive(false);
			_obj2.SetActive(true);
			_UI_script._sousa = _sousa;
		}
		else
		{
			_obj1.SetActive(true);
			_obj2.SetActive(false);
		}

	}

	private void Update()
	{
	}

}
