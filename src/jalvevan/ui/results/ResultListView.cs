/*
 * Shows stored speed-test results as a sortable four-column list with a connection icon on each
 * row, a header that displays one result's values, and a placeholder while the list is empty. Save
 * and removal events from the persistence manager only set a flag. Update then clears the list and
 * starts a coroutine that streams results into a synchronized queue, yielding a frame whenever
 * about 10 ms have passed. Each Update that finds needsRefresh set drains the queue into rows.
 * Clicking a row opens its detail screen, a column click sorts, and a CSV download request writes
 * the results to a chosen file.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using Assets.Jalvevan.UI.Animation;
using EndgameResultList;
using Assets.Jalvevan.Util;
using Jalvevan;
using Jalvevan.SharedSuite;
using Jalvevan.Store.DataModel;
using Prime31.MessageKit;

namespace jalvevan.ui.results
{
	public class ResultListView : MonoBehaviour
	{
		private const string WIFI = "wifi";
		private const string ETHERNET = "ethernet";
		private const string CELLULAR = "cellular";
		/// <summary>
		/// Two-digit year and a 12-hour clock on two lines; the comparer parses column 0 with this
		/// same format.
		/// </summary>
		private const string DATE_FORMAT = "MM.dd.yy\nhh:mm tt";
		
		/// <summary>
		/// Passed to LoadResults as a limit and also used to trim rows once the list grows past it.
		/// </summary>
		public int MaxResults = int.MaxValue;
		/// <summary>
		/// Compared with the screen names NavigationManager reports, so it must match this view's
		/// screen name for layout to pause and resume.
		/// </summary>
		public string ResultListTitle = "Results";

		public ListView ListView;
		
		public GameObject Header;
		public TMPro.TextMeshPro NoResultsText;
		private ImageList imageList;

		/// <summary>
		/// Shared by the loading coroutine and Update; entries are untyped and are cast back to
		/// JalvevanResult when dequeued.
		/// </summary>
		private Queue results = Queue.Synchronized(new Queue());

		private bool needsRefresh = false;
		private bool headerVisible = false;
		private Coroutine loading;

		/// <summary>
		/// Each result is queued. While less than 0.01 s has passed since startTime it keeps going
		/// and requests a refresh; after that it yields one frame and restarts the timer. A refresh
		/// is always requested at the end, so a load with no results still runs one drain pass.
		/// </summary>
		private IEnumerator loadResults(Jalvevan.Store.ResultPersistenceManager resultManager)
		{
			foreach (JalvevanResult result in resultManager.LoadResults(MaxResults))
			{
				this.results.Enqueue(result);
				if (Time.realtimeSinceStartup - this.startTime < 0.01f)
				{
					this.needsRefresh = true;
				}
				else
				{
					yield return null;
					this.startTime = Time.realtimeSinceStartup;
				}
			}
			this.needsRefresh = true;
		}

		public Sprite WifiIcon;
		public Sprite EthernetIcon;
		public Sprite CellularIcon;
		/// <summary>
		/// Starts true so the first Update after a persistence manager exists performs the initial
		/// load.
		/// </summary>
		private bool reloadResults = true;

		/// <summary>
		/// Both event handlers only mark the list stale; the rebuild happens in Update.
		/// </summary>
		private void newResultSaved(Jalvevan.Store.DataModel.JalvevanResult result)
		{
			reloadResults = true;
		}

		private void resultRemoved(Jalvevan.Store.DataModel.JalvevanResult result, bool allResults)
		{
			reloadResults = true;
		}

		private float startTime;

		private void Awake()
		{
			ListView.isInsideResultListView = true;

			this.startTime = Time.realtimeSinceStartup;
			NavigationManager.AddTransitionCallback(onTransition);
			MessageKit.addObserver(ApplicationEvent.CSVDownloadRequest, downloadCSV);

			// When no manager exists yet, the handlers are attached through
			// ResultPersistenceCreated once one is created.
			if (GlobalTestConfiguration.Instance.GetResultPersistenceManager() != null)
			{
				GlobalTestConfiguration.Instance.GetResultPersistenceManager().OnSaved += newResultSaved;
				GlobalTestConfiguration.Instance.GetResultPersistenceManager().OnRemoved += resultRemoved;
			}

			else
			{
				GlobalTestConfiguration.Instance.ResultPersistenceCreated += (persistence) =>
					{
						persistence.OnSaved += newResultSaved;
						persistence.OnRemoved += resultRemoved;
					};
			}

		}

		/// <summary>
		/// Layout work is paused while another screen is shown and resumed on returning to this
		/// one.
		/// </summary>
		private void onTransition(string previous, string next, object context)
		{
			if (ResultListTitle.Equals(previous))
			{
				ListView.SuspendLayout();
			}
			else if (ResultListTitle.Equals(next))
			{
				ListView.ResumeLayout();
			}
		}

		public void Start()
		{
			if (Header != null)
			{
				Header.SetActive(false);
			}

			ListView.SuspendLayout();
			this.addColumns();
			this.ListView.ColumnClick += this.OnColumnClick;
			this.ListView.SubItemClicked += this.OnSubItemClicked;
			// The widths take 35, 15, 25 and 25 percent: a 590-wide list gives 600, so the columns
			// are 210, 90, 150 and 150. Four columns must exist, which requires addColumns to have
			// run with a ListView set.
			float width = this.ListView.Size.x + 10; //adding 10 to compensate for debug.
			this.ListView.Columns[0].Width = (int) (0.35f * width);
			this.ListView.Columns[1].Width = (int) (0.15f * width);
			this.ListView.Columns[2].Width = (int) (0.25f * width);
			this.ListView.Columns[3].Width = (int) (0.25f * width);
			this.imageList = new ImageList();
			// These keys are the same strings chosen per row as imageKey in Update.
			this.imageList.Images.Add(WIFI, WifiIcon);
			this.imageList.Images.Add(ETHERNET, EthernetIcon);
			this.imageList.Images.Add(CELLULAR, CellularIcon);
			this.ListView.SmallImageList = this.imageList;
			this.ListView.ResumeLayout();
		}

		private void Update()
		{
			// The reload waits until a persistence manager exists. A load still running is stopped
			// and its queued results dropped. The list is cleared, with "No Results" shown and the
			// header hidden until a row is added, before the coroutine starts refilling the queue.
			if (reloadResults && GlobalTestConfiguration.Instance.GetResultPersistenceManager() != null)
			{
				reloadResults = false;
				if (this.loading != null)
				{
					StopCoroutine(this.loading);
				}
				this.results.Clear();
				ListView.SuspendLayout();
				this.ListView.Items.Clear();
				NoResultsText.enabled = true;
				this.headerVisible = false;
				if (Header != null)
				{
					Header.SetActive(false);
				}
				ListView.ResumeLayout();
				this.loading = StartCoroutine(loadResults(GlobalTestConfiguration.Instance.GetResultPersistenceManager()));
			}
			if (this.needsRefresh)
			{
				// The header becomes visible on the first drain that finds queued results.
				if (!this.headerVisible && this.results.Count > 0)
				{
					this.headerVisible = true;
					if (Header != null)
					{
						Header.SetActive(true);
					}
				}

				this.ListView.SuspendLayout();

				bool first = true;
				while (this.results.Count > 0)
				{
					JalvevanResult result = (JalvevanResult) this.results.Dequeue();
					// Each drain feeds the header from the first result it dequeues, so when a
					// load spans several frames the header shows the first result of the most
					// recent batch.
					if (first && Header != null)
					{
						first = false;
						updateHeader(Header, result);
					}
					string date = result.StartedDate.ToString(DATE_FORMAT);

					NoResultsText.enabled = false;
					// Ethernet is the fallback icon, used for Unknown and for every type not
					// listed below.
					string imageKey = ETHERNET;
					switch (result.connectionType)
					{
						case Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Wifi:
							imageKey = WIFI;
							break;
						case Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Cell:
						case Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Gprs:
						case Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Edge:
						case Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Umts:
						case Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Cdma:
						case Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Hsdpa:
						case Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Lte:
						case Jalvevan.Store.DataModel.NetworkConnectionType.ConnectionType.Hsupa:
							imageKey = CELLULAR;
							break;
					}
					// The result Id is stored as the row Name, which OnSubItemClicked parses back
					// to fetch the result. Latency is rounded to whole milliseconds and speeds to
					// two decimals.
					AddListViewItem(result.Id.ToString(), imageKey, date, result.LatencyMS.ToString("0"),
					                result.DownloadMbps.ToString("0.00"), result.UploadMbps.ToString("0.00"));
					// With MaxResults set to 50, adding the 51st row removes the row at index 0;
					// with the default int.MaxValue this condition cannot be reached.
					if (this.ListView.Items.Count - 1 == MaxResults)
					{
						this.ListView.Items.RemoveAt(0);
					}
				}
				this.needsRefresh = false;
				this.ListView.ResumeLayout();
			}
		}
		
		/// <summary>
		/// Each TransitionDown in the header shows the value its SelectedEvent names; components
		/// with any other event are left unchanged.
		/// </summary>
		private void updateHeader(GameObject header, JalvevanResult result)
		{
			TransitionDown[] transitionDown = header.GetComponentsInChildren<TransitionDown>();
			foreach (TransitionDown down in transitionDown)
			{
				switch (down.SelectedEvent)
				{
					case ProgressListener.TestEvent.Latency:
						down.SetValue(result.LatencyMS);
						break;
					case ProgressListener.TestEvent.Download:
						down.SetValue(result.DownloadMbps);
						break;
					case ProgressListener.TestEvent.Upload:
						down.SetValue(result.UploadMbps);
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Writes the stored results, newest first, to the file chosen in the save panel, with the
		/// figures rounded as the list and the detail page show them.
		/// </summary>
		private void downloadCSV()
		{
			// An empty directory opens the dialog without a starting folder; cancelling yields an
			// empty path and nothing is written.
			string path = SFB.StandaloneFileBrowser.SaveFilePanel(LocalizationText.GetTextOrKey("Save Results"), "", "results.csv", "csv");
			if (string.IsNullOrEmpty(path))
			{
				return;
			}
			StringBuilder csv = new StringBuilder("Date,Ping (ms),Download (Mbps),Upload (Mbps),Jitter (ms),Packet Loss (%),Server,Location,Provider\r\n");
			foreach (JalvevanResult r in GlobalTestConfiguration.Instance.GetResultPersistenceManager().LoadResults(MaxResults))
			{
				// InvariantCulture keeps dots as decimal separators, so commas only separate
				// fields. Packet loss is left blank when no packets were sent. The Server,
				// Location and Provider columns take Sponsor, ServerName and ClientName in that
				// order, each quoted.
				csv.AppendFormat(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss},{1:0},{2:0.00},{3:0.00},{4:0},{5},{6},{7},{8}\r\n",
				                 r.StartedDate, r.LatencyMS, r.DownloadMbps, r.UploadMbps, r.JitterMS,
				                 r.PacketsSent > 0 ? r.PacketlossPercentage.ToString("0.0", CultureInfo.InvariantCulture) : "",
				                 quote(r.Sponsor), quote(r.ServerName), quote(r.ClientName));
			}
			// Replaces any existing file at the chosen path.
			File.WriteAllText(path, csv.ToString());
		}

		/// <summary>
		/// Wraps the text in double quotes and doubles any inner quote, so a"b becomes "a""b"; null
		/// becomes an empty quoted field.
		/// </summary>
		private static string quote(string text)
		{
			return "\"" + (text ?? "").Replace("\"", "\"\"") + "\"";
		}

		private void enableList()
		{
			this.ListView.ResumeLayout();
		}

		/// <summary>
		/// Orders rows by the text of one column, with the direction fixed when the comparer is
		/// created.
		/// </summary>
		public class ListViewItemComparer : IComparer<ListViewItem>
		{
			private int columnIndex;

			private bool sortAscending = true;

			public ListViewItemComparer(int columnIndex, bool sortAscending)
			{
				this.columnIndex = columnIndex;
				this.sortAscending = sortAscending;
			}

			public int Compare(ListViewItem object1, ListViewItem object2)
			{
				int compareAmount = this.CompareAscending(object1, object2);

				// If sorting descending, negate the compare amount
				if (!this.sortAscending)
				{
					compareAmount = -compareAmount;
				}

				return compareAmount;
			}

			private int CompareAscending(ListViewItem object1, ListViewItem object2)
			{
				// The sub-item index equals the column index, following the order
				// CreateListViewItem uses.
				ListViewItem.ListViewSubItem subItem1 = object1.SubItems[this.columnIndex];
				ListViewItem.ListViewSubItem subItem2 = object2.SubItems[this.columnIndex];


				return this.CompareSubItemsByText(subItem1, subItem2);
			}

			private int CompareSubItemsByText(ListViewItem.ListViewSubItem object1, ListViewItem.ListViewSubItem object2)
			{
				// Column 0 holds dates. They are parsed in the label's own format with the current
				// culture first, then with the invariant culture, and a FormatException falls back
				// to comparing the raw strings.
				if (this.columnIndex == 0)
				{
					try
					{
						DateTime value1, value2;
						if (DateTime.TryParseExact(object1.Text, DATE_FORMAT, CultureInfo.CurrentCulture, DateTimeStyles.None, out value1)
						    && DateTime.TryParseExact(object2.Text, DATE_FORMAT, CultureInfo.CurrentCulture, DateTimeStyles.None, out value2))
						{
							return value1.CompareTo(value2);
						}
						return DateTime.Parse(object1.Text, CultureInfo.InvariantCulture)
						                   .CompareTo(DateTime.Parse(object2.Text, CultureInfo.InvariantCulture));
					}
					catch (FormatException)
					{
						return String.Compare(object1.Text, object2.Text);
					}
				}
				else
				{
					try
					{
						// Other columns hold numbers formatted in the current culture, which is
						// also used for parsing here. Numeric order puts 12.50 after 9.00, while
						// the string fallback for unparsable text would put it before.
						return Comparer<float>.Default.Compare(float.Parse(object1.Text), float.Parse(object2.Text));
					}
					catch (Exception)
					{
						return String.Compare(object1.Text, object2.Text);
					}
				}
			}
		}

		/// <summary>
		/// The row Name holds the result Id as text; Int32.Parse throws if it is not numeric.
		/// </summary>
		public void OnSubItemClicked(UnityEngine.EventSystems.PointerEventData pointerEventData,
			global::EndgameResultList.ListViewItem.ListViewSubItem subItem)
		{
			if (subItem == null || subItem.ListViewItem == null || subItem.ListViewItem.Name == null)
			{
				Debug.Log("subitem null clicked");
				return;
			}

			JalvevanResult result = GlobalTestConfiguration.Instance.GetResultPersistenceManager()
			                                                .GetResult(Int32.Parse(subItem.ListViewItem.Name));
			if (result != null)
			{

			    // The result object itself is handed to the ResultDetail screen as the transition
			    // context.
			    NavigationManager.TransitionTo("ResultDetail", result);
			}
			else
			{
				Debug.Log("Null result found while activating accessibility to view result details");
			}
		}

		private ListViewItem CreateListViewItem(string id, string imageKey, string date, string ms, string mbpsDown, string mbpsUp)
		{
			// Sub-items follow the column order of date, latency, download and upload, which the
			// column widths and the comparer indices rely on.
			return new ListViewItem(new[] {date, ms, mbpsDown, mbpsUp}) {Name = id, ImageKey=imageKey};
		}

		private void AddListViewItem(string id, string imageKey, string date, string ms, string mbpsDown, string mbpsUp)
		{
			ListViewItem listViewItem = this.CreateListViewItem(id, imageKey, date, ms, mbpsDown, mbpsUp);
			this.ListView.Items.Add(listViewItem);
		}

		/// <summary>
		/// Only the header texts are localized; the two Mbps columns share a label and are told
		/// apart by their icons.
		/// </summary>
		private void addColumns()
		{
			if (this.ListView != null)
			{
				ColumnHeader dateColumn = new ColumnHeader();
				dateColumn.Text = LocalizationText.GetText("Date");
				this.ListView.Columns.Add(dateColumn);
				
				ColumnHeader msColumn = new ColumnHeader();
				msColumn.Text = LocalizationText.GetText("ms");
				msColumn.Icon = ColumnHeader.IconType.Ping;
				this.ListView.Columns.Add(msColumn);

				ColumnHeader mbpsDownColumn = new ColumnHeader();
				mbpsDownColumn.Text = LocalizationText.GetText("Mbps");
				mbpsDownColumn.Icon = ColumnHeader.IconType.Download;
				this.ListView.Columns.Add(mbpsDownColumn);

				ColumnHeader mbpsUpColumn = new ColumnHeader();
				mbpsUpColumn.Text = LocalizationText.GetText("Mbps");
				mbpsUpColumn.Icon = ColumnHeader.IconType.Upload;
				this.ListView.Columns.Add(mbpsUpColumn);
			}
		}

		/// <summary>
		/// The direction flag lives on the ListView and is shared by all columns, so consecutive
		/// clicks alternate direction even when they land on different columns.
		/// </summary>
		private void OnColumnClick(object sender, ListView.ColumnClickEventArgs e)
		{
			// Get the list view control
			ListView senderListView = (ListView) sender;

			// Set the comparer
			senderListView.ListViewItemSorter = new ListViewItemComparer(e.Column, senderListView.columnSortAscending);

			// Reverse the sort for next time
			senderListView.columnSortAscending = !senderListView.columnSortAscending;
		}
	}
}
