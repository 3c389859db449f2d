// Stand-in for the Endgame ListView used by the result history (namespace EndgameResultList; the package is not here);
// only what ResultListView and ResultListItemAccessibility call. Nothing is drawn: it holds columns and rows. Click,
// ClickColumn and Rows are the host's handles on it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

namespace EndgameResultList
{
    public class ListView : MonoBehaviour
    {
        public class ColumnClickEventArgs : EventArgs
        {
            public int Column { get; private set; }
            public ColumnClickEventArgs(int column) { Column = column; }
        }

        public delegate void ColumnClickEventHandler(object sender, ColumnClickEventArgs e);
        public delegate void SubItemClickedEventHandler(PointerEventData pointerEventData, ListViewItem.ListViewSubItem subItem);

        public event ColumnClickEventHandler ColumnClick;
        public event SubItemClickedEventHandler SubItemClicked;

        public bool isInsideResultListView;
        public bool columnSortAscending = true;
        public Vector2 Size;
        public readonly List<ListViewItem> Items = new List<ListViewItem>();
        public readonly List<ColumnHeader> Columns = new List<ColumnHeader>();
        public ImageList SmallImageList;
        public int VerticalScrollRow;
        int layoutSuspended;
        IComparer<ListViewItem> sorter;

        public IComparer<ListViewItem> ListViewItemSorter
        {
            get { return sorter; }
            set { sorter = value; Sort(); }
        }

        public void Sort()
        {
            if (sorter != null)
                Items.Sort(sorter);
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

        // The row's sub-item is clicked whether on its image or its text.
        public void Click(int row, int column, bool imageClicked)
        {
            if (SubItemClicked != null)
                SubItemClicked(new PointerEventData(EventSystem.current), Items[row].SubItems[column]);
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
                + string.Join(" | ", i.SubItems.Select(s => s.Text.Replace("\n", " ")).ToArray())).ToArray();
        }
    }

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

        public ListViewItem(string[] items)
        {
            foreach (string text in items)
                SubItems.Add(new ListViewSubItem { Text = text, ListViewItem = this });
        }
    }

    public class ColumnHeader
    {
        public enum IconType { None, Ping, Download, Upload }

        public string Text = "";
        public int Width;
        public IconType Icon;
    }

    public class ImageList
    {
        public readonly Dictionary<string, Sprite> Images = new Dictionary<string, Sprite>();
    }
}
