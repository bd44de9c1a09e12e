/*
 * Keeps an editable list of weightage entries in a Unity asset. The inspector context menu
 * serializes the asset to weightage.txt, next to the other in-app data files.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft;

	[CreateAssetMenu(fileName = "Weightage", menuName = "ScriptableObject/CMiniStore/Weightage", order = 1)]
	public class CMinistore_WeightageConfig : ScriptableObject
	{		
		string AssetPath = @"Assets/Resources/SeldeTroData/game_variable_api_files/cdn_files/inapp_data";
		public List<CWeightageData> m_WeightageData = new List<CWeightageData>();

        [ContextMenu("Save to Json")]
        public void SaveJson()
        {
            if (!Directory.Exists(AssetPath))
            {
                Directory.CreateDirectory(AssetPath);
            }
            // Serialize the C# data into a JSON string
            string path = AssetPath + "/weightage.txt";
            // The private AssetPath is not public, so Newtonsoft's default settings leave it out
            // of the output.
            string jsonData = JsonConvert.SerializeObject(this);

            // Create mode truncates an existing weightage.txt, so each save replaces the previous
            // one.
            using (FileStream fs = new FileStream(path, FileMode.Create))
            using (StreamWriter writer = new StreamWriter(fs))
                writer.Write(jsonData);
        }              
	}
