/*
 * Collects its child checkpoints into static fields, hiding all but the first and last two. It
 * then has the selected car's checkpoint_check copy them.
 */
using UnityEngine;

public class checkpoints_system : MonoBehaviour {
	
	public checkpoint_check check;
	public static GameObject[] arr_checkpoint;
	public static int counter,count;
	public GameObject checkpoint;
	
	public GameObject[] cars;

	void Awake () {

		check = cars [PlayerPrefs.GetInt("car_selection")].GetComponent<checkpoint_check> ();
	}
	
	void Start () {
		count=0;
		counter=0;
		arr_checkpoint = new GameObject[transform.childCount];
		int i=0;
		foreach (Transform child in transform) {
			arr_checkpoint[i]=child.gameObject;
			i++;
		}
		for (int k=1;k < i - 2 ; k++ ) {
			arr_checkpoint[k] .SetActive(false);
			counter++;
		}
		// Example: 8 children hide indices 1 to 5, so counter is 5 and count 3.
		count = counter - 2;
		check.initialize ();
	}
	
	void Update () {
	}
}
