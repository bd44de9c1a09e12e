/*
 * A Unity IMGUI panel that writes typed values into one shared BluetoothMessage and reads them
 * back to the console. OnGUI rebuilds every control on each GUI event, so the text fields keep
 * their state in the three fields below.
 */
using UnityEngine;

public class BTMessageTest : MonoBehaviour {
	
	BluetoothMessage btMessage;
	
	string stringField = string.Empty;
	float floatField = 0;
	int intField = 0;
	
	// Use this for initialization
	void Start () {
		btMessage = new BluetoothMessage();
	}
	
	void OnGUI () {
		
		GUILayout.BeginArea(new Rect(0,0,Screen.width,Screen.height));
		
		GUILayout.BeginHorizontal();
		if(GUILayout.Button("New BT Message")) {
			// Replaces the shared message, so later writes and reads use the new instance.
			btMessage = new BluetoothMessage();
		}
		if(GUILayout.Button("Preview Data Buffer")) {
			for(int i=0;i<btMessage.Data.Length;i++) {
				Debug.Log("Byte "+ i + " = " + btMessage.Data[i]);
			}
		}
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label("String: ");
		stringField = GUILayout.TextField(stringField);
		if(GUILayout.Button("Add to message")) {
			btMessage.Write(stringField);
		}
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label("Float: ");
		float parsedFloat;
		// TextField returns the edited text each frame. If it does not parse, such as a lone "-",
		// floatField keeps its old value and the field redraws that value next frame.
		if(float.TryParse(GUILayout.TextField(floatField.ToString()), out parsedFloat)) {
			floatField = parsedFloat;
		}
		if(GUILayout.Button("Add to message")) {
			btMessage.Write(floatField);
		}
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label("Int: ");
		int parsedInt;
		if(int.TryParse(GUILayout.TextField(intField.ToString()), out parsedInt)) {
			intField = parsedInt;
		}
		if(GUILayout.Button("Add to message")) {
			btMessage.Write(intField);
		}
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		// Each Read button logs its result through Debug.Log.
		if(GUILayout.Button("Read String")) {
			string data = btMessage.ReadString();
			Debug.Log(data);
		}
		if(GUILayout.Button("Read Int")) {
			Debug.Log(""+btMessage.ReadInt32());
		}
		if(GUILayout.Button("Read Float")) {
			Debug.Log(""+btMessage.ReadFloat());
		}
		GUILayout.EndHorizontal();
		
		GUILayout.EndArea();
	}
}
