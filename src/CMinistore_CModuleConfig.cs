/*
 * Keeps an editable list of module entries in a Unity asset. The inspector's "Save to Json" entry
 * writes it as JSON into the same folder that the cash, coin and weightage configs use.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft;

	[CreateAssetMenu(fileName = "Contextual_Modules", menuName = "ScriptableObject/CMiniStore/Contextual_Modules", order = 2)]
	public class CMinistore_CModuleConfig : ScriptableObject
	{		
		string AssetPath = @"Assets/Resources/SeldeTroData/game_variable_api_files/cdn_files/inapp_data";
		public List<CModuleMinistoreData> ModuleData = new List<CModuleMinistoreData>(); 

        [ContextMenu("Save to Json")]
        public void SaveJson()
        {
            if (!Directory.Exists(AssetPath))
            {
                // CreateDirectory also creates any missing parent folders along the path.
                Directory.CreateDirectory(AssetPath);
            }
            // Serialize the C# data into a JSON string
            string path = AssetPath + "/contextual_modules.txt";
            string jsonData = JsonConvert.SerializeObject(this);

            // FileMode.Create replaces any earlier contents of contextual_modules.txt, so each
            // save holds only the current list.
            using (FileStream fs = new FileStream(path, FileMode.Create))
            using (StreamWriter writer = new StreamWriter(fs))
                writer.Write(jsonData);
        }              
	}
