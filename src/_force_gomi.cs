using UnityEngine;

/// <summary>
/// A litter piece that drifts for 600 frames, shrinks and is then destroyed.
/// </summary>
public class _force_gomi : MonoBehaviour
{
	public Rigidbody _rb;
	private int _time = 600;
	private float _random;
	public bool _dont_destroy = false;
	// Start is called before the first frame update
	void Start()
	{
		_random = Random.Range(0.1f, 0.3f);
		_rb.AddForce(Vector3.up * _random, ForceMode.Impulse);
		_rb.AddForce(Vector3.right * -1 * _random, ForceMode.Impulse);
		_rb.AddTorque(Vector3.forward * 0.5f);
	}

	// Update is called once per frame
	void Update()
	{
		// These forces are applied once per rendered frame, so the total push grows with the frame
		// rate.
		_rb.AddForce(Vector3.right * -0.45f);//下方向の力で道に飛ばない様にｇ
		_rb.AddTorque(Vector3.forward * 0.45f);//トルクぞくに飛ばない様にｇ

		if (_time > 0)
        {
			_time--;
        }

		// Shrinks over the last 100 frames, e.g. at 50 frames left the scale is 0.5.
		if (_time < 100)
        {
			gameObject.transform.localScale = new Vector3(_time/100f, _time / 100f, _time / 100f);
        }


		// With _dont_destroy set, the piece stays at scale 0.
		if(_time <= 0 && _dont_destroy == false)
        {
			Destroy(this.gameObject);
		}
	}
}
