/// <summary>
/// The giant's animator states that its scripts tell apart. Idle, the resting state, is the default.
/// </summary>
public enum HulkAnimationStates {
	Idle,
	Punch,
	Kick
}

/// <summary>
/// The human's, the same as the giant's: a human standing still is not punching.
/// </summary>
public enum HumanAnimationStates {
	Idle,
	Punch,
	Kick
}

/// <summary>
/// The enemy's; the scripts only keep it in fields.
/// </summary>
public enum EnemyAnimationStates {
	Idle
}
