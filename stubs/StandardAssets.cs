// Stand-ins for outside code that the scripts name: the Standard Assets pause menu and image
// effects, and the Play services Status type. Plain replacements written for this project.
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
	// With the menu off the game is no longer paused.
	public void MenuOff()
	{
		Time.timeScale = 1f;
	}
}

namespace UnityStandardAssets.ImageEffects
{
	// complete_failed only names this namespace; a namespace shows in a library only with a type in it.
	class Placeholder { }
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
}
