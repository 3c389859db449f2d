using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A button inside a dialog prefab; the dialog sets what a click does.
/// </summary>
public class DialogButton : MonoBehaviour, IPointerClickHandler
{
	public Action Clicked;

	public void OnPointerClick(PointerEventData eventData)
	{
		if (Clicked != null)
		{
			Clicked();
		}
	}
}
