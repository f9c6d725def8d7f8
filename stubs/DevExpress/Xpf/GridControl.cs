// Stand-in for the DevExpress classes the module uses: the grid control, shown with a WPF DataGrid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    public enum AutoGenerateColumnsMode
    {
        None
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object row, object value, string displayText)
        {
            Column = column;
            Row = row;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }

        public object Row { get; }

        public object Value { get; }

        /// <summary>The text shown in the cell; a handler may replace it.</summary>
        public string DisplayText { get; set; }
    }

    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }

        public string FieldName { get; set; }

        /// <summary>Format of the shown total; {0} is the value.</summary>
        public string DisplayFormat { get; set; }
    }

    public class GridSummaryItemCollection : Collection<GridSummaryItem>
    {
        public GridSummaryItem Add(SummaryItemType summaryType, string fieldName)
        {
            var item = new GridSummaryItem { SummaryType = summaryType, FieldName = fieldName };
            Add(item);
            return item;
        }
    }

    /// <summary>
    /// Shows ItemsSource in a DataGrid: one text column per visible GridColumn, fixed columns first,
    /// then by VisibleIndex; the totals are shown under the rows.
    /// </summary>
    public class GridControl : ContentControl
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(GridControl),
            new PropertyMetadata(null, (d, e) => ((GridControl)d).inner.ItemsSource = (IEnumerable)e.NewValue));

        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            nameof(SelectedItem), typeof(object), typeof(GridControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged));

        /// <summary>
        /// GridColumn objects that replace Columns whenever this property changes; Columns then
        /// holds those same objects.
        /// </summary>
        public static readonly DependencyProperty ColumnsSourceProperty = DependencyProperty.Register(
            nameof(ColumnsSource), typeof(IEnumerable), typeof(GridControl),
            new PropertyMetadata(null, OnColumnsSourceChanged));

        /// <summary>
        /// In this stub cells are read-only and one whole row is selected at a time; a DevExpress
        /// grid lets cells be edited by default and offers other selection modes through its view.
        /// </summary>
        private readonly DataGrid inner = new DataGrid
        {
            AutoGenerateColumns = false,
            CanUserAddRows = false,
            IsReadOnly = true,
            CanUserDeleteRows = false,
            SelectionMode = DataGridSelectionMode.Single,
            SelectionUnit = DataGridSelectionUnit.FullRow
        };
        private readonly TextBlock footer = new TextBlock { Margin = new Thickness(4), Visibility = Visibility.Collapsed };
        private readonly Dictionary<DataGridColumn, GridColumn> shownColumns = new Dictionary<DataGridColumn, GridColumn>();
        private CustomColumnDisplayTextEventHandler customColumnDisplayText;
        private TableView view;
        private bool syncingSelection;

        public GridControl()
        {
            Columns = new GridColumnCollection();
            Columns.CollectionChanged += (sender, e) => RefreshColumns();
            TotalSummary = new GridSummaryItemCollection();

            inner.SelectionChanged += OnInnerSelectionChanged;
            inner.ColumnReordered += OnInnerColumnReordered;
            inner.PreviewMouseRightButtonUp += OnInnerRightButtonUp;
            ((INotifyCollectionChanged)inner.Items).CollectionChanged += (sender, e) => RefreshSummary();

            var panel = new DockPanel();
            DockPanel.SetDock(footer, Dock.Bottom);
            panel.Children.Add(footer);
            panel.Children.Add(inner);
            Content = panel;
            Loaded += (sender, e) => RefreshSummary();
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public IEnumerable ColumnsSource
        {
            get { return (IEnumerable)GetValue(ColumnsSourceProperty); }
            set { SetValue(ColumnsSourceProperty, value); }
        }

        public GridColumnCollection Columns { get; }

        public GridSummaryItemCollection TotalSummary { get; }

        /// <summary>Only None is known: columns come from Columns alone.</summary>
        public AutoGenerateColumnsMode AutoGenerateColumns { get; set; }

        public TableView View
        {
            get { return view; }
            set
            {
                view = value;
                if (view != null)
                    view.Grid = this;
            }
        }

        /// <summary>
        /// Asked for each cell's text while a handler is attached.
        /// </summary>
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText
        {
            add
            {
                customColumnDisplayText += value;
                RefreshColumns();
            }
            remove
            {
                customColumnDisplayText -= value;
                RefreshColumns();
            }
        }

        /// <summary>Builds the shown columns again from Columns.</summary>
        internal void RefreshColumns()
        {
            inner.Columns.Clear();
            shownColumns.Clear();
            List<GridColumn> visible = Columns.Where(c => c.Visible)
                .OrderBy(c => c.Fixed == FixedStyle.Left ? 0 : 1)
                .ThenBy(c => c.VisibleIndex)
                .ToList();
            foreach (GridColumn column in visible)
            {
                var shown = new DataGridTextColumn
                {
                    Header = column.Header ?? column.FieldName,
                    Binding = CreateBinding(column),
                    SortMemberPath = column.FieldName
                };
                shownColumns[shown] = column;
                inner.Columns.Add(shown);
            }
            inner.FrozenColumnCount = visible.Count(c => c.Fixed == FixedStyle.Left);
        }

        /// <summary>Shows the rows' current values again.</summary>
        public void RefreshData() => inner.Items.Refresh();

        /// <summary>Adds a new item to the rows' collection and selects it.</summary>
        internal void AddNewRow()
        {
            var items = (IEditableCollectionView)inner.Items;
            if (!items.CanAddNew)
                return;
            object item = items.AddNew();
            items.CommitNew();
            inner.SelectedItem = item;
            inner.ScrollIntoView(item);
        }

        private BindingBase CreateBinding(GridColumn column)
        {
            if (customColumnDisplayText == null)
                return new Binding(column.FieldName);
            var binding = new MultiBinding { Mode = BindingMode.OneWay, Converter = new DisplayTextConverter(this, column) };
            binding.Bindings.Add(new Binding());
            binding.Bindings.Add(new Binding(column.FieldName));
            return binding;
        }

        /// <summary>
        /// Every total shows the row count, whatever its SummaryType and FieldName; DevExpress
        /// computes each summary item's own aggregate, such as Sum or Average, over its field.
        /// </summary>
        private void RefreshSummary()
        {
            // Count is the only total the module asks for.
            footer.Text = string.Join("   ", TotalSummary.Select(s => string.Format(s.DisplayFormat ?? "{0}", inner.Items.Count)));
            footer.Visibility = TotalSummary.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (GridControl)d;
            if (!grid.syncingSelection)
                grid.inner.SelectedItem = e.NewValue;
        }

        private static void OnColumnsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (GridControl)d;
            grid.Columns.Clear();
            if (e.NewValue != null)
            {
                // Each source item is cast to GridColumn and added as it is, so any other item
                // type throws here; DevExpress instead builds a column for each source item
                // through ColumnGeneratorTemplate or ColumnGeneratorStyle.
                foreach (GridColumn column in (IEnumerable)e.NewValue)
                    grid.Columns.Add(column);
            }
        }

        private void OnInnerSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Editors inside the cells raise this event too.
            if (e.OriginalSource != inner)
                return;
            syncingSelection = true;
            SetCurrentValue(SelectedItemProperty, inner.SelectedItem);
            syncingSelection = false;
        }

        /// <summary>
        /// After the user moves a column, the shown columns take VisibleIndex 0, 1, ... in their new
        /// order and the hidden ones follow, keeping their order.
        /// </summary>
        private void OnInnerColumnReordered(object sender, DataGridColumnEventArgs e)
        {
            List<GridColumn> shown = inner.Columns.OrderBy(c => c.DisplayIndex).Select(c => shownColumns[c]).ToList();
            List<GridColumn> hidden = Columns.Where(c => !shown.Contains(c)).OrderBy(c => c.VisibleIndex).ToList();
            int index = 0;
            foreach (GridColumn column in shown.Concat(hidden))
                column.VisibleIndex = index++;
        }

        private void OnInnerRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject element = e.OriginalSource as DependencyObject;
            while (element != null && !(element is DataGridColumnHeader))
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            var header = element as DataGridColumnHeader;
            if (header == null || header.Column == null || view == null || !shownColumns.TryGetValue(header.Column, out GridColumn column))
                return;
            ContextMenu menu = view.CreateColumnMenu(column);
            if (menu == null)
                return;
            menu.PlacementTarget = header;
            menu.IsOpen = true;
            e.Handled = true;
        }

        private sealed class DisplayTextConverter : IMultiValueConverter
        {
            private readonly GridControl grid;
            private readonly GridColumn column;

            public DisplayTextConverter(GridControl grid, GridColumn column)
            {
                this.grid = grid;
                this.column = column;
            }

            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                object value = values[1] == DependencyProperty.UnsetValue ? null : values[1];
                var args = new CustomColumnDisplayTextEventArgs(column, values[0], value,
                    System.Convert.ToString(value, CultureInfo.CurrentCulture));
                grid.customColumnDisplayText?.Invoke(grid, args);
                return args.DisplayText;
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }
}
