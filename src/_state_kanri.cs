using UnityEngine;

/// <summary>
/// When the Animator enters this state, writes _state into the Animator int "_state".
/// </summary>
public class _state_kanri : StateMachineBehaviour {
	public int  _state = 0;
	public override void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		animator.SetInteger ("_state", _state);
	}
}
