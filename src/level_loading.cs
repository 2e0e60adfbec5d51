using UnityEngine;

/// <summary>
/// Sits on the object whose children are the level's waypoints, each carrying Get_waypoints.
/// </summary>
public class level_loading : MonoBehaviour {

	public static GameObject[] waypoints;
	public static int count;
	// False until the level has loaded; complete_failed runs the racing countdown only while it is true.
	public static bool timing;

	void Awake () {
		timing = false;
	}

	void Start () {
		count = 0;
		waypoints = new GameObject[transform.childCount];
		foreach (Transform child in transform) {
			waypoints[count] = child.gameObject;
			count++;
		}
		timing = true;
	}
}
