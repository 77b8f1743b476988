using UnityEngine;

/// <summary>
/// Sits on animator states and copies that state's states value into the player's currentState on
/// entry.
/// </summary>
public class HulkBehaviourScript : StateMachineBehaviour {



	protected PlayerScript player ;
	public HulkAnimationStates states;


	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		// Looked up once from the animated object and cached.
		if (player == null) {


			player = animator.gameObject.GetComponent<PlayerScript> ();

		}
		player.currentState = states;

	}

}
