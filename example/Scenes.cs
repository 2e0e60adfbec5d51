// The host's part: what the game's scenes hold, built in code from the project's own classes with
// their fields set as the scenes set them. The example and the tests build their scenes here.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the race and menu scenes in code and returns the objects the example and tests need to
/// drive and inspect. Make, Box, Label and Hidden create named objects, colliders, text labels and
/// inactive objects, and the scene builders put scenes together from them. Race holds the same
/// objects that BuildRace hands to the game's components, so a test sees whatever those components
/// change.
/// </summary>
public class Race {
	public GameObject car, ai, finish, win_or_fail, level_complete, level_failed;
	public GameObject[] finish_line_cam;
	public Text time_text, checkpoint_text, place_text;
}

public static class Scenes {

	/// <summary>
	/// The parent is set before the position, and position is a world position, so the object lands
	/// at the given point wherever the parent sits.
	/// </summary>
	public static GameObject Make (string name, Vector3 position = default, Transform parent = null) {
		var made = new GameObject (name);
		made.transform.parent = parent;
		made.transform.position = position;
		return made;
	}

	public static BoxCollider Box (GameObject owner, Vector3 size, bool trigger) {
		var box = owner.AddComponent<BoxCollider> ();
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	static Text Label (string name, Transform hud) {
		return Make (name, Vector3.zero, hud).AddComponent<Text> ();
	}

	/// <summary>
	/// The object is made inactive at once, so it stays hidden until game code activates it.
	/// </summary>
	static GameObject Hidden (string name, Transform parent = null) {
		var hidden = Make (name, Vector3.zero, parent);
		hidden.SetActive (false);
		return hidden;
	}

	// The level select: one lock marker per level, hidden until unlocking_level shows it.
	public static unlocking_level LevelSelect () {
		var select = new GameObject ("level_select").AddComponent<unlocking_level> ();
		select.lock_btn = new GameObject[14];
		// The markers are named lock_1 to lock_14, one for each array slot.
		for (int i = 0; i < 14; i++)
			select.lock_btn [i] = Hidden ("lock_" + (i + 1), select.transform);
		return select;
	}

	public static car_selection_panel CarSelection () {
		var cam = Make ("Main Camera", new Vector3 (0.35f, 3.28f, -12.06f));
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ();
		var panel = new GameObject ("car_selection").AddComponent<car_selection_panel> ();
		panel.main_cam = cam.GetComponent<Camera> ();
		return panel;
	}

	public static GameObject AICar (string name, Vector3 position) {
		var ai = Make (name, position);
		ai.tag = "Vehicle";
		Box (ai, new Vector3 (2, 1, 4), false);
		ai.AddComponent<RCC_AICarController> ();
		return ai;
	}

	// The race: the chosen car, eight checkpoints and the finish under checkpoints_system, five
	// waypoints under level_loading, and one AI car. The car's checkpoint_check is added after
	// checkpoints_system, so it starts after checkpoints_system has handed it the checkpoints.
	public static Race BuildRace () {
		var race = new Race ();
		var hud = new GameObject ("hud").transform;
		race.car = Make ("car", new Vector3 (0, 0.5f, 0));
		race.car.tag = "Player";
		Box (race.car, new Vector3 (2, 1, 4), false);
		race.car.AddComponent<RCC_CarControllerV3> ();
		race.car.AddComponent<Player> ();

		var result = race.car.AddComponent<complete_failed> ();
		// The chained assignments give complete_failed and Race the same Text, so a test reads the
		// label that the script writes.
		result.text = race.time_text = Label ("time", hud);
		result.timeout = Label ("timeout", hud);
		result.level_comp = Label ("level_comp", hud);
		result.level_complete = race.level_complete = Hidden ("level_complete");
		result.level_failed = race.level_failed = Hidden ("level_failed");
		result.mini_map = Make ("mini_map", Vector3.zero);
		result.rcc_canvas = Make ("rcc_canvas", Vector3.zero);
		result.rcc = result.rcc_canvas.AddComponent<RCC_UIDashboardDisplay> ();
		// Both fields point to one array, so filling race.finish_line_cam below also fills the
		// component's array.
		result.finish_line_cam = race.finish_line_cam = new GameObject[14];
		for (int i = 0; i < 14; i++)
			race.finish_line_cam [i] = Hidden ("finish_line_cam_" + (i + 1));

		var lap = race.car.AddComponent<LapPosition> ();
		lap.pos = race.place_text = Label ("place", hud);
		lap.WinorFail = race.win_or_fail = Hidden ("WinorFail");

		var checkpoints = new GameObject ("checkpoints").AddComponent<checkpoints_system> ();
		checkpoints.cars = new GameObject[3];
		// PlayerPrefs.GetInt gives 0 when no car was chosen, so the car then takes slot 0. A
		// stored value must lie from 0 to 2 to fit the array of three.
		checkpoints.cars [PlayerPrefs.GetInt ("car_selection")] = race.car;
		race.checkpoint_text = race.car.AddComponent<checkpoint_check> ().checkpoint_text = Label ("checkpoints", hud);
		// Checkpoints stand 20 apart, from z 20 up to z 160 at i = 8, ahead of the finish line at
		// z 190. The flag beside the line has no collider.
		for (int i = 1; i <= 8; i++)
			Box (Make ("check_point", new Vector3 (0, 0, 20 * i), checkpoints.transform), new Vector3 (10, 4, 1), true);
		race.finish = Make ("finish_line", new Vector3 (0, 0, 190), checkpoints.transform);
		race.finish.tag = "Finish";
		Box (race.finish, new Vector3 (10, 4, 1), true);
		Make ("finish_flag", new Vector3 (0, 0, 190), checkpoints.transform);

		var waypoints = new GameObject ("waypoints");
		waypoints.AddComponent<level_loading> ();
		var container = waypoints.AddComponent<RCC_AIWaypointsContainer> ();
		// Waypoints sit at z 35 to z 175 and join the container in child order. The AI car starts
		// about 35.2 from waypoint_1 across the ground (from x 4, z 0 to x 0, z 35). That is
		// inside the controller's pass radius of 40, so its first update counts waypoint_1 as
		// passed.
		for (int i = 1; i <= 5; i++) {
			var waypoint = Make ("waypoint_" + i, new Vector3 (0, 0, 35 * i), waypoints.transform);
			waypoint.AddComponent<Get_waypoints> ();
			Box (waypoint, new Vector3 (10, 4, 2), true);
			container.waypoints.Add (waypoint.transform);
		}

		race.ai = AICar ("ai_car", new Vector3 (4, 0.5f, 0));
		return race;
	}
}
