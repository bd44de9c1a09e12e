using System.Collections;
using UnityEngine;

/// <summary>
/// The menus' controller on "MainUIController": it opens the screens (its children), runs the tween
/// systems and the garage camera, shows the player's balance and hands the back key to the screen shown.
/// </summary>
public class MainController : MonoBehaviour
{
	/// <summary>
	/// The screen opened first.
	/// </summary>
	public string m_strStartScreen = "title_screen";

	public MoveSystem obj_MoveSystem = null;
	public FadeSystem obj_FadeSystem = null;
	public RotateSystem obj_RotateSystem = null;
	public ScaleSystem obj_ScaleSystem = null;
	public Menu3DCameraController m_objCamController = null;

	private Transform m_transCurrentScreen = null;

	public string CurrentScreenName
	{
		get { return (m_transCurrentScreen == null) ? string.Empty : m_transCurrentScreen.name; }
	}

	private void Awake()
	{
		obj_MoveSystem = gameObject.AddComponent<MoveSystem>();
		obj_FadeSystem = gameObject.AddComponent<FadeSystem>();
		obj_RotateSystem = gameObject.AddComponent<RotateSystem>();
		obj_ScaleSystem = gameObject.AddComponent<ScaleSystem>();
		m_objCamController = Utility.FindTransform(transform, "menu_3d_camera").GetComponent<Menu3DCameraController>();
		m_objCamController.enabled = false;
		Utility.FindTransform(transform, "popup_message_screen").gameObject.SetActive(false);
	}

	private void Start()
	{
		UpdateUserDataOnScreen();
		StartCoroutine("OpenStartScreen");
	}

	/// <summary>
	/// Waits one frame so that every screen has run its Start, hides them all, then opens the first.
	/// </summary>
	private IEnumerator OpenStartScreen()
	{
		yield return null;
		foreach (Transform child in transform)
		{
			if (child.GetComponent<IScreen>() != null)
				child.gameObject.SetActive(false);
		}
		ShowScreen(m_strStartScreen, true);
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && m_transCurrentScreen != null)
		{
			m_transCurrentScreen.gameObject.SendMessage("BackButtonPress");
			m_transCurrentScreen.gameObject.SendMessage("HandleBackKey");
		}
	}

	/// <summary>
	/// Hides the screen shown (when bHideCurrent) and shows the child screen of this name.
	/// </summary>
	public void ShowScreen(string strScreenName, bool bHideCurrent)
	{
		if (m_transCurrentScreen != null && bHideCurrent)
		{
			IScreen current = m_transCurrentScreen.GetComponent<IScreen>();
			if (current != null)
				current.HideScreen();
			else
				m_transCurrentScreen.gameObject.SetActive(false);
		}

		Debug.Log("Show Screen : " + strScreenName);
		m_transCurrentScreen = Utility.FindTransform(transform, strScreenName);
		IScreen screen = m_transCurrentScreen.GetComponent<IScreen>();
		if (screen != null)
			screen.ShowScreen(0, 0);
		else
			m_transCurrentScreen.gameObject.SetActive(true);
	}

	/// <summary>
	/// Shows the player's cash and coins in the top bar.
	/// </summary>
	public void UpdateUserDataOnScreen()
	{
		Transform topBar = Utility.FindTransform(transform, "top_bar");
		Utility.FindTransform(topBar, "cash_text").GetComponent<SpriteText>().Text = "$ " + SecureData.UserData.Instance.Balance.Cash;
		Utility.FindTransform(topBar, "coins_text").GetComponent<SpriteText>().Text = "£ " + SecureData.UserData.Instance.Balance.Coins;
	}
}
