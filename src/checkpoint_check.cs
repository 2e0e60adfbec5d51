/*
 * Counts checkpoints the car drives through and shows them as passed / total. Each one hit is
 * destroyed and reveals the next hidden entry in checkpoints_system's array.
 */
using UnityEngine;
using UnityEngine.UI;

public class checkpoint_check : MonoBehaviour {

	public checkpoints_system check;
	public int temp, temp1, temp2;
	public Text checkpoint_text;
	public GameObject[] arr_checkpoint = checkpoints_system.arr_checkpoint;
	public int counter = checkpoints_system.counter;
	public int count = checkpoints_system.count;



	// temp2 is reset here, before any Start, so that checkpoints_system.Start's initialize is not undone.
	void Awake(){
		temp2 = 0;
	}

	void Start () {
		temp = 0;
	}


	/// <summary>
	/// Called by checkpoints_system.Start after it fills its statics; the total shown becomes the
	/// static count plus 3.
	/// </summary>
	public void initialize(){
		temp1 = 0;
		temp2 = 0;
		counter = checkpoints_system.counter ;
		count = checkpoints_system.count +1;
		arr_checkpoint = checkpoints_system.arr_checkpoint;
		
		temp2 = count +2;
	}

	void Update () {
		checkpoint_text.text = temp1.ToString () + " / " +temp2.ToString ();
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.name == "check_point") {
			Destroy(col.gameObject);
			// Example: counter 5 gives a local count of 4, so the first hit reveals index 1, then
			// 2 and 3.
			temp = counter - count ;
			arr_checkpoint[temp].SetActive(true);
			temp1=temp1+1;
			count--;
		}
	}
}
