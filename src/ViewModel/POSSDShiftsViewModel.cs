/*
 * Loads shifts from POSSDShiftsRepository into an observable list for a grid and builds the grid
 * columns from saved default states. Changing ShowOnlyOpenShifts or ShiftsStartDate reloads the
 * list at once, and the open-only filter disables the date picker. The constructor creates the
 * repository before any setter runs, then reads the saved filter and the column states.
 * SaveAsDefault writes the grid's current column states and the filter back through the same
 * repository.
 */
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model;
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Valvovo.PosSmartDevice.ViewModel
{
    public class POSSDShiftsViewModel : WindowViewModelBase
    {
        private POSSDShiftsRepository _shiftRepository;
        private ShiftsGridColumnsHelper _ColumnsHelper;
        public DelegateCommand OnRefreshButtonClicked { get; private set; }
        public ObservableCollection<GridColumn> Columns { get; private set; }
        public ObservableCollection<Shift> Shifts
        {
            get
            {
                return GetProperty(() => Shifts);
            }
            set
            {
                SetProperty(() => Shifts, value);
                // IsBrowseEnable is computed from Shifts, so the view is told to re-read it
                // whenever a new list is assigned.
                RaisePropertiesChanged(new string[] { "IsBrowseEnable" });
            }
        }
        public Shift SelectedShift
        {
            get { return GetProperty(() => SelectedShift); }
            set { SetProperty(() => SelectedShift, value); }
        }
        public DateTime ShiftsStartDate
        {
            get { return GetProperty(() => ShiftsStartDate); }
            set
            {
                SetProperty(() => ShiftsStartDate, value);
                // Each assignment queries the repository again, including the one made in Init.
                LoadShifts();
            }
        }
        public bool EnableShiftsStartDate
        {
            get { return GetProperty(() => EnableShiftsStartDate); }
            set { SetProperty(() => EnableShiftsStartDate, value); }
        }
        public bool ShowOnlyOpenShifts
        {
            get { return GetProperty(() => ShowOnlyOpenShifts); }
            set
            {
                SetProperty(() => ShowOnlyOpenShifts, value);
                // The date can only be edited while shifts from a date are shown, not while only
                // open shifts are shown.
                EnableShiftsStartDate = !ShowOnlyOpenShifts;
                LoadShifts();
            }
        }
        public bool IsBrowseEnable
        {
            get
            {
                return Shifts.Count != 0;
            }
        }

        public POSSDShiftsViewModel()
        {
            Init();
            // Runs after Init because reading the saved filter needs _shiftRepository; the setter
            // it triggers loads the list again with the saved filter applied.
            SetFilterState();
            // Columns are prepared only when loading produced a list, and SaveAsDefault needs the
            // _ColumnsHelper created there.
            if (Shifts == null) return;
            InitColumns();
        }

        private void Init()
        {
            OnRefreshButtonClicked = new DelegateCommand(RefreshShifts);
            Columns = new ObservableCollection<GridColumn>();
            // Created before ShiftsStartDate is set, because that setter calls LoadShifts, which
            // uses the repository.
            _shiftRepository = new POSSDShiftsRepository();
            ShiftsStartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        }

        private void SetFilterState()
        {
            // The first stored string is parsed as an int and compared with OnlyOpenShift; any
            // other value shows shifts from a date.
            ShowOnlyOpenShifts = Convert.ToInt32(ReadColumnsStateDefaultValue(ShiftGridColumnsStateType.ShiftFilter)[0]) == (int)FilterShiftState.OnlyOpenShift;
            // SetProperty raises no change when the value equals the stored one (false by
            // default), so the view is notified explicitly.
            RaisePropertiesChanged(new string[] { "ShowOnlyOpenShifts" });
        }

        private void LoadShifts()
        {
            var shiftList = new List<Shift>();
            if (ShowOnlyOpenShifts)
            {
                // The fixed date 1980-01-01 asks the procedure for the open shifts only, whatever
                // their open date.
                shiftList = _shiftRepository.GetShifts(new DateTime(1980, 1, 1));
            }
            else {               
                // Only the date part is passed, so a time of day coming from the view does not
                // narrow the query.
                shiftList = _shiftRepository.GetShifts(new DateTime(ShiftsStartDate.Year, ShiftsStartDate.Month, ShiftsStartDate.Day));               
            }            
            Shifts = new ObservableCollection<Shift>(shiftList);
        }

        private void InitColumns()
        {

            _ColumnsHelper = new ShiftsGridColumnsHelper
            {
                OrderState = ReadColumnsStateDefaultValue(ShiftGridColumnsStateType.Order),
                VisibleState = ReadColumnsStateDefaultValue(ShiftGridColumnsStateType.Visible),
                GroupingState = ReadColumnsStateDefaultValue(ShiftGridColumnsStateType.Grouping),
                FixedState = ReadColumnsStateDefaultValue(ShiftGridColumnsStateType.Fixed)
            };
            Columns = _ColumnsHelper.PrepareColumns();
        }

        private void RefreshShifts()
        {
            LoadShifts();
        }

        public void SaveAsDefault(GridColumnCollection columns)
        {
            // Each state is read from the grid's live columns, so the user's current order,
            // visibility, grouping and fixing are what get stored.
            var orderState = _ColumnsHelper.GetOrderState(columns);
            var visibilityState = _ColumnsHelper.GetVisibilityState(columns);
            var groupingState = _ColumnsHelper.GetGroupingState(columns);
            var fixedState = _ColumnsHelper.GetFixedState(columns);
            // Stored as an int, which SetFilterState reads back and compares with OnlyOpenShift.
            FilterShiftState filterState = ShowOnlyOpenShifts ? FilterShiftState.OnlyOpenShift : FilterShiftState.ShiftFromDate;
            _shiftRepository.SaveAsDefault(orderState, visibilityState, groupingState, fixedState, (int)filterState);
        }

        private List<string> ReadColumnsStateDefaultValue(ShiftGridColumnsStateType stateType)
        {
            return _shiftRepository.ReadcolumnsStateDefaultValue((int)stateType);
        }
    }
}
