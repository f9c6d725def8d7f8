// Stand-in for the DevExpress classes the module uses: the grid's table view and its column menu.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Grid
{
    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    public class GridMenuEventArgs : EventArgs
    {
        /// <summary>BarButtonItem objects to show and RemoveBarItemAndLinkAction objects, applied in order.</summary>
        public List<object> Customizations { get; } = new List<object>();
    }

    /// <summary>What a column menu item's DataContext holds: the column the menu was opened on.</summary>
    public class GridColumnMenuInfo
    {
        public GridColumnMenuInfo(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }

    public class DefaultColumnMenuItemNamesBase
    {
        public const string SortAscending = "SortAscending";
        public const string SortDescending = "SortDescending";
        public const string ColumnChooser = "ColumnChooser";
        public const string FilterEditor = "FilterEditor";
        public const string SearchPanel = "SearchPanel";
    }

    public class DefaultColumnMenuItemNames : DefaultColumnMenuItemNamesBase
    {
        public const string GroupColumn = "GroupColumn";
        public const string GroupBox = "GroupBox";
        public const string BestFit = "BestFit";
        public const string BestFitColumns = "BestFitColumns";
    }

    /// <summary>
    /// The view of a GridControl: adds rows, shows the column chooser and builds the column menu.
    /// </summary>
    public class TableView
    {
        internal GridControl Grid { get; set; }

        /// <summary>Raised when a column header is right-clicked, before its menu opens.</summary>
        public event GridMenuEventHandler ShowGridMenu;

        public void AddNewRow()
        {
            Grid?.AddNewRow();
        }

        /// <summary>A small window with one check box per column that shows or hides it.</summary>
        public void ShowColumnChooser()
        {
            if (Grid == null)
                return;
            var list = new StackPanel { Margin = new Thickness(8) };
            foreach (GridColumn column in Grid.Columns)
            {
                var box = new CheckBox { Content = column.Header ?? column.FieldName, IsChecked = column.Visible, Margin = new Thickness(2) };
                box.Click += (sender, e) =>
                {
                    column.Visible = box.IsChecked == true;
                    Grid.RefreshColumns();
                };
                list.Children.Add(box);
            }
            var window = new Window
            {
                Content = new ScrollViewer { Content = list, VerticalScrollBarVisibility = ScrollBarVisibility.Auto },
                SizeToContent = SizeToContent.WidthAndHeight,
                MaxHeight = 500,
                ShowInTaskbar = false,
                Owner = Window.GetWindow(Grid),
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            window.Show();
        }

        internal ContextMenu CreateColumnMenu(GridColumn column)
        {
            var args = new GridMenuEventArgs();
            ShowGridMenu?.Invoke(this, args);
            var items = new List<BarButtonItem>();
            foreach (object customization in args.Customizations)
            {
                if (customization is BarButtonItem item)
                    items.Add(item);
                else if (customization is RemoveBarItemAndLinkAction remove)
                    items.RemoveAll(i => i.Name != null && i.Name == remove.ItemName);
            }
            if (items.Count == 0)
                return null;

            var menu = new ContextMenu();
            foreach (BarButtonItem item in items)
            {
                item.DataContext = new GridColumnMenuInfo(column);
                var menuItem = new MenuItem { Header = item.Content };
                menuItem.Click += (sender, e) =>
                {
                    item.RaiseItemClick();
                    Grid.RefreshColumns();
                };
                menu.Items.Add(menuItem);
            }
            return menu;
        }
    }
}
