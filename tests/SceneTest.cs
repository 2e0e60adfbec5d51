using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a cleared scene and PlayerPrefs.
/// </summary>
public abstract class SceneTest {

	protected SceneTest () {
		PlayerLoop.Clear ();
	}

	// Frames of dt seconds for the given time; at least one.
	protected static void Run (float seconds, float dt = 0.1f) {
		do PlayerLoop.Frame (dt); while ((seconds -= dt) > 0.001f);
	}
}
