// Stand-in for the engine GUI library whose controls the screens use (buttons, radio buttons, toggles,
// texts, scroll lists, progress bars). It does the controls' work without drawing: texts, values,
// enabled state, colours, delegates, radio groups and the scroll list's last clicked control. The host
// clicks a control by its object's name through UIKit.Click.
using System.Collections.Generic;
using UnityEngine;

public delegate void EZValueChangedDelegate(IUIObject obj);

public interface IUIObject
{
	string name { get; }
	Transform transform { get; }
	GameObject gameObject { get; }
}

public interface IUIListObject : IUIObject
{
}

/// <summary>What the kit's controls share: enabled state, colour, text and the value-changed delegate.</summary>
public abstract class UIControlBase : MonoBehaviour, IUIObject
{
	private EZValueChangedDelegate m_delValueChanged;
	private bool m_bControlEnabled = true;

	public Color Color = Color.white;

	public virtual string Text { get; set; }

	public bool controlIsEnabled
	{
		get { return m_bControlEnabled; }
		set { m_bControlEnabled = value; }
	}

	public void SetValueChangedDelegate(EZValueChangedDelegate del) { m_delValueChanged = del; }

	public void SetColor(Color color) { Color = color; }

	protected void ValueChanged()
	{
		if (m_delValueChanged != null) m_delValueChanged(this);
	}

	/// <summary>A tap on the control, as the kit handles it.</summary>
	internal abstract void Click();
}

public class UIButton : UIControlBase
{
	internal override void Click()
	{
		if (controlIsEnabled) ValueChanged();
	}
}

/// <summary>
/// A radio button: turning one on turns off the others of its group, its siblings while
/// useParentForGrouping is set, else every radio button with the same radioGroup number.
/// </summary>
public class UIRadioBtn : UIControlBase
{
	private bool m_bValue;
	public int radioGroup;
	public bool useParentForGrouping = true;

	public bool Value
	{
		get { return m_bValue; }
		set
		{
			if (m_bValue == value) return;
			m_bValue = value;
			if (value)
				foreach (UIRadioBtn other in Group())
					if (other != this) other.Value = false;
			ValueChanged();
		}
	}

	IEnumerable<UIRadioBtn> Group()
	{
		if (useParentForGrouping)
		{
			if (transform.parent == null) yield break;
			foreach (Transform sibling in transform.parent)
				foreach (UIRadioBtn radio in sibling.gameObject.GetComponents<UIRadioBtn>())
					if (radio.useParentForGrouping) yield return radio;
		}
		else
		{
			foreach (GameObject go in Engine.AllObjects())
				foreach (UIRadioBtn radio in go.GetComponents<UIRadioBtn>())
					if (!radio.useParentForGrouping && radio.radioGroup == radioGroup) yield return radio;
		}
	}

	internal override void Click()
	{
		if (controlIsEnabled) Value = true;
	}
}

/// <summary>A control with numbered states and a text; the screens set its state.</summary>
public class UIStateToggleBtn : MonoBehaviour
{
	public string Text { get; set; }

	public int StateNum { get; private set; }

	public void SetToggleState(int state) { StateNum = state; }
}

public class SpriteText : MonoBehaviour
{
	public string Text { get; set; }
}

public class UIProgressBar : MonoBehaviour
{
	private float m_fValue;

	/// <summary>The bar's fill, kept within 0..1.</summary>
	public float Value
	{
		get { return m_fValue; }
		set { m_fValue = Mathf.Clamp01(value); }
	}
}

/// <summary>The part of a list item the list hands back from GetItem.</summary>
public class UIListItemContainer : UIButton, IUIListObject
{
}

/// <summary>A list of items, each an object parented under the list; it remembers the control last clicked inside it.</summary>
public class UIScrollList : MonoBehaviour
{
	private List<IUIListObject> m_listItems = new List<IUIListObject>();

	public IUIObject LastClickedControl { get; internal set; }

	public int Count { get { return m_listItems.Count; } }

	public void ClearList(bool destroy)
	{
		foreach (IUIListObject item in m_listItems)
			if (destroy) Object.Destroy(item.gameObject);
			else item.transform.parent = null;
		m_listItems.Clear();
		LastClickedControl = null;
	}

	public void AddItem(GameObject item)
	{
		item.transform.parent = transform;
		IUIListObject listObject = item.GetComponent<UIListItemContainer>() ?? item.AddComponent<UIListItemContainer>();
		m_listItems.Add(listObject);
	}

	public IUIListObject GetItem(int index) { return m_listItems[index]; }

	public void ScrollToItem(int index, float scrollTime) { }
}

public static class UIKit
{
	/// <summary>
	/// Host: taps the Nth active control (from 1) whose object has this name. The scroll list the control
	/// sits in records it as its last clicked control. False when there is no such control.
	/// </summary>
	public static bool Click(string name, int number = 1)
	{
		foreach (GameObject go in Engine.AllObjects())
		{
			if (go.name != name || !go.activeInHierarchy) continue;
			UIControlBase[] controls = go.GetComponents<UIControlBase>();
			if (controls.Length == 0 || --number > 0) continue;
			for (Transform t = go.transform.parent; t != null; t = t.parent)
			{
				UIScrollList[] lists = t.gameObject.GetComponents<UIScrollList>();
				if (lists.Length > 0) { lists[0].LastClickedControl = controls[0]; break; }
			}
			Engine.CatchAndLog(controls[0].Click, name);
			return true;
		}
		return false;
	}
}
