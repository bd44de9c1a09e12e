using UnityEngine;

/// <summary>
/// A tappable buff in a fight: its button waits for a tap; once tapped the button goes and the buff's
/// indicator shows that it is in use. The button (its child) and indicator are the prefabs named in
/// TappableBuffPrefabNames for this buff.
/// </summary>
public class TappableBuff : MonoBehaviour
{
	public eTappableBuff m_eBuff = eTappableBuff.FULL_HEALTH;
	public eBuffTapState m_eState = eBuffTapState.BUFF_TAPPABLE;

	public static readonly string[] BUTTON_NAMES = { TappableBuffPrefabNames.Full_Health_BTN, TappableBuffPrefabNames.Full_Battleguage_BTN, TappableBuffPrefabNames.Double_Damage_BTN, TappableBuffPrefabNames.Full_Defense_BTN };
	private static readonly string[] INDICATOR_NAMES = { TappableBuffPrefabNames.Full_Health_IND, TappableBuffPrefabNames.Full_Battleguage_IND, TappableBuffPrefabNames.Double_Damage_IND, TappableBuffPrefabNames.Full_Defense_IND };

	/// <summary>
	/// Hands this buff to its button, so that a tap on the button uses it.
	/// </summary>
	private void Start()
	{
		Transform button = Utility.FindTransform(transform, BUTTON_NAMES[(int)m_eBuff]);
		if (button != null)
			button.GetComponent<TappableBuffButton>().MyTappableBuff = this;
	}

	public void MyBuffButtonTapped()
	{
		if (m_eState != eBuffTapState.BUFF_TAPPABLE)
			return;
		m_eState = eBuffTapState.BUFF_TAPPED;

		Transform button = Utility.FindTransform(transform, BUTTON_NAMES[(int)m_eBuff]);
		if (button != null)
			button.gameObject.SetActive(false);

		GameObject indicator = (GameObject)Instantiate(AssetBundles.LoadResource(INDICATOR_NAMES[(int)m_eBuff]));
		indicator.name = INDICATOR_NAMES[(int)m_eBuff];
		indicator.transform.parent = transform;
		Debug.Log("Tappable buff used : " + m_eBuff);
	}
}
