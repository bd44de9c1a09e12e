using UnityEngine;

/// <summary>
/// Helpers the screens share: finding objects in a hierarchy, hiding and showing them, and the button
/// animations run by MainController's tween systems.
/// </summary>
public class Utility
{
	/// <summary>
	/// The first object of this name anywhere under trans, inactive ones included.
	/// </summary>
	public static Transform FindTransform(Transform trans, string strName)
	{
		Transform found = Search(trans, strName);
		// Not in the hierarchy: asked of its root, a missing prefab's placeholder gives a blank child.
		return (found != null) ? found : trans.Find(strName);
	}

	private static Transform Search(Transform trans, string strName)
	{
		foreach (Transform child in trans)
		{
			if (child.name == strName)
				return child;
			Transform found = Search(child, strName);
			if (found != null)
				return found;
		}
		return null;
	}

	/// <summary>
	/// Hides the object, and moves it fDepth deep, out of the way of taps, until UnhideTransform.
	/// </summary>
	public static void HideTransform(Transform trans, float fDepth)
	{
		if (!trans.gameObject.activeSelf)
			return;
		trans.localPosition = new Vector3(trans.localPosition.x, trans.localPosition.y, trans.localPosition.z + fDepth);
		trans.gameObject.SetActive(false);
	}

	public static void UnhideTransform(Transform trans)
	{
		if (trans.gameObject.activeSelf)
			return;
		trans.localPosition = new Vector3(trans.localPosition.x, trans.localPosition.y, 0f);
		trans.gameObject.SetActive(true);
	}

	/// <summary>
	/// Slides the object in along X from fOffset away, fading it in, over fTime after fDelay.
	/// </summary>
	public static void AnimateButtonX(MainController objMainController, Transform trans, float fOffset, float fTime, float fDelay = 0f)
	{
		objMainController.obj_FadeSystem.BeTransparent(trans, 0f, 0f);
		objMainController.obj_FadeSystem.BeOpaque(trans, fTime, fDelay);
		AnimateButtonXWithoutOpacity(objMainController, trans, fOffset, fTime, fDelay);
	}

	public static void AnimateButtonXWithoutOpacity(MainController objMainController, Transform trans, float fOffset, float fTime, float fDelay)
	{
		trans.localPosition = new Vector3(trans.localPosition.x + fOffset, trans.localPosition.y, trans.localPosition.z);
		objMainController.obj_MoveSystem.MoveObjectX(trans, -fOffset, fTime, fDelay, null);
	}

	/// <summary>
	/// Slides the object in along Y from fOffset away over fTime after fDelay, fading it in over fFadeTime.
	/// </summary>
	public static void AnimateButtonY(MainController objMainController, Transform trans, float fOffset, float fTime, float fDelay, float fFadeTime)
	{
		objMainController.obj_FadeSystem.BeTransparent(trans, 0f, 0f);
		objMainController.obj_FadeSystem.BeOpaque(trans, fFadeTime, fDelay);
		trans.localPosition = new Vector3(trans.localPosition.x, trans.localPosition.y + fOffset, trans.localPosition.z);
		objMainController.obj_MoveSystem.MoveObjectY(trans, -fOffset, fTime, fDelay, null);
	}

	/// <summary>
	/// Puts the object and all under it on the named layer (layers are numbered by the game's layer list).
	/// </summary>
	public static void ChangeLayer(Transform trans, string strLayerName)
	{
		int iLayer = System.Array.IndexOf(Globals.LAYERS, strLayerName);
		trans.gameObject.layer = iLayer;
		foreach (Transform child in trans)
			ChangeLayer(child, strLayerName);
	}
}
