/*
 * Turns a tap on this object's UIButton into using the held tappable buff: the stored buff is
 * cleared, an achievement flag and equipped stat are set, and the assigned TappableBuff is
 * notified.
 */
using UnityEngine;


public class TappableBuffButton : MonoBehaviour {

	private UIButton m_objButton;
	private TappableBuff m_objTappableBuff;


	public TappableBuff MyTappableBuff
	{
	    set { m_objTappableBuff = value; }
	}

	private void CallBack_BuffButtonClicked(IUIObject obj)
	{
		// Clearing the buff below makes later taps return here until another buff is stored.
		if (SecureData.UserData.Instance.CurrentTappableBuff == eTappableBuff.INVALID)
			return;

		if (Debug.isDebugBuild)
			Debug.Log(this + " Callback called -------------------------");
		
		//using power on TappableBug logic
		SecureData.UserData.Instance.CurrentTappableBuff = eTappableBuff.INVALID;

		if(CustomPlayerPref.GetInt("ACHI_TINKER") < 1)
		{
			CustomPlayerPref.SetInt("ACHI_TINKER", 1);
		}

		StatsData.Instance.IsBuffEquiped = true;

		m_objTappableBuff.MyBuffButtonTapped();

	}

	// Use this for initialization
	void Start () {

		m_objButton = gameObject.GetComponent<UIButton>();

		m_objButton.SetValueChangedDelegate(CallBack_BuffButtonClicked);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
