/*
 * Covers level selection, car selection and a built race scene. Tests set PlayerPrefs, drive the
 * player car by moving it and running a frame, then read UI text, active objects, static race
 * counters and saved prefs. LevelSelect, CarSelection, BuildRace and AICar from Scenes assemble
 * the objects. Tests that end a race set SceneManager.scenesInBuild and run three more seconds
 * before checking what was saved.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;

public class LevelSelectTests : SceneTest {

	[Fact]
	public void Choosing_mode_and_level_saves_them_and_shows_that_modes_locks () {
		var select = LevelSelect ();
		Run (0);
		select.select_mode ("racing");
		select.select_level (2);
		Assert.Equal ("racing", PlayerPrefs.GetString ("mode"));
		Assert.Equal (2, PlayerPrefs.GetInt ("level_num"));
		Assert.Equal ("level_2", PlayerPrefs.GetString ("level_name"));
		// With fresh prefs only index 0 of the 14 lock buttons is hidden.
		Assert.Equal (Enumerable.Range (1, 13), Enumerable.Range (0, 14).Where (i => select.lock_btn [i].activeSelf));
	}

	[Theory]
	[InlineData ("free")]
	[InlineData ("racing")]
	[InlineData ("mission")]
	public void Each_mode_shows_locks_past_its_count_and_hides_up_to_its_level_name (string mode) {
		PlayerPrefs.SetString ("mode", mode);
		PlayerPrefs.SetInt ("level_complete_" + mode + "_num", 3);
		PlayerPrefs.SetString ("level_complete_" + mode, "level_5");
		// The other mode's record is set to level_14 and must be ignored. Locks 5 to 13 show, so
		// the mode's level name level_5 decides which are hidden, not its count of 3.
		PlayerPrefs.SetString ("level_complete_" + (mode == "free" ? "racing" : "free"), "level_14");
		var select = LevelSelect ();
		Run (0);
		Assert.Equal (Enumerable.Range (5, 9), Enumerable.Range (0, 14).Where (i => select.lock_btn [i].activeSelf));
	}

	[Fact]
	public void Car_buttons_move_the_camera_target_and_stop_at_either_end () {
		var panel = CarSelection ();
		Run (0);
		panel.car_2_cam ();
		Assert.False (panel.pos);
		panel.car_1_cam ();
		panel.car_2_cam ();
		panel.car_2_cam ();
		Assert.Equal (0, PlayerPrefs.GetInt ("car_selection"));
		// cam_pos.x is 0.35 plus 10 per selection: 0.35 at 0, 40.35 at the cap of 4, and 30.35 at
		// 3.
		Assert.Equal (0.35f, panel.cam_pos.x, 3);
		for (int i = 0; i < 5; i++)
			panel.car_1_cam ();
		Assert.Equal (4, PlayerPrefs.GetInt ("car_selection"));
		Assert.Equal (40.35f, panel.cam_pos.x, 3);
		panel.car_2_cam ();
		Assert.Equal (3, PlayerPrefs.GetInt ("car_selection"));
		Assert.Equal (30.35f, panel.cam_pos.x, 3);
		Run (10);
		Assert.InRange (Camera.main.transform.position.x, 30.34f, 30.36f);
	}
}

public class RaceTests : SceneTest {

	/// <summary>
	/// Moves the car to a z on the track line and runs one frame so the triggers at that point
	/// fire.
	/// </summary>
	static void Drive (Race race, float z) {
		race.car.transform.position = new Vector3 (0, 0.5f, z);
		Run (0);
	}

	[Fact]
	public void Checkpoints_after_the_first_show_one_at_a_time_as_the_car_passes () {
		var race = BuildRace ();
		Run (0);
		Assert.Equal ("0 / 8", race.checkpoint_text.text);
		// Only the first checkpoint is shown at the start. The next seven appear one at a time.
		Assert.DoesNotContain (checkpoints_system.arr_checkpoint.Skip (1).Take (7), c => c.activeSelf);
		for (int i = 1; i <= 7; i++) {
			Drive (race, 20 * i);
			// Reaching checkpoint i at z 20 times i raises the counter to i and shows checkpoint
			// i, while i + 1 stays hidden.
			Assert.Equal (i + " / 8", race.checkpoint_text.text);
			Assert.True (checkpoints_system.arr_checkpoint [i].activeSelf);
			Assert.False (i < 7 && checkpoints_system.arr_checkpoint [i + 1].activeSelf);
		}
		Drive (race, 160);
		Assert.Equal ("8 / 8", race.checkpoint_text.text);
	}

	[Theory]
	[InlineData ("Player", 0)]
	[InlineData ("AI_1", 1)]
	[InlineData ("AI_2", 2)]
	public void Leaving_a_waypoint_sets_that_racers_count_to_the_next (string tag, int racer) {
		var race = BuildRace ();
		race.car.tag = tag;
		Run (0);
		Assert.Equal (5, level_loading.count);
		// Being at 105 and then at 120 passes a waypoint. Only the counter for the car's tag
		// becomes 3, and the others stay 0.
		Drive (race, 105);
		Drive (race, 120);
		int[] counts = { Get_waypoints.c1, Get_waypoints.c2, Get_waypoints.c3 };
		Assert.Equal (3, counts [racer]);
		Assert.Equal (1, counts.Count (c => c != 0));
	}

	[Fact]
	public void Place_counts_the_cars_that_passed_more_waypoints () {
		var race = BuildRace ();
		Run (0);
		Assert.Equal ("1 / 2", race.place_text.text);
		race.ai.transform.position = new Vector3 (4, 0.5f, 70);
		Run (0.2f);
		// Moving the AI to z 70 puts it ahead, and the place, also saved as PlayerPos, becomes 2.
		Assert.Equal ("2 / 2", race.place_text.text);
		Assert.Equal (2, PlayerPrefs.GetInt ("PlayerPos"));
		Drive (race, 70);
		Run (0);
		Assert.Equal (3, race.car.GetComponent<LapPosition> ().totalWaypointPassed);
		// The player's three passed waypoints at z 70 are not yet enough to move it ahead of the
		// AI.
		Assert.Equal ("2 / 2", race.place_text.text);
		Drive (race, 140);
		Assert.Equal ("1 / 2", race.place_text.text);
	}

	[Theory]
	[InlineData (0, "complete", 200, 1)]
	[InlineData (3, "failed", 0, 0)]
	public void The_second_lap_wins_in_the_first_four_places_and_fails_after (int moreCars, string result, int coins, int winorretry) {
		SceneManager.scenesInBuild = new[] { "Assets/Scenes/EndingScreen.unity" };
		var race = BuildRace ();
		for (int i = 1; i <= moreCars; i++)
			AICar ("ai_" + i, Vector3.zero);
		Run (0);
		foreach (var ai in GameObject.FindGameObjectsWithTag ("Vehicle").Take (moreCars + 1))
			ai.GetComponent<RCC_AICarController> ().totalWaypointPassed += moreCars * 10;
		var lap = race.car.GetComponent<LapPosition> ();
		// Drives to each current waypoint in turn, for at most 20 steps, until the second lap
		// starts.
		for (int i = 0; i < 20 && lap.lap < 2; i++)
			Drive (race, level_loading.waypoints [lap.currentWaypoint].transform.position.z);
		Assert.Equal (2, lap.lap);
		Assert.Equal (result, PlayerPrefs.GetString ("level_failed_complete"));
		Assert.Equal (coins, PlayerPrefs.GetInt ("coins"));
		Run (3);
		Assert.Equal (winorretry, PlayerPrefs.GetInt ("winorretry"));
	}

	[Theory]
	[InlineData (0, 1)]
	[InlineData (5, 0)]
	public void A_timed_level_ends_when_its_clock_runs_out (int aiPassed, int winorretry) {
		SceneManager.scenesInBuild = new[] { "Assets/Scenes/EndingScreen.unity" };
		PlayerPrefs.SetInt ("LevelNumber", 4);
		var race = BuildRace ();
		Run (0);
		race.ai.GetComponent<RCC_AICarController> ().totalWaypointPassed = aiPassed;
		// 196 frames of 0.5 s reach 98 s with the clock still running. Three more reach 99.5 s, by
		// which time it has run out.
		Run (98, 0.5f);
		Assert.False (race.win_or_fail.activeSelf);
		Run (1.5f, 0.5f);
		Assert.True (race.win_or_fail.activeSelf);
		Assert.False (race.car.GetComponent<RCC_CarControllerV3> ().engineRunning);
		Run (3);
		// With the AI at 0 waypoints the player wins, winorretry is 1 and LevelNumber moves from 4
		// to 5. With 5 the player loses and it stays 4.
		Assert.Equal (winorretry, PlayerPrefs.GetInt ("winorretry"));
		Assert.Equal (4 + winorretry, PlayerPrefs.GetInt ("LevelNumber"));
	}

	[Theory]
	[InlineData (4, 2, false, 2)]
	[InlineData (5, 16, true, 16)]
	public void Only_the_raced_tracks_level_number_times_the_race_and_picks_its_end (int level, int desertLevel, bool timed, int desertAfter) {
		SceneManager.scenesInBuild = new[] { "Assets/Scenes/StartScreen.unity" };
		// With EnvNumb 1, levelNumberDesert decides whether the race is timed: 2 gives no end by
		// 100 s and 16 does, whatever LevelNumber holds.
		PlayerPrefs.SetInt ("EnvNumb", 1);
		PlayerPrefs.SetInt ("LevelNumber", level);
		PlayerPrefs.SetInt ("levelNumberDesert", desertLevel);
		var race = BuildRace ();
		Run (100, 0.5f);
		Assert.Equal (timed, race.win_or_fail.activeSelf);
		Run (3);
		Assert.Equal (level, PlayerPrefs.GetInt ("LevelNumber"));
		Assert.Equal (desertAfter, PlayerPrefs.GetInt ("levelNumberDesert"));
	}

	[Theory]
	[InlineData ("free", "")]
	[InlineData ("racing", "34")]
	[InlineData ("mission", "34")]
	public void Finishing_shows_the_complete_screen_adds_gold_and_saves_the_level_for_the_mode (string mode, string clock) {
		var select = LevelSelect ();
		Run (0);
		select.select_mode (mode);
		select.select_level (2);
		var race = BuildRace ();
		Run (1);
		// Free mode shows no clock, and the timed modes show 34 after one second.
		Assert.Equal (clock, race.time_text.text);
		Drive (race, 190);
		Assert.True (race.finish_line_cam [1].activeSelf);
		Run (3);
		Assert.True (race.level_complete.activeSelf);
		Assert.False (race.level_failed.activeSelf);
		Assert.Equal (100, PlayerPrefs.GetInt ("gold"));
		Assert.Equal ("level_2", PlayerPrefs.GetString ("level_complete_" + mode));
		Assert.Equal (2, PlayerPrefs.GetInt ("level_complete_" + mode + "_num"));
	}

	[Fact]
	public void Running_out_of_time_shows_the_failed_screen_and_a_late_finish_does_not_count () {
		PlayerPrefs.SetString ("mode", "mission");
		PlayerPrefs.SetString ("level_name", "level_1");
		PlayerPrefs.SetInt ("level_num", 1);
		var race = BuildRace ();
		// At 25.2 s the mission clock has run out and the timeout display is on.
		Run (25.2f);
		Assert.True (race.car.GetComponent<complete_failed> ().timeout.enabled);
		Drive (race, 190);
		Run (3);
		Assert.True (race.level_failed.activeSelf);
		Assert.False (race.level_complete.activeSelf || race.finish_line_cam [0].activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("gold"));
	}

	[Theory]
	[InlineData (1, false)]
	[InlineData (2, true)]
	public void A_finish_in_third_place_shows_the_failed_screen (int carsAhead, bool failed) {
		PlayerPrefs.SetString ("mode", "racing");
		PlayerPrefs.SetString ("level_name", "level_1");
		PlayerPrefs.SetInt ("level_num", 1);
		var race = BuildRace ();
		AICar ("ai_2", Vector3.zero);
		Run (0);
		foreach (var ai in GameObject.FindGameObjectsWithTag ("Vehicle").Take (carsAhead))
			ai.GetComponent<RCC_AICarController> ().totalWaypointPassed = 5;
		Run (0);
		Drive (race, 190);
		Run (3);
		Assert.Equal (failed, race.level_failed.activeSelf);
		Assert.Equal (!failed, race.level_complete.activeSelf);
	}
}
