using UnityEngine;

/// <summary>
/// A screen with the four menu areas (left, right, center bottom, center middle) and the shared popup
/// message "popup_message_screen", whose buttons call the delegate given when it opens.
/// </summary>
public class PopupMessageScreen : BaseScreen
{
	public static bool m_bIsPopUpActive = false;

	protected Transform m_LM = null;
	protected Transform m_RM = null;
	protected Transform m_CB = null;
	protected Transform m_CM = null;

	private Transform m_transPopUp = null;

	protected void Start()
	{
		m_LM = transform.Find("left_menu");
		m_RM = transform.Find("right_menu");
		m_CB = transform.Find("center_bottom");
		m_CM = transform.Find("center_middle");
	}

	private Transform PopUp
	{
		get
		{
			if (m_transPopUp == null)
				m_transPopUp = (gameObject.name == "popup_message_screen") ? transform : Utility.FindTransform(transform.root, "popup_message_screen");
			return m_transPopUp;
		}
	}

	public void ShowPopUpMessage(NotifyPopUp eType, string strTitle, string strMessage, EZValueChangedDelegate delButton)
	{
		ShowPopUpMessage(eType, strTitle, strMessage, null, delButton);
	}

	/// <summary>
	/// Opens the popup with its title and message; the yes, no (or OK) and close buttons call delButton.
	/// </summary>
	public void ShowPopUpMessage(NotifyPopUp eType, string strTitle, string strMessage, Texture objIcon, EZValueChangedDelegate delButton)
	{
		Transform popUp = PopUp;
		popUp.gameObject.SetActive(true);
		Utility.FindTransform(popUp, "title_text").GetComponent<SpriteText>().Text = strTitle;
		Utility.FindTransform(popUp, "message_text").GetComponent<SpriteText>().Text = strMessage;
		if (objIcon != null)
			Utility.FindTransform(popUp, "popup_icon").renderer.material.SetTexture("_MainTex", objIcon);

		bool bYesNo = (eType == NotifyPopUp.NOTIFY_YES_NO);
		foreach (string strButton in new string[] { "yes_button", "no_button", "ok_button", "popup_close_btn" })
		{
			Transform button = Utility.FindTransform(popUp, strButton);
			button.gameObject.SetActive(strButton == "popup_close_btn" || (strButton == "ok_button") != bYesNo);
			button.GetComponent<UIButton>().SetValueChangedDelegate(delButton);
		}
		m_bIsPopUpActive = true;
	}

	public void ClosePopUpMessage()
	{
		PopUp.gameObject.SetActive(false);
		m_bIsPopUpActive = false;
	}
}
