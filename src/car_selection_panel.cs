/*
 * Moves Camera.main in 10-unit x steps to pick a car, saving the step count as PlayerPrefs
 * car_selection.
 */
using UnityEngine;

public class car_selection_panel : MonoBehaviour {
	public GameObject car_1, car_2 , car_3;
	public Camera main_cam;
	public Vector3 cam_pos;
	public bool pos ;
	int speed=1;
	float x,y,z;

	public int temp;
	// Use this for initialization
	void Start () {
		temp = 0;
		x=+0.35f;
		pos = false;
		y=3.28f;
		z=-12.06f;

	}
	
	void Update () {
		if (pos == true) {
			// Lerp with factor speed*deltaTime covers a fraction of the remaining distance each
			// frame, so the camera slows as it nears cam_pos.
			Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, cam_pos, speed * Time.deltaTime);	
		}
	}

	public void car_1_cam(){
		if(x<40.35f){
			temp++;
			x=x+10;
			cam_pos = new Vector3(x,y,z);
			pos = true;
			PlayerPrefs.SetInt ("car_selection",temp);
		}
	}
	
	public void car_2_cam(){
		if (temp>0) {
			if(x < 0.35f)
			{
				x=0.35f;
			}
			temp--;
			x=x-10;
			cam_pos = new Vector3(x,y,z);
			pos = true;
			PlayerPrefs.SetInt ("car_selection",temp);
		}
	}
}
