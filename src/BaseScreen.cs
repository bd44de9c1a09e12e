using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What every screen shares: the game's texts (Resources/strings) and the sound manager.
/// </summary>
public class BaseScreen : MonoBehaviour
{
	private static Dictionary<string, string> m_dictTexts = null;
	private static SoundManager m_objSoundManager = new SoundManager();

	public static SoundManager SoundMangerHandle
	{
		get { return m_objSoundManager; }
	}

	/// <summary>
	/// The text for a key of the strings file; a key it does not hold is given back as it is.
	/// </summary>
	public string GetValueText(string strKey)
	{
		if (m_dictTexts == null)
		{
			m_dictTexts = new Dictionary<string, string>();
			TextAsset data = (TextAsset)AssetBundles.LoadResource("strings", null, typeof(TextAsset));
			foreach (string strLine in data.text.Split('\n'))
			{
				int iEquals = strLine.IndexOf('=');
				if (iEquals > 0 && !strLine.StartsWith("#"))
					m_dictTexts[strLine.Substring(0, iEquals)] = strLine.Substring(iEquals + 1).TrimEnd('\r');
			}
		}
		string strText;
		return m_dictTexts.TryGetValue(strKey, out strText) ? strText : strKey;
	}

	/// <summary>
	/// Puts the game's text into each sprite text of the object whose text is still a strings key.
	/// </summary>
	public void ChangSpriteTextObject(GameObject obj)
	{
		foreach (SpriteText spriteText in AllSpriteTexts(obj.transform))
		{
			if (!string.IsNullOrEmpty(spriteText.Text))
				spriteText.Text = GetValueText(spriteText.Text);
		}
	}

	private static List<SpriteText> AllSpriteTexts(Transform trans)
	{
		List<SpriteText> list = new List<SpriteText>(trans.gameObject.GetComponents<SpriteText>());
		foreach (Transform child in trans)
			list.AddRange(AllSpriteTexts(child));
		return list;
	}
}
