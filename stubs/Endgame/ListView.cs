// Stand-in for the Endgame ListView used by the server list (namespace Endgame; the package is not here); only what
// ServerSelectionList and ServerListItemAccessibility call. Nothing is drawn: it holds columns and rows. Click, ClickColumn
// and Rows are the host's handles on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Endgame
{
    public class ListView : MonoBehaviour
    {
        public class ColumnClickEventArgs : EventArgs
        {
            public int Column { get; private set; }
            public ColumnClickEventArgs(int column) { Column = column; }
        }

        public delegate void ColumnClickEventHandler(object sender, ColumnClickEventArgs e);
        public delegate void SubItemClickedEventHandler(PointerEventData pointerEventData, ListViewItem.ListViewSubItem subItem, bool isImageClicked);

        public event ColumnClickEventHandler ColumnClick;
        public event SubItemClickedEventHandler SubItemClicked;

        public bool isInsideServerListView;
        public readonly List<ListViewItem> Items = new List<ListViewItem>();
        public readonly List<ColumnHeader> Columns = new List<ColumnHeader>();
        public ImageList SmallImageList;
        public int VerticalScrollRow;
        int layoutSuspended;
        IComparer sorter;

        public IComparer ListViewItemSorter
        {
            get { return sorter; }
            set { sorter = value; Sort(); }
        }

        public void Sort()
        {
            if (sorter != null)
                Items.Sort((a, b) => sorter.Compare(a, b));
        }

        public void SuspendLayout() { layoutSuspended++; }

        public void ResumeLayout()
        {
            layoutSuspended = Math.Max(0, layoutSuspended - 1);
            if (layoutSuspended == 0)
                Sort();
        }

        // Scrolls one row up or down.
        public void AccIncrementVerticalScrollBarValue(bool up)
        {
            VerticalScrollRow = Mathf.Clamp(VerticalScrollRow + (up ? -1 : 1), 0, Math.Max(0, Items.Count - 1));
        }

        public void Click(int row, int column, bool imageClicked)
        {
            if (SubItemClicked != null)
                SubItemClicked(new PointerEventData(EventSystem.current), Items[row].SubItems[column], imageClicked);
        }

        public void ClickColumn(int column)
        {
            if (ColumnClick != null)
                ColumnClick(this, new ColumnClickEventArgs(column));
        }

        // One line per row: the image key in brackets, then the sub-item texts joined by " | ".
        public string[] Rows()
        {
            return Items.Select(i => (string.IsNullOrEmpty(i.ImageKey) ? "" : "[" + i.ImageKey + "] ")
                + string.Join(" | ", i.SubItems.Select(s => s.Text).ToArray())).ToArray();
        }
    }

    // A row: Text, Location and Distance are its three sub-items.
    public class ListViewItem
    {
        public class ListViewSubItem
        {
            public string Text = "";
            public ListViewItem ListViewItem;
        }

        public string Name;
        public string ImageKey = "";
        public readonly List<ListViewSubItem> SubItems = new List<ListViewSubItem>();

        public ListViewItem()
        {
            for (int i = 0; i < 3; i++)
                SubItems.Add(new ListViewSubItem { ListViewItem = this });
        }

        public string Text { get { return SubItems[0].Text; } set { SubItems[0].Text = value; } }
        public string Location { get { return SubItems[1].Text; } set { SubItems[1].Text = value; } }
        public string Distance { get { return SubItems[2].Text; } set { SubItems[2].Text = value; } }
    }

    public class ColumnHeader
    {
    }

    public class ImageList
    {
        public readonly Dictionary<string, Sprite> Images = new Dictionary<string, Sprite>();
    }
}
