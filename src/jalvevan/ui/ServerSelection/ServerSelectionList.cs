/*
 * Shows the configured servers in a ListView and lets the user pick one or mark one as favorite.
 * Update waits until GlobalTestConfiguration has servers, caches the array once and starts a
 * coroutine that adds a row per server with its distance from the user's location. Each row's Name
 * holds the server's array index, which the click handler parses back to find the server. Icon
 * clicks toggle the favorite; other clicks select the server and navigate back. Header clicks
 * install a text comparer and flip the direction for the next click.
 */
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
using System;
using Endgame;
using System.Globalization;
using System.Collections.Generic;
using Jalvevan.Analytics;
using Jalvevan.Store;
using Jalvevan.Server.Config.Generated;
using Jalvevan.Store.DataModel;
using Prime31.MessageKit;

namespace Jalvevan.UI.ServerSelection
{
    public class ServerSelectionList : MonoBehaviour
    {

        /// <summary>
        /// Used only when no location is stored and the client config coordinates fail to parse.
        /// </summary>
        private const double DEFAULT_LATITUDE = 51;
        private const double DEFAULT_LONGITUDE = 0;
        public int MaxResults = int.MaxValue;
        public ListView ListView;
        public Sprite Icon;
        public Sprite IconFilled;
        private const String ICON = "icon";
        private const String ICON_FILLED = "icon_filled";

        private ImageList imageList;
        /// <summary>
        /// Direction used by the next header click; it flips after each click, starting ascending.
        /// </summary>
        private bool columnSortAscending = true;

        /// <summary>
        /// Stays null until Update copies the configured servers; once set, it also stops Update
        /// from loading again.
        /// </summary>
        private settingsServersServer[] servers;


        // Use this for initialization
        private void Awake()
        {

            ListView.isInsideServerListView = true;

            Assets.Jalvevan.UI.Animation.NavigationManager.AddTransitionCallback(onTransition);
        }

        private void onTransition(string previousPage, string nextPage, object obj)
        {
            // Leaving the selection page suspends layout; OnEnable resumes it when the list is
            // shown again.
            if (previousPage == "ServerSelection")
            {
                ListView.SuspendLayout();
            }
        }

        void Start()
        {
            addColumns();
            ListView.ColumnClick += new Endgame.ListView.ColumnClickEventHandler(OnColumnClick);
            ListView.SubItemClicked += ListView_SubItemClicked;
            imageList = new ImageList();
            imageList.Images.Add(ICON, Icon);
            imageList.Images.Add(ICON_FILLED, IconFilled);
            ListView.SmallImageList = imageList;

        }

        private void ListView_SubItemClicked(PointerEventData pointerEventData, ListViewItem.ListViewSubItem subItem, bool isImageClicked = false)
        {
            if (subItem == null || subItem.ListViewItem == null || subItem.ListViewItem.Name == null)
            {
                Debug.Log("subitem null clicked");
                return;
            }


            // Name was set from the loop index in loadServers, so it parses back to a position in
            // servers.
            var index = int.Parse(subItem.ListViewItem.Name);

            if (index < 0 || index >= servers.Length)
            {
                Debug.Log("error. selected server out of index");
                return;
            }

            var selected = servers[index];

            if (isImageClicked)
            {
                onImageClicked(subItem, selected);
                return;
            }

            AnalyticsFactory.Tracker.addAttribute("serverSelectMethod", "Selected");
            var eventName = "selectServer";
            var parameters = new Dictionary<string, string> { { "serverId", selected.id } };
            AnalyticsFactory.addEvent(eventName, parameters);

            // The exit event is posted before the selection is stored and navigation goes back.
            MessageKit.post(AccessibilityEvent.EXIT_SERVER_SELECTION);

            GlobalTestConfiguration.Instance.SetSelectedServer(selected);
            Assets.Jalvevan.UI.Animation.NavigationManager.Back();
        }

        private void onImageClicked(ListViewItem.ListViewSubItem subItem, settingsServersServer selected)
        {
            // Clears the filled icon first, so after a new favorite is set only the tapped row
            // shows it.
            resetFavoriteInList();

            // No favorite, or a different one, makes the tapped server the favorite; tapping the
            // current favorite clears it.
            if (GlobalTestConfiguration.Instance.GetFavoriteServer() == null || !selected.id.Equals(GlobalTestConfiguration.Instance.GetFavoriteServer().id))
            {
                AnalyticsFactory.Tracker.addAttribute("serverSelectMethod", "Preferred");

                // Log unfavorite event for existing favorite server
                var eventName = "unsetPreferredServer";
                // With no previous favorite the unset event still goes out, with an empty server
                // id.
                var parameters = new Dictionary<string, string>
                {
                    { "serverId", GlobalTestConfiguration.Instance.GetFavoriteServer()==null ? "" :
                        GlobalTestConfiguration.Instance.GetFavoriteServer().id }
                };
                AnalyticsFactory.addEvent(eventName, parameters);

                GlobalTestConfiguration.Instance.SetFavoriteServer(selected);

                eventName = "setPreferredServer";
                parameters = new Dictionary<string, string> { { "serverId", selected.id } };
                AnalyticsFactory.addEvent(eventName, parameters);

                // The else branch sets no icon because the reset above already emptied the tapped
                // row.
                subItem.ListViewItem.ImageKey = ICON_FILLED;
            }
            else
            {
                AnalyticsFactory.Tracker.addAttribute("serverSelectMethod", "Selected");

                // Log unfavorite event for existing favorite server
                var eventName = "unsetPreferredServer";
                var parameters = new Dictionary<string, string>
                {
                    { "serverId", selected.id }
                };
                AnalyticsFactory.addEvent(eventName, parameters);
                GlobalTestConfiguration.Instance.SetFavoriteServer(null);
            }
            ListView.ResumeLayout();
        }

