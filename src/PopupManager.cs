/*
 * Tracks the open popup; any non-null activePopup counts as open.
 */
using UnityEngine;

public class PopupManager
{
	public static GameObject activePopup;

	public static bool isPopupActive()
	{
		return activePopup != null;
	}
}
