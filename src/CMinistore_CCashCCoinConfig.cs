/*
 * Keeps editable cash and coin lists in a Unity asset. Choosing "Save to Json" from the
 * inspector's context menu writes the whole asset as JSON to a fixed text file under the project's
 * Resources folder.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using Newtonsoft.Json;

	[CreateAssetMenu(fileName = "Contextual_CashCoin", menuName = "ScriptableObject/CMiniStore/Contextual_CashCoin", order = 3)]
	public class CMinistore_CCashCCoinConfig : ScriptableObject
	{		
		/// <summary>
		/// The relative path resolves against the working directory, which in the editor is the
		/// project root.
		/// </summary>
		string AssetPath = @"Assets/Resources/SeldeTroData/game_variable_api_files/cdn_files/inapp_data";
		public List<Contextual_CashorCoin_Data> Cash_Data = new List<Contextual_CashorCoin_Data>();
        public List<Contextual_CashorCoin_Data> Coins_Data = new List<Contextual_CashorCoin_Data>();

        [ContextMenu("Save to Json")]
        public void SaveJson()
        {
            if (!Directory.Exists(AssetPath))
            {
                Directory.CreateDirectory(AssetPath);
            }
            // Serialize the C# data into a JSON string
            string path = AssetPath + "/contextual_cashcoin.txt";
            // Newtonsoft writes public members by default, so both lists go into the file but the
            // private AssetPath does not.
            string jsonData = JsonConvert.SerializeObject(this);

            using (FileStream fs = new FileStream(path, FileMode.Create))
            using (StreamWriter writer = new StreamWriter(fs))
                writer.Write(jsonData);
        }                
	}
