using UnityEngine;

/// <summary>
/// Switches the scene.
/// Used for the demo scene
/// </summary>
public class SwitchScene : MonoBehaviour {
	public int levelToLoad;

	void OnGUI(){
		// The 250x100 button sits 10 pixels from the right and bottom edges.
		if(GUI.Button(new Rect(Screen.width-260,Screen.height-110,250,100),"Switch scene")){
			Application.LoadLevel(levelToLoad);
		}
	}
}
