/*
 * Draws a render texture through a material as a rectangle placed and sized as fractions of the
 * screen.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour {
	
	public RenderTexture MiniMapTexture;
	public Material MiniMapMaterial;
	
	private float offset;
	
	// Use this for initialization
	void Awake () {
		this.offset = 10f;
		
		
	}
	void OnGUI(){
		// GUI coordinates start at the top-left, so a 1920x1080 screen gives x 57.6, y 162, width
		// 345.6, height 302.4.
		Rect MiniMap = new Rect(0.03f * Screen.width
		                        , 0.15f* Screen.height
		                        , 0.18f * Screen.width
		                        , 0.28f * Screen.height);
		
		// OnGUI runs for several event types each frame, so drawing only on Repaint draws the
		// texture once per frame.
		if(Event.current.type.Equals(EventType.Repaint)){
			Graphics.DrawTexture(MiniMap, MiniMapTexture, MiniMapMaterial);
		}
		
	}
	
	
	
	
}
