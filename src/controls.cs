/*
 * Switches the RCC steering input by setting two flags on the shared RCC_Settings instance: tilt
 * and buttons pick a mode directly, while sterring cycles through wheel, buttons and tilt on each
 * call and swaps the button's sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class controls : MonoBehaviour {

	public RCC_UIDashboardDisplay rcc;
	public RCC_UIController rcc_buttons;
	public RCC_Settings rcc_settings;
	public Canvas rcc_canvas;

	public Sprite steering_img;
	public Sprite Accelerometer_img;
	public Sprite left_right_img;
	public Button btn;
	/// <summary>
	/// Cycle position for sterring, kept within 1 to 3.
	/// </summary>
	int count = 1;
	// Use this for initialization
	void Start () 
	{
		count = 1;
	}

	// Update is called once per frame
	void Update () {
		
	}
  public void tilt()
  {
		RCC_Settings.Instance.useAccelerometerForSteering = true;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
  }
  public void buttons()
  {
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;
  }



	public void sterring()
	{
		if(count==1)
		{
			btn.image.sprite = left_right_img;
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
			RCC_Settings.Instance.useAccelerometerForSteering = false;
		}
		else if(count==2)
		{
			btn.image.sprite = Accelerometer_img;
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		}
		if(count==3)
		{
			btn.image.sprite = steering_img;
			RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			// Reset to 0 so the increment below returns count to 1: a third press goes 3, 0, 1,
			// and the next press selects the wheel again.
			count = 0;
		}
		count++;
		}

}
