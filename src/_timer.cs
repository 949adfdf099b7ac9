using UnityEngine;
using TMPro;

/// <summary>
/// Shows the race time to one decimal, e.g. 12.34 shows as "12.3".
/// </summary>
public class _timer : MonoBehaviour
{
	public _master _master_script;
	public TextMeshProUGUI _txt;
	// Start is called before the first frame update
	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
		// Zero or negative time always shows as "00.0".
		if (_master_script._time <= 0) _txt.text = "00.0";
		else _txt.text = _master_script._time.ToString("f1");
	}
}
