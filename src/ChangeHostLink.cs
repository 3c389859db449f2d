using Assets.Jalvevan.UI.Animation;
using Jalvevan;
using Prime31.MessageKit;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The sponsor line as a link to the server list. ServerSelection appends CLICKABLE_HINT to the
/// sponsor while the link is enabled; a running test disables it.
/// </summary>
public class ChangeHostLink : MonoBehaviour, IPointerClickHandler
{
	public const string CLICKABLE_HINT = " (change)";

	private bool linkEnabled = true;

	void OnEnable()
	{
		MessageKit.addObserver(Events.Connecting, disableLink);
		MessageKit.addObserver(Events.Test_Finished, enableLink);
	}

	private void disableLink()
	{
		linkEnabled = false;
	}

	private void enableLink()
	{
		linkEnabled = true;
	}

	public bool isLinkEnabled()
	{
		return linkEnabled;
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (linkEnabled)
		{
			MessageKit.post(AccessibilityEvent.ENTER_SERVER_SELECTION);
			NavigationManager.TransitionTo("ServerSelection");
		}
	}

	void OnDisable()
	{
		MessageKit.removeObserver(Events.Connecting, disableLink);
		MessageKit.removeObserver(Events.Test_Finished, enableLink);
	}
}
