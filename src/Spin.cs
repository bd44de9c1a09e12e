using UnityEngine;

/// <summary>
/// Rotates an object.
/// Used for the demo scene
/// </summary>
public class Spin : MonoBehaviour {
	Vector2 pos;
	public Texture t;
	void Start(){
		// Draw position used until the first touch arrives.
		pos = new Vector2(100,100);
	}
	
	void Update () {
		if(Input.touchCount>0){
			pos = Input.GetTouch(0).position;
		}
		// Scaling by deltaTime gives 60 degrees per second on each axis, whatever the frame rate.
		transform.Rotate(Time.deltaTime*60, Time.deltaTime*60, Time.deltaTime*60);
	}
	void OnGUI(){
		if(t!=null){
			GUI.DrawTexture(new Rect(pos.x,pos.y,100,100),t);
		}
	}
}
