using UnityEngine;

public class CFX2_AutoRotate : MonoBehaviour {

	public Vector3 speed = new Vector3(0.0f, 40.0f, 0.0f);
	
	// Update is called once per frame
	void Update ()
	{
		// Speed is degrees per second on each axis, scaled by frame time.
		transform.Rotate(speed * Time.deltaTime);
	}
}
