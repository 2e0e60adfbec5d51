/*
 * Checks particle and motion effect components by advancing frames and reading transforms,
 * particle state and whether objects still exist. Rotators and the orbiting camera are checked
 * against angles reached after one second, and the destruct components against object lifetime.
 * The thread fix is checked against emission across two frames, and the inspector helper through a
 * context menu method found by reflection.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static Scenes;

public class EffectTests : SceneTest {

	[Fact]
	public void Rotators_turn_their_objects_by_degrees_per_second () {
		var spin = Make ("spin").AddComponent<CFX2_AutoRotate> ();
		var circles = Make ("checkpoint").AddComponent<checkpoint_rotation> ();
		circles.checkpoint_circle_1 = Make ("circle_1").transform;
		circles.checkpoint_circle_2 = Make ("circle_2").transform;
		var logo = Make ("logo").AddComponent<logos> ();
		logo.checkpoint_circle_1 = Make ("logo_circle").transform;
		var random = Make ("random").AddComponent<CFX_Demo_RandomDir> ();
		random.min = new Vector3 (0, 100, 0);
		random.max = new Vector3 (0, 120, 0);
		// Ten frames of 0.1 s make one second, so each angle equals a rate in degrees per second:
		// 40 for spin, +20 and -20 (read as 340) for the circles, and 20 for the logo.
		Run (1);
		Assert.Equal (40f, spin.transform.eulerAngles.y, 3);
		Assert.Equal (20f, circles.checkpoint_circle_1.eulerAngles.z, 3);
		Assert.Equal (340f, circles.checkpoint_circle_2.eulerAngles.z, 3);
		Assert.Equal (20f, logo.checkpoint_circle_1.eulerAngles.y, 3);
		Assert.InRange (random.transform.eulerAngles.y, 100f, 120f);
	}

	[Fact]
	public void Demo_camera_orbits_its_centre_while_rotating_is_on () {
		var centre = Make ("centre", new Vector3 (10, 0, 0));
		var orbit = Make ("camera", new Vector3 (10, 0, -10)).AddComponent<CFX_Demo_RotateCamera> ();
		orbit.rotationCenter = centre.transform;
		Run (1);
		var at = orbit.transform.position;
		// The camera starts ten units from a centre at x 10. One second at 30 degrees per second
		// gives x = 10 - 10 sin 30 = 5 and z = -10 cos 30 = -8.66.
		Assert.Equal ((5.0, -8.66), (System.Math.Round (at.x, 2), System.Math.Round (at.z, 2)));
		Assert.Equal (30f, orbit.transform.eulerAngles.y, 3);
		// rotating is static and outlives this test, so the finally block turns it back on for
		// later tests.
		CFX_Demo_RotateCamera.rotating = false;
		try {
			Run (1);
			Assert.Equal (at.x, orbit.transform.position.x);
		} finally {
			CFX_Demo_RotateCamera.rotating = true;
		}
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void Shuriken_effect_goes_or_is_deactivated_once_its_particles_are_dead (bool onlyDeactivate) {
		var effect = Make ("effect");
		effect.AddComponent<CFX_AutoDestructShuriken> ().OnlyDeactivate = onlyDeactivate;
		effect.GetComponent<ParticleSystem> ().duration = 1f;
		// With a duration of 1 the effect is still live after one second. By 1.6 seconds it is
		// either destroyed or, with OnlyDeactivate, kept but inactive. Unity's bool conversion
		// lets effect && read a destroyed object as false.
		Run (1);
		Assert.True (effect && effect.activeSelf);
		Run (0.6f);
		Assert.Equal (onlyDeactivate, effect != null);
		Assert.False (effect && effect.activeSelf);
	}

	[Fact]
	public void Effect_goes_once_its_last_child_is_gone () {
		var effect = Make ("effect");
		effect.AddComponent<CFX_AutodestructWhenNoChildren> ();
		var sparks = new[] { Make ("spark_1", default, effect.transform), Make ("spark_2", default, effect.transform) };
		Run (0);
		Object.Destroy (sparks [0]);
		Run (0.2f);
		Assert.True (effect != null);
		Object.Destroy (sparks [1]);
		Run (0.2f);
		Assert.True (effect == null);
	}

	[Fact]
	public void Thread_fix_holds_child_emission_one_frame_then_restarts_them_together () {
		var root = Make ("root");
		var systems = new[] { "smoke", "sparks" }.Select (name => Make (name, default, root.transform).AddComponent<ParticleSystem> ()).ToArray ();
		foreach (var system in systems)
			system.duration = 0.15f;
		root.AddComponent<CFX_ShurikenThreadFix> ();
		Run (0);
		// The first frame holds emission off in every child system, and the second turns it back
		// on with the systems alive.
		Assert.All (systems, system => Assert.False (system.enableEmission));
		Run (0);
		Assert.All (systems, system => Assert.True (system.enableEmission && system.IsAlive (false)));
	}

	[Fact]
	public void Unlock_editing_menu_entry_clears_Locked () {
		var help = Make ("help").AddComponent<CFX_InspectorHelp> ();
		help.Locked = true;
		// Single throws unless exactly one non-public instance method carries the "Unlock editing"
		// context menu entry.
		typeof (CFX_InspectorHelp).GetMethods (BindingFlags.Instance | BindingFlags.NonPublic)
			.Single (m => m.GetCustomAttribute<ContextMenu> ()?.menuItem == "Unlock editing").Invoke (help, null);
		Assert.False (help.Locked);
	}
}
