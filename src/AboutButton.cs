/*
 * Sends the app to the page registered as "About", whether the button is clicked or triggered
 * through the accessibility hook.
 */
using Assets.Jalvevan.UI.Animation;
using UnityEngine;
using UnityEngine.EventSystems;

public class AboutButton : ButtonBase, IPointerClickHandler
{
	public void OnPointerClick(PointerEventData eventData)
	{
		NavigateToAboutPage();
	}

	public void AccessibilityHook()
	{
		NavigateToAboutPage();
	}

	public void NavigateToAboutPage()
	{
		NavigationManager.TransitionTo("About");
	}
}
