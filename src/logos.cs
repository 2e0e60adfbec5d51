using UnityEngine;
using UnityEngine.SceneManagement;

public class logos : MonoBehaviour {
	public Transform checkpoint_circle_1;
	public Transform checkpoint_circle_2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Turns 20 degrees per second about the Y axis, independent of frame rate.
		checkpoint_circle_1.transform.Rotate(0, Time.deltaTime * 20, 0);
	}
	}
