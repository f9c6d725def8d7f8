// Stand-in for the DevExpress classes the module uses: the items of a grid's column menu.
using System;

namespace DevExpress.Xpf.Bars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A menu command: Content is its caption; DataContext is set by the menu that shows it.
    /// </summary>
    public class BarButtonItem
    {
        public string Name { get; set; }

        public object Content { get; set; }

        public object DataContext { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal void RaiseItemClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }
    }

    /// <summary>Removes the menu items named ItemName from the menu being built.</summary>
    public class RemoveBarItemAndLinkAction
    {
        public string ItemName { get; set; }
    }
}
