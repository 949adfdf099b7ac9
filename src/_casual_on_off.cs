/*
 * Shows _obj only when _master_script._nannido is 1, checked each time this component is enabled
 * and not afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

public class _casual_on_off : MonoBehaviour
{

	public _master _master_script;
	public GameObject _obj;

	private void Start()
	{
	}

	private void OnEnable()
	{

		if(_master_script._nannido == 1)
		{
			_obj.SetActive(true);
		}
		else
		{
			_obj.SetActive(false);
		}

	}

	private void Update()
	{
	}

}
