using UnityEngine;

public class _set_integer : MonoBehaviour {
	public int  _state = 0;
	public Animator  _anim;
	void  Start () {
		_anim.SetInteger ("_state", _state);
	}
	/// <summary>
	/// Writes _state to the Animator int "_state" on Start and on each later enable.
	/// </summary>
	void  OnEnable () {
		_anim.SetInteger ("_state", _state);
	}
	void  Update () {
	}
}
