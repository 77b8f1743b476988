// The host's scenes. Unity would load them from scene files; here each one is built in code by
// name, with the objects and the wiring that the scripts read.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Scenes {

	/// <summary>
	/// Loads the scene now; later loads come from the scripts, at the end of a frame.
	/// </summary>
	public static void Load (string name) {
		// Engine.Load calls builder, so builder must be set first. Later loads from
		// SceneManager.LoadScene go through this same builder at the end of Engine.Step.
		Engine.builder = Build;
		Engine.Load (name);
	}

	/// <summary>
	/// The live object of that name, inactive ones included.
	/// </summary>
	public static GameObject Find (string name) {
		// Returns the first match in creation order when names repeat. It reads Engine.objects
		// directly, unlike FindGameObjectsWithTag, which skips inactive objects.
		return Engine.objects.FirstOrDefault (o => o.name == name);
	}

	/// <summary>
	/// Engine.Load has already cleared every object, so an unknown name leaves an empty scene.
	/// </summary>
	static void Build (string name) {
		if (name == "MainMenu") {
			MainMenu ();
		} else if (name == "LoadingLevel") {
			Make ("Loading").AddComponent<LoadingLevel> ();
		} else if (name == "Level1") {
			Level1 ();
		} else {
			Console.WriteLine ("no scene named " + name);
		}
	}

	/// <summary>
	/// The parent is set before SetActive, so the wake check sees the parent's state. Scripts added
	/// afterwards are woken by AddComponent only if the object is active; on an inactive one their
	/// Awake waits for SetActive(true).
	/// </summary>
	static GameObject Make (string name, string tag = "Untagged", GameObject parent = null, bool active = true) {
		GameObject made = new GameObject (name);
		made.tag = tag;
		if (parent != null) {
			made.transform.parent = parent.transform;
		}
		made.SetActive (active);
		return made;
	}

	static void MainMenu () {
		GameObject consent = Make ("ConsentPanel");
		// The panel's yesNo script holds the panel itself in cnvs2.
		consent.AddComponent<yesNo> ().cnvs2 = consent;
		Make ("PlayButton").AddComponent<playgame> ().panel = consent;
		Make ("QuitButton").AddComponent<quitgame> ();
		Make ("Feedback").AddComponent<feedback> ();
		Make ("MoreApps").AddComponent<moreapps> ();
		// Starts inactive, so close_dialogue gets no Awake, Start or messages until something
		// activates the dialog.
		GameObject exit = Make ("ExitDialog", active: false);
		exit.AddComponent<close_dialogue> ().dialogbox = exit;
		Make ("EscapeWatch").AddComponent<quitdialogueopen> ().exitdialoguebox = exit;
	}

	/// <summary>
	/// A child whose collider is on only while a script turns it on: a fist or a foot.
	/// </summary>
	static GameObject Limb (string name, string tag, GameObject owner) {
		GameObject limb = Make (name, tag, owner);
		// The disabled collider makes Touch refuse messages to or from the limb until a script
		// enables it.
		limb.AddComponent<Collider> ().enabled = false;
		return limb;
	}

	static void Level1 () {
		GameObject floor = Make ("Floor", "Floor");
		floor.layer = 10;
		floor.AddComponent<Collider> ();
		GameObject groundBreak = Make ("GroundBreak");
		// Both meters start full and are shared by the two fighters and the GameManager.
		Slider health = Meter ("HealthSlider"), rage = Meter ("RageSlider");
		GameObject controls = Make ("Controls"), youLose = Make ("YouLose", active: false), youWin = Make ("YouWin", active: false);

		// PlayerScript and HumanScript keep these under the same names.
		Action<dynamic, GameObject, string, string> fighter = (script, body, punchTag, kickTag) => {
			body.AddComponent<Rigidbody> ();
			body.AddComponent<Collider> ();
			script.healthSlider = health;
			script.rageSlider = rage;
			script.youLose = youLose;
			script.Controls = controls;
			script.par1 = body.AddComponent<ParticleSystem> ();
			script.par2 = body.AddComponent<ParticleSystem> ();
			script.par3 = body.AddComponent<ParticleSystem> ();
			script.punch = Limb (body.name + "Fist", punchTag, body);
			// Each fighter gets three particle systems on its own body, and a fist and foot child
			// tagged with the given names.
			script.kick = Limb (body.name + "Foot", kickTag, body);
		};
		GameObject giant = Make ("Giant", "Player");
		giant.transform.position = new Vector3 (5, 0, 3);
		Animator giantAnimator = giant.AddComponent<Animator> ();
		// Behaviours are keyed by state name: Play("Punch") or SetTrigger("Punch") on the giant
		// calls OnStateEnter. The human's punch state is named "Attack".
		giantAnimator.behaviours["Punch"] = new HulkBehaviourScript { states = HulkAnimationStates.Punch };
		giantAnimator.behaviours["Kick"] = new HulkBehaviourScript { states = HulkAnimationStates.Kick };
		PlayerScript player = giant.AddComponent<PlayerScript> ();
		fighter (player, giant, "Punch", "Kick");
		player.groundBreak = groundBreak;
		player.punchButton = Make ("PunchButton");
		player.kickButton = Make ("KickButton");
		giant.AddComponent<PlayerHealth> ().healthSlider = health;

		// Inactive at start, so none of its scripts Awake or run until it is activated.
		GameObject human = Make ("Human", "Player", active: false);
		Animator humanAnimator = human.AddComponent<Animator> ();
		humanAnimator.behaviours["Attack"] = new HumanBehaviourScript { states = HumanAnimationStates.Punch };
		humanAnimator.behaviours["Kick"] = new HumanBehaviourScript { states = HumanAnimationStates.Kick };
		humanAnimator.behaviours["Idle"] = new HumanBehaviourScript { states = HumanAnimationStates.Idle };
		fighter (human.AddComponent<HumanScript> (), human, "HPunch", "HKick");

		GameManager manager = Make ("GameManager").AddComponent<GameManager> ();
		manager.timer = 10;
		manager.humanTimer = 10;
		manager.rageSlider = rage;
		manager.Hulk = giant;
		manager.humanHulk = human;
		manager.youWin = youWin;
		manager.par = manager.gameObject.AddComponent<ParticleSystem> ();
		manager.par2 = manager.gameObject.AddComponent<ParticleSystem> ();
		// The manager holds the same button objects as the player, not copies.
		manager.Punch = player.punchButton;
		manager.Kick = player.kickButton;
		manager.Jump = Make ("JumpButton");
		manager.HumanPunch = Make ("HumanPunchButton", active: false);
		manager.HumanKick = Make ("HumanKickButton", active: false);
		manager.HumanJump = Make ("HumanJumpButton", active: false);
		manager.rageButton = Make ("RageButton", active: false);

		// Enemy2 stands within its detector's distancemin of the giant, Enemy1 farther off.
		Func<string, Vector3, GameObject> enemy = (number, position) => {
			GameObject body = Make ("Enemy" + number, active: false);
			body.transform.position = position;
			body.AddComponent<Rigidbody> ();
			body.AddComponent<Collider> ();
			body.AddComponent<Animator> ();
			body.AddComponent<NavMeshAgent> ().enabled = false;
			body.AddComponent<NavFollow> ().enabled = false;
			body.AddComponent<bl_MiniMapItem> ();
			HulkEnemyScript script = body.AddComponent<HulkEnemyScript> ();
			script.target = giant.transform;
			script.character = giant;
			script.humanCharacter = human;
			// Tagged Surrender under an inactive body, so FindGameObjectsWithTag("Surrender")
			// finds it only after the enemy is activated.
			script.Surrender = Make ("Surrender" + number, "Surrender", body);
			script.Punch = Limb ("EnemyFist" + number, "EPunch", body);
			GameObject detect = Make ("Detect" + number, parent: body);
			detect.AddComponent<Collider> ();
			detect.AddComponent<HulkDetectScript> ().enemy = body.transform;
			return body;
		};

		GameObject car = Make ("Car");
		car.AddComponent<Rigidbody> ();
		car.AddComponent<Collider> ();
		car.AddComponent<Renderer> ().material.color = new Color (1, 0, 0, 1);
		car.AddComponent<ParticleSystem> ();
		// ForceImpact's mat is the car itself, whose Renderer starts red.
		car.AddComponent<ForceImpact> ().mat = car;

		GameObject mainCamera = Make ("MainCamera"), npcCamera = Make ("NpcCamera", active: false), civilian = Make ("Civilian");
		civilian.AddComponent<bl_MiniMapItem> ();
		// MissionPointScript and LastMissionScript keep these under the same names.
		Func<dynamic, GameObject, string, GameObject> mission = (script, enemyObject, image) => {
			script.gameObject.AddComponent<Collider> ();
			script.mainCam = mainCamera;
			script.npcCam = npcCamera;
			script.enemies = new[] { enemyObject };
			script.Image = Make (image, active: false);
			script.youWin = youWin;
			script.Civi = civilian;
			return script.Image;
		};
		MissionPointScript first = Make ("MissionPoint").AddComponent<MissionPointScript> ();
		// This mission's image is kept for TaskClose at the end of the scene.
		GameObject missionImage = mission (first, enemy ("1", new Vector3 (5, 0, 10)), "MissionImage");
		first.Civi2 = Make ("Civilian2", active: false);
		first.Capsule = Make ("Capsule", active: false);
		mission (Make ("LastMission").AddComponent<LastMissionScript> (), enemy ("2", new Vector3 (5, 0, 3.5f)), "LastMissionImage");

		Make ("PauseButton").AddComponent<Pause> ().pausemenu = Make ("PauseMenu", active: false);
		Make ("RestartButton").AddComponent<restartlevel> ();
		Make ("ResetButton").AddComponent<Reset> ();
		Make ("BackButton").AddComponent<backtomain> ().exitGUI = Make ("ExitGUI", active: false);
		Make ("TaskClose").AddComponent<TaskCloseScript> ().image = missionImage;
	}

	/// <summary>
	/// A full 0..100 meter.
	/// </summary>
	static Slider Meter (string name) {
		// maxValue must be set before value, because the setter clamps to the current range. With
		// the default maxValue of 1, setting 100 first would store 1.
		Slider meter = Make (name).AddComponent<Slider> ();
		meter.maxValue = 100;
		meter.value = 100;
		return meter;
	}
}
