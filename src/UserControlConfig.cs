/*
 * ScriptableObject holding two lists of user control rules, which a context-menu command writes to
 * a JSON text file.
 */
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
using System.IO;

[CreateAssetMenu(fileName = "UserControlConfig", menuName = "ScriptableObject/UserControlConfig", order = 4)]
public class UserControlConfig : ScriptableObject
{
    private string AssetPath = "Assets/Resources/WelvinorGamesData/game_variable_api_files/cdn_files/UserControl";

    public List<UserControlRule> AnyUserControlRuleList = new List<UserControlRule>();

    public List<UserControlRule> OverrideRuleList = new List<UserControlRule>();

    [ContextMenu("Save to Json")]
    void SaveJson()
    {
        // FileStream cannot create missing folders, so the path is created first.
        if (!Directory.Exists(AssetPath))
        {
            Directory.CreateDirectory(AssetPath);
        }

        var fileName = AssetPath + "/UserControlDefn.txt";

        // Serializes the whole asset with Newtonsoft defaults, so both public rule lists are
        // included.
        var jsonString = JsonConvert.SerializeObject(this);

        // FileMode.Create truncates any existing file, so each save replaces the previous JSON.
        using (var fs = new FileStream(fileName, FileMode.Create))
        using (var writer = new StreamWriter(fs))
        {
            writer.Write(jsonString);
        }
    }
}
