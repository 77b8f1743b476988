using UnityEngine;

/// <summary>
/// Sits on the human's animator states and copies that state's states value into the human's
/// currentState on entry, as HulkBehaviourScript does for the giant.
/// </summary>
public class HumanBehaviourScript : StateMachineBehaviour {



	protected HumanScript human ;
	public HumanAnimationStates states;


	// OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
	override public void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		// Looked up once from the animated object and cached.
		if (human == null) {


			human = animator.gameObject.GetComponent<HumanScript> ();

		}
		human.currentState = states;

	}

}
