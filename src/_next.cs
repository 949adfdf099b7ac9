using UnityEngine ;
using UnityEngine . UI ;
using System . Collections . Generic ;

//ATcl[1p
public class _next : MonoBehaviour
{
	public Transform _tr;

	private float _ichi = 0f ;

	// Start is called before the first frame update
	void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		// ‹Ti‚ÌXÀ•W‚ð–ˆ•bŒü‚«x•ª“®‚©‚·iÁ‚µ‚½‚èo‚³‚¹‚½‚è‚µ‚½‚Ì‚Å‚Èj
		_ichi -= 0.1f;
		// Bobs the marker downward by 0.1 per frame over 2 units, then snaps back, repeating every
		// 20 frames.
		if ( _ichi < -2 ) { _ichi = 0 ; }
		_tr.localPosition = new Vector3 ( 750 , _ichi - 65 , 0 ) ;
    }
}