        private void resetFavoriteInList()
        {
            foreach (ListViewItem item in ListView.Items)
            {
                if (item.ImageKey.Equals(ICON_FILLED))
                {
                    item.ImageKey = ICON;
                    // Stops at the first filled row, relying on at most one row being marked.
                    break;
                }
            }
        }

        // Update is called once per frame
        void Update()
        {

            // The null check on servers makes the load start only once, on the first frame the
            // config has servers.
            if (GlobalTestConfiguration.Instance.GetServers() != null && servers == null)
            {
                servers = GlobalTestConfiguration.Instance.GetServers().server;
                // StartCoroutine runs until the first yield, which comes after the row at index 0,
                // so only that row is added while layout is suspended; the rest arrive in later
                // frames.
                ListView.SuspendLayout();
                StartCoroutine(loadServers(GlobalTestConfiguration.Instance.GetFavoriteServer(), servers));
                ListView.ResumeLayout();
            }
        }

        private IEnumerator loadServers(settingsServersServer favoriteServer, settingsServersServer[] servers)
        {
            // Location falls back from the stored location to the client config coordinates, then
            // to the defaults.
            var myLoc = GlobalTestConfiguration.Instance.Location;

            if (myLoc == null)
            {
                AnalyticsFactory.Tracker.logMessage("Location should not be null");
                myLoc = new GPSLocation();
                try
                {
                    // InvariantCulture makes "51.5" parse the same on every device locale.
                    myLoc.latitude = double.Parse(GlobalTestConfiguration.Instance.GetServerConfigClient().lat, CultureInfo.InvariantCulture);
                    myLoc.longitude = double.Parse(GlobalTestConfiguration.Instance.GetServerConfigClient().lon, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    myLoc.latitude = DEFAULT_LATITUDE;
                    myLoc.longitude = DEFAULT_LONGITUDE;
                    AnalyticsFactory.Tracker.logMessage("Unable to parse location " + GlobalTestConfiguration.Instance.GetServerConfigClient().lat);
                }
            }

            var index = 0;
            foreach (var server in servers)
            {
                // The cast below drops the fraction, so 12.9 shows as 12.
                var distance = myLoc.DistanceTo(GPSLocation.FromServer(server));

                if (favoriteServer != null && favoriteServer.id.Equals(server.id))
                {
                    // The index string becomes the row Name that the click handler parses.
                    AddListViewItem(ICON_FILLED, index + "", server.sponsor, server.name, (int)distance);
                }
                else
                {
                    AddListViewItem(ICON, index + "", server.sponsor, server.name, (int)distance);
                }

                // Yields one frame after indexes 0, 3, 6 and so on; seven servers take three
                // yields.
                if (index % 3 == 0)
                {
                    yield return null;
                }
                index++;
            }
        }

        /// <summary>
        /// AddListViewItem passes the sponsor as name and the server name as location, so the
        /// sponsor becomes the row Text.
        /// </summary>
        ListViewItem CreateListViewItem(String imageKey, String id, String name, String location, String distance)
        {
            return new ListViewItem
            {
                ImageKey = imageKey,
                Text = name,
                Distance = distance,
                Location = location,
                Name = id
            };
        }

        void AddListViewItem(String imageKey, String id, String name, String location, int distance)
        {
            // Distance text is the number followed by the localized word, for example 12 and that
            // word.
            String miles = LocalizationText.GetText("miles");
            var item = CreateListViewItem(imageKey, id, name, location, String.Format("{0} {1}", distance, miles));
            ListView.Items.Add(item);
        }

        void addColumns()
        {
            if (ListView != null)
            {
                ListView.SuspendLayout();
                Endgame.ColumnHeader serverColumnHeader = new ColumnHeader();
                ListView.Columns.Add(serverColumnHeader);
                ListView.ResumeLayout();
            }
        }

        void OnEnable()
        {
            ListView.ResumeLayout();
        }

        void OnColumnClick(object sender, ListView.ColumnClickEventArgs e)
        {
            // Set the ListViewItemSorter property to a new ListViewItemComparer
            // object.
            ((Endgame.ListView)sender).ListViewItemSorter = new ListViewItemComparer(e.Column, this.columnSortAscending);

            // Flip boolean
            this.columnSortAscending = !this.columnSortAscending;
        }

        /// <summary>
        /// Orders rows by the text of the subitem in the clicked column.
        /// </summary>
        class ListViewItemComparer : IComparer
        {
            private int columnIndex;
            private bool sortAscending = true;

            public ListViewItemComparer(int columnIndex, bool sortAscending)
            {
                this.columnIndex = columnIndex;
                this.sortAscending = sortAscending;
            }

            public int Compare(object object1, object object2)
            {
                var ascendingResult = CompareAscending(object1, object2);
                if (!sortAscending)
                {
                    // Negating the ascending result gives descending order.
                    return -ascendingResult;
                }
                return ascendingResult;
            }

            private int CompareAscending(object object1, object object2)
            {
                ListViewItem item1 = object1 as ListViewItem;
                ListViewItem item2 = object2 as ListViewItem;

                var currentSubItem = item1.SubItems[columnIndex];
                var compareSubItem = item2.SubItems[columnIndex];

                return CompareSubItemsByText(currentSubItem, compareSubItem);
            }

            private int CompareSubItemsByText(ListViewItem.ListViewSubItem a, ListViewItem.ListViewSubItem b)
            {
                // Texts compare as strings, so numbers compare digit by digit and "100" sorts
                // before "20" when ascending.
                return String.Compare(a.Text, b.Text);
            }
        }


    }
}
