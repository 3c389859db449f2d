using System.Globalization;
using Jalvevan;
using Jalvevan.Store.DataModel;
using Prime31.MessageKit;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Shares the result it was given: posts SHARE_RESULT with it and puts one line of its figures on
/// the clipboard, the plainest share a desktop has.
/// </summary>
public class ShareButton : MonoBehaviour, IPointerClickHandler
{
	private JalvevanResult result;

	public void SetResult(JalvevanResult result)
	{
		this.result = result;
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (result == null)
		{
			return;
		}
		MessageKit<JalvevanResult>.post(ShareEvent.SHARE_RESULT, result);
		GUIUtility.systemCopyBuffer = string.Format(CultureInfo.InvariantCulture,
			"Jalvevan result {0:yyyy-MM-dd HH:mm}: ping {1:0} ms, download {2:0.00} Mbps, upload {3:0.00} Mbps, {4} ({5})",
			result.StartedDate, result.LatencyMS, result.DownloadMbps, result.UploadMbps, result.Sponsor, result.ServerName);
	}
}
