using UnityEngine;

public class checkpoint_rotation : MonoBehaviour {

	public Transform checkpoint_circle_1 , checkpoint_circle_2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The circles spin 20 degrees per second about Z, in opposite directions.
		checkpoint_circle_1.transform.Rotate (0,0,Time.deltaTime*20);
		checkpoint_circle_2.transform.Rotate (0,0,-Time.deltaTime*20);
	}
}
