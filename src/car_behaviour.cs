/*
 * Shows the wheels_water object while the car is inside a collider named water_trigger, hiding it
 * at start and on exit.
 */
using UnityEngine;
using System.Collections;


public class car_behaviour : MonoBehaviour { 

	public GameObject wheels_water;

	void Start () {
		// Hidden at start so it appears only after the first water entry.
		wheels_water.SetActive (false);
	}



	void Update () {

	}

	void OnTriggerExit(Collider col){
		if (col.gameObject.name == "water_trigger") {
			Debug.Log("trigger Exit");
			wheels_water.SetActive(false);
		}
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.name == "water_trigger") {
			Debug.Log("trigger Enter");

			wheels_water.SetActive(true);

			StartCoroutine("Wait");
		}
	}

	IEnumerator Wait(){
		yield return new WaitForSeconds (1);
	}
	

}
