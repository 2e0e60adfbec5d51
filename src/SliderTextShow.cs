/*
 * Writes a given value plus the add suffix into this object's Text, which is found in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderTextShow : MonoBehaviour {
	
	private Text txt;

	public string add;
	
	void Start () {
		txt = GetComponent<Text> ();
	}
	
	public void ShowValue(float value){
		txt.text = value.ToString () + add;
	}
	
}
