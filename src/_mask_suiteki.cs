using UnityEngine;

/// <summary>
/// A trace left by a drop. It is destroyed when disabled, so traces do not build up.
/// </summary>
public class _mask_suiteki : MonoBehaviour
{
	// Start is called before the first frame update
	void Start()
	{
		
	}
	private void OnDisable()
	{
		Destroy(this.gameObject);
	}
	// Update is called once per frame
	void Update()
	{
		
	}
}
