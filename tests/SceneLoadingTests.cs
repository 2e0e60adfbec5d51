/*
 * Checks scene loads and reloads triggered by a click, a released R key and the scene loader's
 * scene call, the loader's URL opening, and the menu loader's copy of the menu. A requested load
 * shows up only after a frame runs, so each test runs a frame before reading the active scene or
 * whether an object survived.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;

public class SceneLoadingTests : SceneTest {

	[Fact]
	public void Reset_click_and_releasing_R_reload_the_scene () {
		SceneManager.scenesInBuild = new[] { "Assets/Scenes/menu.unity", "Assets/Scenes/race.unity" };
		SceneManager.LoadScene ("race");
		Run (0);
		var reset = Make ("reset").AddComponent<LevelReset> ();
		Run (0);
		reset.OnPointerClick (new PointerEventData ());
		Run (0);
		// Reloading destroys the old scene's objects, including the reset component.
		Assert.True (reset == null);
		Assert.Equal ("Assets/Scenes/race.unity", SceneManager.GetActiveScene ().path);
		var key = Make ("reset_key").AddComponent<RCCResetScene> ();
		Run (0);
		Assert.True (key != null);
		Input.keysUp.Add (KeyCode.R);
		Run (0);
		Assert.True (key == null);
		Assert.Equal (1, SceneManager.GetActiveScene ().buildIndex);
	}

	[Fact]
	public void Scene_loader_turns_the_pause_menu_off_before_loading_and_opens_URLs () {
		SceneManager.scenesInBuild = new[] { "Assets/Scenes/menu.unity" };
		var loader = Make ("loader").AddComponent<SceneAndURLLoader> ();
		Make ("pause_menu", default, loader.transform).AddComponent<PauseMenu> ();
		Run (0);
		loader.LoadURL ("https://example.com/more-games");
		Assert.Equal (new[] { "https://example.com/more-games" }, Application.openedURLs);
		Time.timeScale = 0f;
		loader.SceneLoad ("menu");
		// The time scale is set back to 1 at once, before the load takes effect on the next frame.
		Assert.Equal (1f, Time.timeScale);
		Run (0);
		Assert.Equal ("Assets/Scenes/menu.unity", SceneManager.GetActiveScene ().path);
	}

	[Fact]
	public void Menu_scene_loader_makes_one_copy_of_the_menu_on_waking () {
		var menu = Make ("menu_ui");
		menu.tag = "menu";
		Make ("play_button", default, menu.transform);
		Make ("menu_loader").AddComponent<MenuSceneLoader> ().menuUI = menu;
		// After three frames exactly one clone exists, and it keeps the menu's child.
		Run (0.3f);
		var copy = GameObject.FindGameObjectsWithTag ("menu").Single (g => g != menu);
		Assert.Equal ("menu_ui(Clone)", copy.name);
		Assert.Equal (1, copy.transform.childCount);
	}
}
