/*
 * Runs single game components through frames of the scene loop and checks what they leave behind:
 * steering modes and icons, trigger-driven water effects, camera following, minimap drawing,
 * input-driven movement, slider labels, camera switching and mouse placement. Each test builds
 * only the objects its component reads, advances time with Run, then reads fields, transforms,
 * PlayerPrefs or the recorded draw list. The SceneTest base clears the scene and PlayerPrefs
 * before each test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class BehaviourTests : SceneTest {

	[Fact]
	public void Steering_button_cycles_wheel_buttons_and_tilt_with_its_icon () {
		var settings = RCC_Settings.Instance;
		var steering = Make ("steering").AddComponent<controls> ();
		steering.btn = steering.gameObject.AddComponent<Button> ();
		steering.btn.image = steering.gameObject.AddComponent<Image> ();
		steering.left_right_img = new Sprite ();
		steering.Accelerometer_img = new Sprite ();
		steering.steering_img = new Sprite ();
		// One frame lets the component start before the first press. The cycle then expects
		// left_right_img with the wheel on, Accelerometer_img with both modes off, steering_img
		// with tilt on, and a wrap back to the first.
		Run (0);
		var cycle = new[] { (steering.left_right_img, true, false), (steering.Accelerometer_img, false, false), (steering.steering_img, false, true), (steering.left_right_img, true, false) };
		foreach (var (icon, wheel, tilt) in cycle) {
			steering.sterring ();
			Assert.Same (icon, steering.btn.image.sprite);
			Assert.Equal ((wheel, tilt), (settings.useSteeringWheelForSteering, settings.useAccelerometerForSteering));
		}
		steering.buttons ();
		Assert.Equal ((false, false), (settings.useSteeringWheelForSteering, settings.useAccelerometerForSteering));
		steering.tilt ();
		Assert.Equal ((false, true), (settings.useSteeringWheelForSteering, settings.useAccelerometerForSteering));
	}

	[Fact]
	public void Wheels_water_effect_is_on_only_inside_the_water_trigger () {
		var car = Make ("car");
		Box (car, new Vector3 (2, 1, 4), false);
		var behaviour = car.AddComponent<car_behaviour> ();
		behaviour.wheels_water = Make ("wheels_water", default, car.transform);
		// The trigger spans z 8 to 12. The car is 4 long, so at the origin (z -2 to 2) it is
		// outside, at z 10 it is inside and at z 20 it is outside again.
		Box (Make ("water_trigger", new Vector3 (0, 0, 10)), new Vector3 (10, 2, 4), true);
		Run (0);
		Assert.False (behaviour.wheels_water.activeSelf);
		car.transform.position = new Vector3 (0, 0, 10);
		Run (0);
		Assert.True (behaviour.wheels_water.activeSelf);
		car.transform.position = new Vector3 (0, 0, 20);
		Run (0);
		Assert.False (behaviour.wheels_water.activeSelf);
	}

	[Fact]
	public void Water_effect_spawns_a_copy_each_frame_that_goes_after_its_duration () {
		var splash = Make ("splash");
		splash.tag = "splash";
		splash.AddComponent<ParticleSystem> ().duration = 0.25f;
		Make ("car", new Vector3 (1, 0, 2)).AddComponent<WaterEnterEffect> ().parti = splash;
		// Ten frames of 0.1 s each spawn a copy, and with a 0.25 s duration three are alive at the
		// end. Skip (1) leaves out one object for the source splash, which carries the same tag.
		Run (1);
		var copies = GameObject.FindGameObjectsWithTag ("splash").Skip (1).ToArray ();
		Assert.Equal (3, copies.Length);
		Assert.All (copies, copy => Assert.Equal ((1f, 2f), (copy.transform.position.x, copy.transform.position.z)));
	}

	[Fact]
	public void Cameras_follow_their_target_in_x_z_and_yaw_keeping_their_height () {
		// Selection 1 makes the minimap follow the second entry of MiniMapTarget.
		PlayerPrefs.SetInt ("car_selection", 1);
		var cars = new[] { Make ("car_0"), Make ("car_1", new Vector3 (5, 2, 7)) };
		cars [1].transform.eulerAngles = new Vector3 (0, 90, 0);
		var mini = Make ("mini_map_cam", new Vector3 (0, 50, 0)).AddComponent<miniCameraScript> ();
		mini.transform.eulerAngles = new Vector3 (30, 0, 0);
		mini.MiniMapTarget = cars.Select (car => car.transform).ToArray ();
		var follow = Make ("follow_cam", new Vector3 (0, 20, 0)).AddComponent<FollowCharacter> ();
		follow.transform.eulerAngles = new Vector3 (30, 0, 0);
		follow.MainTarget = cars [1].transform;
		// Both cameras should take the car's x of 5, its z of 7 and its 90 degree yaw, while
		// keeping their own heights and 30 degree pitch.
		Run (0);
		foreach (var (cam, height) in new[] { (mini.transform, 50f), (follow.transform, 20f) }) {
			Assert.Equal ((5f, height, 7f), (cam.position.x, cam.position.y, cam.position.z));
			Assert.Equal (30f, cam.eulerAngles.x, 3);
			Assert.Equal (90f, cam.eulerAngles.y, 3);
		}
	}

	[Fact]
	public void Minimap_is_drawn_in_its_screen_box_on_each_repaint () {
		var gui = Make ("gui").AddComponent<GUIManager> ();
		gui.MiniMapTexture = new RenderTexture ();
		// Two frames give one recorded draw each.
		Run (0.2f);
		Assert.Equal (2, Graphics.drawn.Count);
		var (box, texture, _) = Graphics.drawn [0];
		Assert.Same (gui.MiniMapTexture, texture);
		Assert.Equal (new[] { 57.6, 162, 345.6, 302.4 }, new[] { box.x, box.y, box.width, box.height }.Select (f => System.Math.Round (f, 3)));
	}

	[Fact]
	public void Axes_move_and_turn_the_player_per_second () {
		var player = Make ("player").AddComponent<Player> ();
		Input.axes ["Vertical"] = 1f;
		Run (1);
		// One second at a full Vertical axis moves 10 units forward, so the speed is 10 per
		// second.
		Assert.Equal (10f, player.transform.position.z, 3);
		Input.axes ["Vertical"] = 0f;
		Input.axes ["Horizontal"] = -0.5f;
		Run (1);
		// A Horizontal axis of -0.5 held for one second turns the player to 330, that is -30
		// degrees. That is 60 degrees per second at a full axis.
		Assert.Equal (330f, player.transform.eulerAngles.y, 2);
	}

	/// <summary>
	/// Puts a Text and the slider component on one object named after the component type, so the
	/// slider's output can be read from that Text.
	/// </summary>
	static Text Shown<T> (out T slider) where T : MonoBehaviour, new () {
		var shown = Make (typeof (T).Name).AddComponent<Text> ();
		slider = shown.gameObject.AddComponent<T> ();
		return shown;
	}

	[Fact]
	public void Sliders_show_their_value_with_its_suffix_or_as_a_word () {
		var value = Shown (out SliderTextShow show);
		var gear = Shown (out SliderTextShowText gears);
		var drive = Make ("drive").AddComponent<Text> ();
		var drives = drive.gameObject.AddComponent<SliderTextShowText> ();
		show.add = "%";
		drives.type = SliderTextShowText.Type.DrivingType;
		Run (0);
		show.ShowValue (5);
		Assert.Equal ("5%", value.text);
		// The default type maps 1.9 to AUTO and 2 to MANUAL. DrivingType maps 1, 2 and 3 to FWD,
		// RWD and AWD.
		foreach (var (slider, text, number, word) in new[] { (gears, gear, 1.9f, "AUTO"), (gears, gear, 2f, "MANUAL"), (drives, drive, 1f, "FWD"), (drives, drive, 2f, "RWD"), (drives, drive, 3f, "AWD") }) {
			slider.ShowValue (number);
			Assert.Equal (word, text.text);
		}
		// None of these values changes the gear text, which keeps MANUAL from the last case above.
		foreach (var number in new[] { 3f, 0.5f, 4f })
			gears.ShowValue (number);
		Assert.Equal ("MANUAL", gear.text);
	}

	[Fact]
	public void Camera_switch_leaves_only_the_next_object_active_and_shows_its_name () {
		var views = new[] { Make ("hood"), Make ("chase"), Make ("wheel") };
		var cameraSwitch = Make ("switch").AddComponent<CameraSwitch> ();
		cameraSwitch.objects = views;
		cameraSwitch.text = Make ("label").AddComponent<Text> ();
		// After the first frame the label names the first object. Each NextCamera then moves to
		// index 1, then 2, then wraps to 0, leaving exactly that one object active.
		Run (0);
		Assert.Equal ("hood", cameraSwitch.text.text);
		foreach (var next in new[] { 1, 2, 0 }) {
			cameraSwitch.NextCamera ();
			Assert.Equal (views [next].name, cameraSwitch.text.text);
			Assert.Equal (new[] { next }, Enumerable.Range (0, 3).Where (i => views [i].activeSelf));
		}
	}

	/// <summary>
	/// Records the SetTarget message. The method is private, so it is reached by name rather than
	/// by a direct call.
	/// </summary>
	class Target : MonoBehaviour {
		public Transform placed;
		void SetTarget (Transform target) { placed = target; }
	}

	[Fact]
	public void A_click_places_the_object_off_the_surface_under_the_mouse_and_sends_SetTarget () {
		var cam = Make ("Main Camera", new Vector3 (0, 10, -10));
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ();
		cam.transform.eulerAngles = new Vector3 (45, 0, 0);
		Box (Make ("floor"), new Vector3 (100, 1, 100), false);
		var placer = Make ("placed", new Vector3 (0, 0, 50)).AddComponent<UnityStandardAssets.SceneUtils.PlaceTargetWithMouse> ();
		var target = Make ("target").AddComponent<Target> ();
		placer.setTargetOn = target.gameObject;
		Input.mousePosition = new Vector3 (960, 540, 0);
		// A frame without a button press must leave the target unset.
		Run (0);
		Assert.Null (target.placed);
		Input.mouseButtonsDown.Add (0);
		Run (0);
		var at = placer.transform.position;
		// A 45 degree ray from the camera at y 10, z -10 drops 9.5 to the floor top at y 0.5 after
		// moving 9.5 forward, so it hits at z -0.5. The object sits 1.5 above that hit, at y 2.
		Assert.Equal ((0.0, 2.0, -0.5), (System.Math.Round (at.x, 3), System.Math.Round (at.y, 3), System.Math.Round (at.z, 3)));
		Assert.Same (placer.transform, target.placed);
	}
}
