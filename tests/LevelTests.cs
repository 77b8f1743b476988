/*
 * Drives Level1 through the shared GameTest commands and checks players, enemies, smashable
 * objects and missions by their state after each step. Each case starts from a freshly loaded
 * scene. "send" delivers a message or collision to a named object, and "frames" advances the loop,
 * so the frame counts in the asserts bound when timed effects happen. Many cases trigger
 * MissionPoint and then wait 201 frames, because the enemies are still inactive 150 frames into
 * that wait.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest {

	[Fact]
	public void GiantMovesAttacksJumpsAndLands () {
		Open ("Level1");
		PlayerScript giant = Get<PlayerScript> ("Giant");
		Animator animator = Get<Animator> ("Giant");
		// Half forward input shows up unchanged in both Speed and SpeedN one frame later, and the
		// Punch and Kick messages set currentState directly.
		Do ("axis Vertical 0.5", "frames 1", "send Giant Punch");
		Assert.Equal (0.5f, animator.floats["Speed"]);
		Assert.Equal (0.5f, animator.floats["SpeedN"]);
		Assert.Equal (HulkAnimationStates.Punch, giant.currentState);
		Do ("send Giant Kick");
		Assert.Equal (HulkAnimationStates.Kick, giant.currentState);
		// CollisionOn and CollisionOff toggle the fist collider and the K variants toggle the
		// foot, so attacks can hit only between the paired messages.
		Do ("send Giant CollisionOn", "send Giant CollisionOnK");
		Assert.True (Get<Collider> ("GiantFist").enabled && Get<Collider> ("GiantFoot").enabled);
		Do ("send Giant CollisionOff", "send Giant CollisionOffK");
		Assert.False (Get<Collider> ("GiantFist").enabled || Get<Collider> ("GiantFoot").enabled);

		// Jump hides the Punch and Kick buttons, and Force gives an upward velocity of 2 and
		// spawns a GroundBreak clone.
		Do ("send Giant Jump", "send Giant Force");
		Assert.False (Active ("PunchButton") || Active ("KickButton"));
		Assert.Equal (2, Get<Rigidbody> ("Giant").velocity.y, 3);
		Assert.NotNull (Get ("GroundBreak(Clone)"));
		// After the Giant leaves the floor, readytoLand is still false at frame 49 and true by
		// frame 51. Vertical speed is back to 0 within 126 frames, and the clone is gone 251
		// frames after Force.
		Do ("send Giant OnCollisionExit Floor", "frames 49");
		Assert.False (giant.readytoLand);
		Do ("frames 2");
		Assert.True (giant.readytoLand);
		Do ("frames 75");
		Assert.Equal (0, Get<Rigidbody> ("Giant").velocity.y, 3);
		Do ("frames 125");
		Assert.Null (Get ("GroundBreak(Clone)"));
		// Landing spawns a fresh clone, clears Jump and brings the attack buttons back.
		Do ("send Giant OnCollisionEnter Floor", "send Giant OnCollisionStay Floor");
		Assert.NotNull (Get ("GroundBreak(Clone)"));
		Assert.False (animator.bools["Jump"]);
		Assert.True (Active ("PunchButton") && Active ("KickButton"));
		// particlePlay starts all three particle systems, and waitG hides the scene's own
		// GroundBreak object.
		Do ("send Giant particlePlay", "send Giant waitG");
		Assert.True (giant.par1.isPlaying && giant.par2.isPlaying && giant.par3.isPlaying);
		Assert.False (Active ("GroundBreak"));
	}

	[Fact]
	public void GiantLosesHealthToEnemyHitsAndTakesNoneOnceDead () {
		Open ("Level1");
		PlayerScript giant = Get<PlayerScript> ("Giant");
		// EnemyAttack enables EnemyFist1 first, so its hit counts: 100 drops to 95, mirrored on
		// HealthSlider.
		Do ("send MissionPoint OnTriggerEnter Giant", "frames 201", "send Enemy1 EnemyAttack", "send Giant OnTriggerEnter EnemyFist1");
		Assert.Equal (95, giant.currentHealth);
		Assert.Equal (95, Get<Slider> ("HealthSlider").value);
		// Eighteen more hits leave 5 health (100 - 19×5) with Controls still shown, and the
		// twentieth hit reaches 0 and ends the game.
		Repeat (18, "send Giant OnTriggerEnter EnemyFist1");
		Assert.True (Active ("Controls"));
		Do ("send Giant OnTriggerEnter EnemyFist1");
		Assert.True (Get<Animator> ("Giant").bools["Death"]);
		Assert.False (Active ("Controls"));
		Assert.True (Active ("YouLose"));
		Assert.False (Get<Rigidbody> ("Giant").useGravity || Get<Collider> ("Giant").enabled);
		// A hit after death leaves health at 0, not below it.
		Do ("send Giant OnTriggerEnter EnemyFist1");
		Assert.Equal (0, giant.currentHealth);
	}

	[Fact]
	public void HumanMovesAttacksLandsAndDiesLikeTheGiant () {
		Open ("Level1");
		// At 505 frames after the mission trigger the rage swap has put the Human in play.
		// Backward input gives -0.5 to both speed parameters, and Punch moves the animator to
		// Attack.
		Do ("send MissionPoint OnTriggerEnter Giant", "frames 505", "axis Vertical -0.5", "frames 1", "send Human Punch");
		HumanScript human = Get<HumanScript> ("Human");
		Animator animator = Get<Animator> ("Human");
		Assert.Equal (-0.5f, animator.floats["Speed"]);
		Assert.Equal (-0.5f, animator.floats["SpeedN"]);
		Assert.Equal ("Attack", animator.state);
		Assert.Equal (HumanAnimationStates.Punch, human.currentState);
		Do ("send Human Kick");
		Assert.Equal (HumanAnimationStates.Kick, human.currentState);
		// anim sets the animator state, and currentState follows it back to Idle.
		Do ("anim Human Idle", "send Human CollisionOn", "send Human CollisionOnK");
		Assert.Equal (HumanAnimationStates.Idle, human.currentState);
		Assert.True (Get<Collider> ("HumanFist").enabled && Get<Collider> ("HumanFoot").enabled);
		Do ("send Human CollisionOff", "send Human CollisionOffK");
		Assert.False (Get<Collider> ("HumanFist").enabled || Get<Collider> ("HumanFoot").enabled);

		Do ("send Human Jump", "send Human Force");
		Assert.Equal (2, Get<Rigidbody> ("Human").velocity.y, 3);
		// The Human lands after 26 frames off the floor, well short of the Giant's 50-frame wait,
		// and landing starts its three particle systems.
		Do ("send Human OnCollisionExit Floor", "frames 26", "send Human OnCollisionStay Floor");
		Assert.False (animator.bools["Jump"]);
		Assert.True (human.par1.isPlaying && human.par2.isPlaying && human.par3.isPlaying);

		Do ("send Enemy1 EnemyAttack");
		// Hits cost the Human the same 5 points as the Giant: 19 hits leave 5 on the shared
		// HealthSlider and the twentieth kills.
		Repeat (19, "send Human OnTriggerEnter EnemyFist1");
		Assert.Equal (5, Get<Slider> ("HealthSlider").value);
		Assert.True (Active ("Controls"));
		Do ("send Human OnTriggerEnter EnemyFist1");
		Assert.True (animator.bools["Death"]);
		Assert.False (Active ("Controls"));
		Assert.True (Active ("YouLose"));
	}

	[Fact]
	public void RageMeterSwapsGiantAndHumanOnceEachWay () {
		Open ("Level1");
		Slider rage = Get<Slider> ("RageSlider");
		GameManager manager = Get<GameManager> ("GameManager");
		// Rage reaches 50 after 250 frames. By frame 510 the Human has replaced the Giant at the
		// same position, and rage is back between 1 and 99.
		Do ("frames 250");
		Assert.Equal (50, rage.value, 0);
		Assert.True (Active ("Giant"));
		Do ("frames 260");
		Assert.False (Active ("Giant") || Active ("PunchButton") || Active ("KickButton") || Active ("JumpButton"));
		Assert.True (Active ("Human") && Active ("HumanPunchButton") && Active ("HumanKickButton") && Active ("HumanJumpButton") && Active ("RageButton"));
		Assert.Equal (Get ("Giant").transform.position, Get ("Human").transform.position);
		Assert.True (manager.par.isPlaying);
		Assert.InRange (rage.value, 1, 99);

		// Moving the Human lets the test check that the swap back places the Giant where the Human
		// stood.
		Get ("Human").transform.position = new Vector3 (8, 0, 8);
		// rageFull shows a rewarded ad and sets rage to 100 at once, and the Giant returns on the
		// next frame.
		Do ("send GameManager rageFull");
		Assert.Equal (1, Count ("rewarded ad shown"));
		Assert.Equal (100, rage.value);
		Do ("frames 1");
		Assert.True (Active ("Giant") && Active ("PunchButton") && Active ("KickButton") && Active ("JumpButton"));
		Assert.False (Active ("Human") || Active ("HumanPunchButton") || Active ("RageButton"));
		Assert.Equal (new Vector3 (8, 0, 8), Get ("Giant").transform.position);
		Assert.True (manager.par2.isPlaying);
		Do ("frames 5");
		Assert.True (Active ("Giant"));
		// Five frames later rage has dropped to between 98 and 99.5, and the Giant is still in
		// play.
		Assert.InRange (rage.value, 98, 99.5f);
	}

	[Fact]
	public void EnemiesChaseTheActivePlayerAndPunchUpClose () {
		Open ("Level1");
		// Detect1 sets Enemy1 running, turns on its agent and NavFollow, and aims the agent's
		// destination at the Giant's position.
		Do ("send MissionPoint OnTriggerEnter Giant", "send LastMission OnTriggerEnter Giant", "frames 201", "send Detect1 OnTriggerStay Giant", "frames 1");
		Assert.True (Get<Animator> ("Enemy1").bools["Run"]);
		Assert.True (Get<NavMeshAgent> ("Enemy1").enabled && Get<NavFollow> ("Enemy1").enabled);
		Assert.Equal (Get ("Giant").transform.position, Get<NavMeshAgent> ("Enemy1").destination);
		Assert.Equal (new Vector3 (0, 0, -1), Get ("Enemy1").transform.forward);

		// Detect2 has Enemy2 stop moving and punch instead of chasing.
		Do ("send Detect2 OnTriggerStay Giant");
		Assert.False (Get<Animator> ("Enemy2").bools["Run"]);
		Assert.False (Get<NavMeshAgent> ("Enemy2").enabled || Get<NavFollow> ("Enemy2").enabled);
		Assert.Equal ("Punch", Get<Animator> ("Enemy2").state);

		Do ("send Enemy1 EnemyAttack");
		Assert.True (Get<Collider> ("EnemyFist1").enabled);
		// After EnemyAttackOff the fist collider is off, so the following hit leaves the Giant at
		// 100.
		Do ("send Enemy1 EnemyAttackOff", "send Giant OnTriggerEnter EnemyFist1");
		Assert.False (Get<Collider> ("EnemyFist1").enabled);
		Assert.Equal (100, Get<PlayerScript> ("Giant").currentHealth);
	}

	[Fact]
	public void EnemiesTakeGiantHitsAlwaysAndHumanHitsOnlyInTheMatchingAttack () {
		Open ("Level1");
		HulkEnemyScript enemy = Get<HulkEnemyScript> ("Enemy1");
		// A Giant fist hit and a Giant foot hit take 10 each, 200 down to 180, and put the enemy
		// in GotHit, with no attack message sent first.
		Do ("send MissionPoint OnTriggerEnter Giant", "frames 201", "send Giant CollisionOn", "send Giant CollisionOnK",
			"send Enemy1 OnTriggerEnter GiantFist", "send Enemy1 OnTriggerEnter GiantFoot");
		Assert.Equal (180, enemy.EnemyHealth);
		Assert.Equal ("GotHit", Get<Animator> ("Enemy1").state);

		// After the swap, Human hits count only when they match currentState. In Idle neither
		// counts, after Punch one of the two hits counts (180 to 170), and after Kick foot hits
		// count.
		Do ("frames 305", "send Human CollisionOn", "send Human CollisionOnK", "frames 1",
			"send Enemy1 OnTriggerEnter HumanFist", "send Enemy1 OnTriggerEnter HumanFoot");
		Assert.Equal (180, enemy.EnemyHealth);
		Do ("send Human Punch", "frames 1", "send Enemy1 OnTriggerEnter HumanFoot", "send Enemy1 OnTriggerEnter HumanFist");
		Assert.Equal (170, enemy.EnemyHealth);
		Do ("send Human Kick", "frames 1");
		// Sixteen kicks leave 10 health. The seventeenth reaches 0: navigation stops, the enemy is
		// pushed with z velocity 2, its minimap icon goes, and Surrender1 stays hidden.
		Repeat (16, "send Enemy1 OnTriggerEnter HumanFoot");
		Assert.False (enemy.death);
		Do ("send Enemy1 OnTriggerEnter HumanFoot");
		Assert.True (enemy.death && Get<Animator> ("Enemy1").bools["Death"]);
		Assert.False (Get<NavMeshAgent> ("Enemy1").enabled || Get<NavFollow> ("Enemy1").enabled);
		Assert.Equal (2, Get<Rigidbody> ("Enemy1").velocity.z, 3);
		Assert.True (Get<bl_MiniMapItem> ("Enemy1").iconRemoved);
		Assert.False (Active ("Surrender1"));
		// The dead enemy is deactivated between 199 and 201 frames after its death.
		Do ("frames 199");
		Assert.True (Active ("Enemy1"));
		Do ("frames 2");
		Assert.False (Active ("Enemy1"));
	}

	[Fact]
	public void SmashedObjectsFlyOffAndComeBackHiddenWithTheirColour () {
		Open ("Level1");
		Color colour = Get<Renderer> ("Car").material.color;
		// Without CollisionOn the fist leaves the Car untouched. With it, the Car plays particles,
		// turns black and flies off with y and z velocity 2.
		Do ("frames 1", "send Car OnTriggerEnter GiantFist");
		Assert.False (Get<ParticleSystem> ("Car").isPlaying);
		Do ("send Giant CollisionOn", "send Car OnTriggerEnter GiantFist");
		Assert.True (Get<ParticleSystem> ("Car").isPlaying);
		Assert.Equal (Color.black, Get<Renderer> ("Car").material.color);
		Assert.Equal (2, Get<Rigidbody> ("Car").velocity.y, 3);
		Assert.Equal (2, Get<Rigidbody> ("Car").velocity.z, 3);
		// Between 149 and 151 frames later the Car is hidden and its original colour is restored.
		Do ("frames 149");
		Assert.True (Active ("Car"));
		Do ("frames 2");
		Assert.False (Active ("Car"));
		Assert.Equal (colour, Get<Renderer> ("Car").material.color);
	}

	[Fact]
	public void MissionsEndOnlyOnceTheirEnemiesAreOnAndNoneStands () {
		Open ("Level1");
		// Triggering both missions swaps MainCamera for NpcCamera and shows both mission images.
		// After 201 frames the cameras switch back, LastMissionImage goes and both enemies appear.
		Do ("send MissionPoint OnTriggerEnter Giant", "send LastMission OnTriggerEnter Giant");
		Assert.False (Active ("MainCamera"));
		Assert.True (Active ("NpcCamera") && Active ("MissionImage") && Active ("LastMissionImage"));
		Do ("frames 150");
		Assert.False (Active ("Enemy1") || Active ("YouWin") || Active ("Civilian2"));
		Do ("frames 51");
		Assert.True (Active ("MainCamera") && Active ("Enemy1") && Active ("Enemy2") && Active ("MissionImage"));
		Assert.False (Active ("NpcCamera") || Active ("LastMissionImage"));

		Do ("send Giant CollisionOn");
		// Twenty 10-point fist hits kill Enemy1 and leave enemyCount at 1, and Civilian2 stays
		// hidden until Enemy2 falls too.
		Repeat (20, "send Enemy1 OnTriggerEnter GiantFist");
		Do ("frames 5");
		Assert.Equal (1, Get<MissionPointScript> ("MissionPoint").enemyCount);
		Assert.False (Active ("Civilian2"));
		Repeat (20, "send Enemy2 OnTriggerEnter GiantFist");
		Do ("frames 2");
		// Two frames after the last enemy dies, Civilian2 and Capsule appear and Civilian's icon
		// goes. YouWin shows 100 frames later, and 100 more frames remove both mission objects and
		// hide YouWin.
		Assert.True (Active ("Civilian2") && Active ("Capsule") && Get<bl_MiniMapItem> ("Civilian").iconRemoved);
		Assert.False (Active ("YouWin"));
		Do ("frames 100");
		Assert.True (Active ("YouWin"));
		Do ("frames 100");
		Assert.Null (Get ("MissionPoint"));
		Assert.Null (Get ("LastMission"));
		Assert.False (Active ("YouWin"));
	}
}
