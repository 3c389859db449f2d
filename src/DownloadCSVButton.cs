/*
 * Posts CSVDownloadRequest on click or through the accessibility hook. The button is enabled when
 * a transition leads to Results and disabled for any other page.
 */
using Prime31.MessageKit;
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class DownloadCSVButton : ButtonBase, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        MessageKit.post(ApplicationEvent.CSVDownloadRequest);
    }

	public void AccessibilityHook()
	{
		MessageKit.post(ApplicationEvent.CSVDownloadRequest);
	}

	protected override void onTransition(String prev, String next, object context)
	{
		if (next.Equals("Results"))
		{
			enable();
		}
		else
		{
			disable();
		}
	}
}
