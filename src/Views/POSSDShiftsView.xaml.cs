/*
 * Code-behind for a shifts grid window that creates its own view model as the DataContext and adds
 * a row count summary to the grid. It reformats the display text of two columns for each row. It
 * turns toolbar clicks into four browse events, each carrying a ShiftParameter built from the view
 * model's SelectedShift; every raise method returns silently when no shift is selected or the GUID
 * it needs is empty. It also rewrites the column header menu, adding fix and unfix items and
 * removing several built-in entries, and saving defaults hands the grid's current columns to the
 * view model.
 */
#region USING

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Data;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Valvovo.PosSmartDevice.Model;
using Valvovo.Net.Localization;
using Valvovo.PosSmartDevice.ViewModel;

#endregion

namespace Valvovo.PosSmartDevice.Views
{
    public partial class POSSDShiftsView
    {
        /// <summary>
        /// The same instance is assigned to DataContext in the constructor, so the bindings and the
        /// raise methods read one SelectedShift.
        /// </summary>
        private POSSDShiftsViewModel _viewModel;

        public event EventHandler<ShiftParameter> ShiftBrowse;

        public event EventHandler<ShiftParameter> EmployeeBrowse;

        public event EventHandler<ShiftParameter> StationBrowse;

        public event EventHandler<ShiftParameter> ShiftDigestBrowse;

        public POSSDShiftsView()
        {
            InitializeComponent();

            DataContext = _viewModel = new POSSDShiftsViewModel();
            // The summary is added after InitializeComponent because ShiftsGrid exists only once
            // the XAML has been loaded.
            SetShiftsCountSummary();
        }
        private void SetShiftsCountSummary()
        {
            // Counts rows through the Code column; the display format puts the localized prefix
            // before the count, so 12 rows show the prefix followed by 12.
            var summaryItem = ShiftsGrid.TotalSummary.Add(SummaryItemType.Count, "Code");
            summaryItem.DisplayFormat = Valvovo.Net.Localization.Localizer.GetString("ShfitsCount") + "{0}";
        }
        #region Events
        /// <summary>
        ///     Shows the Columns Chooser
        /// </summary>
        private void ColumnChooserButtonClicked(object sender, RoutedEventArgs e)
        {
            ShiftsTableView.ShowColumnChooser();
        }

        private void DateEdit_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            if (e.TotalManipulation == null)
                return;
        }

        private void OnSaveDefaultClicked(object sender, RoutedEventArgs e)
        {
            _viewModel.SaveAsDefault(ShiftsGrid.Columns);
        }

        private void ShiftsGrid_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            Shift currentShift = null;
            // Only Shift rows are reformatted; any other row object keeps the grid's default text.
            if (e.Row is Shift)
            {
                currentShift = e.Row as Shift;
            }
            if (currentShift == null)
                return;
            if (e.Column.FieldName == "DeficitSurplus")
            {
                // A zero amount keeps the default text; otherwise CashType picks the label, so an
                // amount of 25 with CashType true shows the surplus label followed by 25, and with
                // CashType false the deficit label followed by 25.
                if (currentShift.DeficitSurplus == 0)
                    return;
                var label = currentShift.CashType ? Localizer.GetString("ShiftCashSurplus") : Localizer.GetString("ShiftCashDeficit");
                e.DisplayText = string.Format("{0} {1}", label, currentShift.DeficitSurplus);
            }

