/*
 * Labels this object's Text from a slider value, with the wording chosen by type.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderTextShowText : MonoBehaviour {
	
	public enum Type{ GearType, DrivingType };
	
	public Type type;
	
	private Text txt;
	
	void Start () {
		txt = GetComponent<Text> ();
	}
	
	public void ShowValue(float value){
		// The value is floored, so 1.9 shows as 1.
		int val = Mathf.FloorToInt (value);
		switch (val) {
		case 1:
			switch(type){
			case Type.GearType:
				txt.text = "AUTO";
				break;
			case Type.DrivingType:
				txt.text = "FWD";
				break;
			}
			break;
		case 2:
			switch(type){
			case Type.GearType:
				txt.text = "MANUAL";
				break;
			case Type.DrivingType:
				txt.text = "RWD";
				break;
			}
			break;
		// Only DrivingType has a label for 3; any other value leaves the text unchanged.
		case 3:
			switch(type){
			case Type.DrivingType:
				txt.text = "AWD";
				break;
			}
			break;
		}
	}
	
	
}
