using UnityEngine;
using TMPro;

/// <summary>
/// Spawns a random litter prefab every 100 to 199 frames.
/// </summary>
public class _gomi : MonoBehaviour
{
	GameObject _obj;
	public GameObject _gomi1;
	public GameObject _gomi2;
	public GameObject _gomi3;
	public int _time;
	int _random;

	// Start is called before the first frame update
	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
        // A negative _time never reaches 0, so nothing spawns.
        if (_time > 0)
		{
			_time--;
        }

        if (_time == 0)
		{
			_time = Random.Range(100, 200);
			// This gives 1, 2 or 3, one for each prefab.
			_random = Random.Range(1, 4);
			if (_random < 2) _obj = _gomi1;
			else if (_random < 3) _obj = _gomi2;
			else _obj = _gomi3;

			Instantiate(_obj, transform.position, transform.rotation);
		}
	}
}