            if (e.Column.FieldName == "CloseDate")
            {
                // A CloseDate in the year 1980 is shown as an empty cell instead of a date.
                if (currentShift.CloseDate.Year == 1980)
                {
                    e.DisplayText = string.Empty;
                }
            }
        }

        private void OnCloseClicked(object sender, EventArgs e)
        {
            Close();
        }

        private void OnShiftDetailsClicked(object sender, EventArgs e)
        {
            RaiseShiftBrowse(e);
        }

        protected void RaiseShiftBrowse(EventArgs e)
        {
            // No event is raised without a selected shift or with an empty shift GUID, so
            // subscribers never receive an empty id.
            if (_viewModel.SelectedShift == null || _viewModel.SelectedShift.GUID == Guid.Empty)
            {
                return; 
            }
            // Carries the shift GUID and its station GUID; the employee, station and digest events
            // set GUID2 to Guid.Empty, and all four events use TabIndex 1.
            var eventArgs = new ShiftParameter() { GUID1 = _viewModel.SelectedShift.GUID, GUID2 = _viewModel.SelectedShift.StationGUID, TabIndex = 1 };
            // Copying the delegate to a local keeps it from turning null between the check and the
            // call if a subscriber detaches on another thread.
            var handler = ShiftBrowse;
            if (handler != null)
                handler(this, eventArgs);
        }

        private void OnEmployeeClicked(object sender, EventArgs e)
        {
            RaiseEmployeeBrowse(e);
        }

        protected void RaiseEmployeeBrowse(EventArgs e)
        {
            if (_viewModel.SelectedShift == null || _viewModel.SelectedShift.EmployeeGUID == Guid.Empty)
            {
                return;
            }
            var eventArgs = new ShiftParameter() { GUID1 = _viewModel.SelectedShift.EmployeeGUID, GUID2 = Guid.Empty, TabIndex = 1 };
            var handler = EmployeeBrowse;
            if (handler != null)
                handler(this, eventArgs);
        }

        private void OnStationClicked(object sender, EventArgs e)
        {
            RaiseStationBrowse(e);
        }

        protected void RaiseStationBrowse(EventArgs e)
        {
            if (_viewModel.SelectedShift == null || _viewModel.SelectedShift.StationGUID == Guid.Empty)
            {
                return;
            }
            var eventArgs = new ShiftParameter() { GUID1 = _viewModel.SelectedShift.StationGUID, GUID2 = Guid.Empty, TabIndex = 1 };
            var handler = StationBrowse;
            if (handler != null)
                handler(this, eventArgs);
        }

        private void OnShiftDigestClicked(object sender, EventArgs e)
        {
            RaiseShiftDigestReportBrowse(e);
        }

        protected void RaiseShiftDigestReportBrowse(EventArgs e)
        {
            if (_viewModel.SelectedShift == null || _viewModel.SelectedShift.GUID == Guid.Empty)
            {
                return;
            }
            // Uses the same shift GUID check as RaiseShiftBrowse but sends no station GUID.
            var eventArgs = new ShiftParameter() { GUID1 = _viewModel.SelectedShift.GUID, GUID2 = Guid.Empty, TabIndex = 1 };
            var handler = ShiftDigestBrowse;
            if (handler != null)
                handler(this, eventArgs);
        }


        #endregion

        /// <summary>
        /// Adds localized fix and unfix buttons to each column menu, then removes the built-in
        /// grouping, sorting, column chooser, filter editor, best-fit and search panel entries; the
        /// column chooser stays reachable through ColumnChooserButtonClicked.
        /// </summary>
        private void TableView_ShowGridMenu(object sender, GridMenuEventArgs e)
        {

            var menuItem = new BarButtonItem
            {
                Content = Localizer.GetString("FixedColumn"),
            };
            menuItem.ItemClick += SetFixedColumn_ItemClick;
            e.Customizations.Add(menuItem);

            var unFixedMenuItem = new BarButtonItem
            {
                Content = Localizer.GetString("UnfixedColumn")

            };
            unFixedMenuItem.ItemClick += SetUnfixedColumn_ItemClick;
            e.Customizations.Add(unFixedMenuItem);

            e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultColumnMenuItemNames.GroupColumn });
            e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultColumnMenuItemNamesBase.SortAscending });
            e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultColumnMenuItemNamesBase.SortDescending });
            e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultColumnMenuItemNames.GroupBox });
            e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultColumnMenuItemNamesBase.ColumnChooser });
            e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultColumnMenuItemNamesBase.FilterEditor });
            e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultColumnMenuItemNames.BestFit });
            e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultColumnMenuItemNames.BestFitColumns });
            e.Customizations.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultColumnMenuItemNamesBase.SearchPanel });
        }

        private void SetFixedColumn_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The menu button's DataContext is the GridColumnMenuInfo of the column whose header
            // was clicked; a column that is not a GridColumn is left unchanged.
            var colMenuInfo = (sender as BarButtonItem).DataContext as GridColumnMenuInfo;
            var col = colMenuInfo.Column as GridColumn;
            if (col == null)
                return;

            // FixedStyle.Left pins the column to the left edge, so it stays visible while the grid
            // scrolls horizontally.
            colMenuInfo.Column.Fixed = FixedStyle.Left;
        }

        private void SetUnfixedColumn_ItemClick(object sender, ItemClickEventArgs e)
        {
            var colMenuInfo = (sender as BarButtonItem).DataContext as GridColumnMenuInfo;
            var col = colMenuInfo.Column as GridColumn;
            if (col == null)
                return;

            // FixedStyle.None returns the column to normal horizontal scrolling.
            colMenuInfo.Column.Fixed = FixedStyle.None;
        }
    }
}
