/*
 * Shows _obj2 and hides _obj1 when _master_script._clear is 1 or more, and does the reverse
 * otherwise, toggling only when _clear differs from the copy cached in _ninshiki.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class _bandaid : MonoBehaviour
{
	public _master_title _master_script;
	private int _ninshiki;
	public GameObject _obj1;
	public GameObject _obj2;
	// Start is called before the first frame update
	void Start()
	{
		// _ninshiki starts at 0, so a _clear of 0 here leaves both objects as they were placed in
		// the scene.
		if (_ninshiki != _master_script._clear)
		{
			_ninshiki = _master_script._clear;
			if (_ninshiki >= 1)
			{
				_obj2.SetActive(true);
				_obj1.SetActive(false);
			}
			else
			{
				_obj1.SetActive(true);
				_obj2.SetActive(false);
			}
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (_ninshiki != _master_script._clear)
		{
			_ninshiki = _master_script._clear;
			if (_ninshiki >= 1)
			{
				_obj2.SetActive(true);
				_obj1.SetActive(false);
			}
			else
			{
				_obj1.SetActive(true);
				_obj2.SetActive(false);
			}
		}

	}
}
