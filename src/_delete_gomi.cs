/*
 * Destroys any object on layer 4 when it enters this object's trigger.
 */
using UnityEngine;

public class _delete_gomi : MonoBehaviour
{
	void Start()
	{
		
	}
	void Update()
	{
		
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 4)
		{
			Destroy(other.gameObject);
		}
	}
}
