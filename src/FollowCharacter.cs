/*
 * Each frame, after all Update calls, this object takes the target's horizontal position and yaw
 * but keeps its own height, pitch and roll.
 */
using UnityEngine;

public class FollowCharacter : MonoBehaviour {
	
	public Transform MainTarget;

	// Update is called once per frame
	void Update () {
	
	}

	void LateUpdate()
	{
		this.transform.position = 
				new Vector3(MainTarget.position.x, this.transform.position.y, MainTarget.position.z);

		this.transform.eulerAngles =
			 new Vector3(this.transform.eulerAngles.x, MainTarget.eulerAngles.y , this.transform.eulerAngles.z);
    }

    
}
