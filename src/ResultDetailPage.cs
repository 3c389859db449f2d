/*
 * Shows one stored result in full. Awake registers the page and a transition callback, and each
 * transition into "ResultDetail" with a JalvevanResult as context copies the result's figures into
 * the accessibility elements' text fields and passes the result to the delete and share buttons.
 * Opening the page also logs a screen event.
 */
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;
using Jalvevan.Store.DataModel;
using System.Collections.Generic;
using UnityEngine;

public class ResultDetailPage : BasePage
{
	/// <summary>
	/// Registers under "ResultDetail"; the result list opens it with the result as context.
	/// </summary>
	private void Awake()
	{
		Localize();
		NavigationManager.AddPage("ResultDetail", gameObject);
		NavigationManager.AddTransitionCallback(onTransition);
	}

	private void OnEnable()
	{
		AnalyticsFactory.addEvent("openScreen", new Dictionary<string, string> {{"screenName", "resultDetail"}});
	}

	/// <summary>
	/// Fills the texts the accessibility labels read, and hands the result to the delete button in
	/// the header and the share button on this page.
	/// </summary>
	private void onTransition(string prev, string next, object context)
	{
		JalvevanResult result = context as JalvevanResult;
		// A transition to another page, or a context that is not a JalvevanResult, leaves the
		// texts and buttons unchanged.
		if (!"ResultDetail".Equals(next) || result == null)
		{
			return;
		}

		ResultDetailPingAccessibility ping = GetComponentInChildren<ResultDetailPingAccessibility>(true);
		if (ping != null)
		{
			ping.PingValue.text = result.LatencyMS.ToString("0");
			ping.JitterValue.text = result.JitterMS.ToString("0");
			// "..." is what the ping label reads as no packet loss data.
			ping.PacketLossValue.text = result.PacketsSent > 0 ? result.PacketlossPercentage.ToString("0.0") : "...";
		}
		ResultDetailDownloadAccessibility download = GetComponentInChildren<ResultDetailDownloadAccessibility>(true);
		if (download != null)
		{
			// Rates keep two decimals and data used one, e.g. 94.347 Mbps gives "94.35" and 12.34
			// MB gives "12.3 MB", with the current culture's decimal separator.
			download.DownloadValue.text = result.DownloadMbps.ToString("0.00");
			download.DataUsedValue.text = result.DownloadMB.ToString("0.0") + " MB";
		}
		ResultDetailUploadAccessibility upload = GetComponentInChildren<ResultDetailUploadAccessibility>(true);
		if (upload != null)
		{
			upload.UploadValue.text = result.UploadMbps.ToString("0.00");
			upload.DataUsedValue.text = result.UploadMB.ToString("0.0") + " MB";
		}
		ResultDetailProviderAccessibility provider = GetComponentInChildren<ResultDetailProviderAccessibility>(true);
		if (provider != null)
		{
			provider.ProviderName.text = result.ClientName;
		}
		ResultDetailSelectedServerAccessibility server = GetComponentInChildren<ResultDetailSelectedServerAccessibility>(true);
		if (server != null)
		{
			server.PrimaryServerName.text = result.Sponsor;
			server.PrimaryServerLocation.text = result.ServerName;
			server.secondaryServersText = secondaryServersText(result);
		}

		// Delete buttons are searched from the root because the header lies outside this page,
		// while share buttons are searched only under this page.
		foreach (DeleteButton delete in transform.root.GetComponentsInChildren<DeleteButton>(true))
		{
			delete.SetResult(result);
		}
		foreach (ShareButton share in GetComponentsInChildren<ShareButton>(true))
		{
			share.SetResult(result);
		}
	}

	private string secondaryServersText(JalvevanResult result)
	{
		SecondaryServer[] servers = result.DownloadSecondaryServers;
		// No secondary servers gives empty text instead of the lead-in alone.
		if (servers == null || servers.Length == 0)
		{
			return "";
		}
		List<string> names = new List<string>();
		foreach (SecondaryServer secondary in servers)
		{
			names.Add(secondary.getSponsor() + ", " + secondary.getServerName());
		}
		// Two servers give e.g. "A, X; B, Y." after the lead-in; if "Acc Secondary Servers" has no
		// text, GetText returns null, which concatenates as nothing.
		return LocalizationText.GetText("Acc Secondary Servers") + string.Join("; ", names.ToArray()) + ".";
	}
}
