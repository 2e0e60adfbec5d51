/*
 * Loads a named scene after turning off the child PauseMenu, or opens a URL through
 * Application.OpenURL.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class SceneAndURLLoader : MonoBehaviour {
	PauseMenu m_PauseMenu;
	void Awake()
	{
		m_PauseMenu = GetComponentInChildren<PauseMenu> ();
	}
	public void SceneLoad(string sceneName)
	{
		m_PauseMenu.MenuOff ();
		SceneManager.LoadScene (sceneName);
	}
	public void LoadURL(string url)
	{
		Application.OpenURL(url);
	}
}
