// The start: a short host program. It builds the level select and a race from the project's own
// classes, runs frames of the engine stand-in's loop and prints what the scripts show and save.
// The scripts' own Debug.Log lines go to standard error.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program {

	const float dt = 0.02f;

	static void Frames (float seconds) {
		for (int i = 0; i < Mathf.Round (seconds / dt); i++)
			PlayerLoop.Frame (dt);
	}

	static void Load (string scene) {
		SceneManager.LoadScene (scene);
		PlayerLoop.Frame (dt);
	}

	static string Open (unlocking_level select) {
		return string.Join (" ", Enumerable.Range (1, 14).Where (level => !select.lock_btn [level - 1].activeSelf));
	}

	static void Main () {
		SceneManager.scenesInBuild = new[] { "Assets/Scenes/level_select.unity", "Assets/Scenes/level_1.unity" };

		Load ("level_select");
		var select = Scenes.LevelSelect ();
		var cars = Scenes.CarSelection ();
		PlayerLoop.Frame (dt);
		select.select_mode ("racing");
		select.select_level (1);
		cars.car_1_cam ();
		Frames (3);
		var cam = Camera.main.transform.position;
		Console.WriteLine ("Level select: mode " + PlayerPrefs.GetString ("mode") + ", " + PlayerPrefs.GetString ("level_name")
			+ ", car " + PlayerPrefs.GetInt ("car_selection") + " (camera at x " + cam.x.ToString ("F2") + " of " + cars.cam_pos.x.ToString ("F2")
			+ "); open levels: " + Open (select));

		Load ("level_1");
		var race = Scenes.BuildRace ();
		Input.axes ["Vertical"] = 1f;
		for (int second = 1; second <= 40 && !race.level_complete.activeSelf && !race.level_failed.activeSelf; second++) {
			for (int i = 0; i < 1 / dt; i++) {
				race.ai.transform.Translate (0, 0, 9 * Time.deltaTime);
				PlayerLoop.Frame (dt);
			}
			Console.WriteLine (second + " s: time left " + race.time_text.text + ", checkpoints " + race.checkpoint_text.text
				+ ", place " + race.place_text.text);
		}
		Input.axes ["Vertical"] = 0f;
		Console.WriteLine ("Race over: " + (race.level_complete.activeSelf ? "complete" : race.level_failed.activeSelf ? "failed" : "unfinished")
			+ " screen; gold " + PlayerPrefs.GetInt ("gold") + ", level_complete_racing " + PlayerPrefs.GetString ("level_complete_racing")
			+ " (number " + PlayerPrefs.GetInt ("level_complete_racing_num") + ")");

		Load ("level_select");
		select = Scenes.LevelSelect ();
		PlayerLoop.Frame (dt);
		Console.WriteLine ("Level select, racing: open levels " + Open (select));
	}
}
