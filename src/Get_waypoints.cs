/*
 * Records in shared static counters the waypoint index just passed. When a collider tagged Player,
 * AI_1 or AI_2 leaves this trigger, that racer's counter becomes one past this object's position
 * in level_loading.waypoints.
 */
using UnityEngine;

public class Get_waypoints : MonoBehaviour {
	public Collider cd;
	public static int c1 = 0;
	public static int c2 = 0;
	public static int c3 = 0;
	public static bool a1 = false;
	public static bool a2 = false;
	public static bool a3 = false;
	private int count, count1;
	int n;
	RaycastHit hit;

	public GameObject temp, temp1, temp2;

	/// <summary>
	/// Statics outlive scene loads, so each Start zeroes them again.
	/// </summary>
	void Start () {
		c1 = 0;
		c2 = 0;
		c3 = 0;
		a1 = false;
		a2 = false;
		a3 = false;
		n = 0;
	}

	void Update () {

			
	}



	void OnTriggerEnter(Collider col){

	}

	void OnTriggerExit(Collider col){
		if (col.gameObject.tag == "Player") {

			for(int i = 0;i<level_loading.count;i++){
				if(level_loading.waypoints [i].name == this.gameObject.name){
					c1 = i;
				}
			}

			// Example: leaving the waypoint at index 4 sets c1 to 4, then 5.
			Get_waypoints.c1++;
		}
		
		if (col.gameObject.tag == "AI_1") {
			for(int i =0; i < level_loading.count;i++){
				if (level_loading.waypoints [i].name == this.gameObject.name) {
					c2 = i;
				}
			}
			Get_waypoints.c2++;
		}

		if (col.gameObject.tag == "AI_2") {
			for(int i =0; i < level_loading.count;i++){
				if (level_loading.waypoints [i].name == this.gameObject.name) {
					c3 = i;
				}
			}
			Get_waypoints.c3++;
			Debug.Log(c3+" AI_2");
		}

	}

}
