/*
 * Opens the results history page on a click or through AccessibilityHook; both go through
 * NavigateToResultsPage.
 */
using Assets.Jalvevan.UI.Animation;
using UnityEngine;
using UnityEngine.EventSystems;

public class ResultsButton : ButtonBase, IPointerClickHandler
{
	public void OnPointerClick(PointerEventData eventData)
	{
		NavigateToResultsPage();
	}

	public void AccessibilityHook()
	{
		NavigateToResultsPage();
	}

	public void NavigateToResultsPage()
	{
		NavigationManager.TransitionTo("Results");
	}
}
