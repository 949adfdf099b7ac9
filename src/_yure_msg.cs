/*
 * Wobbles the object about its z axis. _start begins the swing, and _stop has the next Update zero
 * the rotation and go idle.
 */
using System . Collections ;
using System . Collections . Generic ;
using UnityEngine ;

public class _yure_msg : MonoBehaviour
{
	private float _speed = 0.5f;
	private float _kaiten ;
	private int _state ;
	private int _kirikae = 1 ;

	// Start is called before the first frame update
	void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		if ( _state == 1 )
		{
			if ( _kirikae == 1 ) { _kaiten += _speed; }
			else                 { _kaiten -= _speed; }
			// With step 0.5 the angle cycles 0, 0.5, 0, -0.5 degrees, flipping whenever it passes
			// 0.25.
			if ( Mathf.Abs(_kaiten) > 0.25f ) { _kirikae *= -1 ; }
			gameObject . transform . localEulerAngles = new Vector3 ( 0 , 0 , _kaiten ) ;
		}
		if ( _state == 2 )
		{
			_state = 0 ;
			gameObject . transform . localEulerAngles = new Vector3 ( 0 , 0 , 0 ) ;
		}
	}

	public void _start ( )
	{
		_state = 1;
	}

	public void _stop ( )
	{
		_state = 2;
	}
}
