/*
 * Edit dialog for one additional-copy print setting, new or existing: it fills the operation type
 * and print design combo boxes, then builds its view model with the model, the settings
 * collection, the station and the first Sales design. When the operation type changes, the design
 * list is reloaded for the matching design type, and the group combo box writes its choice into
 * the selected row of the groups grid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.Model.AdditionalCopyPS;
using Valvovo.PosSmartDevice.View;
using ValvovoMsg=Valvovo.Net.Interop.ValvovoMessageBox;
using Valvovo.Net.Localization;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Valvovo.PosSmartDevice.ViewModel;
using Valvovo.PosSmartDevice.Helpers;


namespace Valvovo.PosSmartDevice.Views
{
    /// <summary>
    ///     AdditionalCopyPrintSettingWindow.xaml 的互動邏輯
    /// </summary>
    public partial class AdditionalCopyPrintSettingWindow : BaseWindow
    {
        /// <summary>
        ///     WindowInteropHelper，for owner
        /// </summary>
        private readonly WindowInteropHelper handle;

        /// <summary>
        /// Passed to the view model; the operation type handler treats null as a new setting.
        /// </summary>
        public AdditionalCopyPrintSetting Model { get; set; }

        public Guid StationGuid { get; set; }
        /// <summary>
        ///     ctor.
        /// </summary>
        public AdditionalCopyPrintSettingWindow(AdditionalCopyPrintSetting psModel, IntPtr owner, 
            ObservableCollection<AdditionalCopyPrintSetting> AdditionalCopyPrintSettings, Guid stationGuid)
        {
            InitializeComponent();
            this.Title = Localizer.GetString("AdditionalCopyPSUITitle");
            lblName.Text = Localizer.GetString("AdditionalCopyPSName");
            lblLatinName.Text = Localizer.GetString("AdditionalCopyPSLatinName");
            lblOperationType.Text = Localizer.GetString("AdditionalCopyPSOperationTypeDesc");
            lblPrintDesign.Text = Localizer.GetString("AdditionalCopyPSPrintPatternName");
            lblGroup.Text = Localizer.GetString("AdditionaCopyPSMatGroup");
            btnSave.Content = Localizer.GetString("Save");
            // The group column shows the group's name as text; a row's group is chosen in the
            // combo box under the grid, which edits the selected row.
            dgAdditionalCopyPSGroups.Columns.Add(new GridColumn { FieldName = "Group.Name", Header = Localizer.GetString("AdditionaCopyPSMatGroup") });
            // Model and StationGuid must be set, and the design list bound, before Initialize,
            // which reads all three when creating the view model.
            this.Model = psModel;
            this.StationGuid = stationGuid;
            BindMatOperationTypeControl();
            BindPrintDesignControl();
            this.Initialize(AdditionalCopyPrintSettings);
            this.handle             = new WindowInteropHelper(this) { Owner = owner };
        }        

        private void BindMatOperationTypeControl()
        {
            cmbMatOperationType.ItemsSource = MaterialOperationTypeHelper.GetMaterialOperationTypeList();
        }
        private void BindPrintDesignControl()
        {
            PrintDesignRepository pdRepo = new PrintDesignRepository();
            // Loads every design, then filters to Sales in memory and sorts by Number, so index 0
            // is the lowest-numbered Sales design.
            var query = pdRepo.GetAll().ToList().Where(item => item.Type == PrintDesignType.Sales).OrderBy(p => p.Number);
            cmbPD.ItemsSource = query;
            cmbPD.SelectedIndex = 0;
        }
        private void Initialize(ObservableCollection<AdditionalCopyPrintSetting> AdditionalCopyPrintSettings)
        {
            // Stays null when no Sales design is selected, and the view model is then built with
            // no design.
            PrintDesign pd = null;
            if (cmbPD.SelectedItem != null)
            {
                pd = (PrintDesign)cmbPD.SelectedItem;
            }
            // Builds the view model only once; a DataContext already present is left untouched.
            if (this.DataContext == null)
            {
                this.DataContext = new AdditionalCopyPrintSettingViewModel(this, this.Model, AdditionalCopyPrintSettings, this.StationGuid, pd);
            }
        }

        /// <summary>
        /// Adds a row through the grid's view, which must be a TableView for the cast to succeed.
        /// </summary>
        private void AddNewGroupClickHandler(object sender, RoutedEventArgs e)
        {            
            (dgAdditionalCopyPSGroups.View as TableView).AddNewRow();
        }

        private void cmbMatOperationType_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Assumes the items are KeyValuePair entries from the helper list; any other item type
            // throws on this cast. With no operation type chosen, the design choices stay as they are.
            if ((sender as ComboBoxEdit).SelectedItem == null) return;
            KeyValuePair<MaterialOperationType, String> keyValueItem = (KeyValuePair<MaterialOperationType, String>)((sender as ComboBoxEdit).SelectedItem);
            // None is only a starting value; both branches below replace it.
            PrintDesignType pdType = PrintDesignType.None;
            // For a new setting, the Sales operation type offers Sales designs; otherwise the
            // design type is derived from the operation type.
            if (keyValueItem.Key == MaterialOperationType.Sales && this.Model == null)
            {
                pdType = PrintDesignType.Sales;
            }
            else
            {
                // Example: editing an existing setting with Sales chosen takes this branch, so the
                // type comes from GetPrintDesignType_MaOperation rather than being forced to
                // Sales.
                pdType = AdditionalCopyPrintSetting.GetPrintDesignType_MaOperation(keyValueItem.Key);
            }
            PrintDesignRepository pdRepo = new PrintDesignRepository();
            // The repository is read again on every change, and the new list replaces the old one
            // with its first entry selected, so a design picked earlier is dropped.
            var query = pdRepo.GetAll().ToList().Where(item => item.Type == pdType).OrderBy(p => p.Number);
            cmbPD.ItemsSource = query;
            cmbPD.SelectedIndex = 0;
        }

        private void cmbGroup_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // The grid's group column shows Group.Name, so the selected row takes the chosen group.
            var detail = dgAdditionalCopyPSGroups.SelectedItem as AdditionalCopyPrintSettingDetail;
            var group = cmbGroup.SelectedItem as AdditionalCopyPrintSettingMatGroup;
            // Nothing to do without both a selected row and a chosen group; a row already holding
            // a group with the same GUID is skipped, while a row with no group takes any group.
            if (detail == null || group == null || detail.Group?.GUID == group.GUID)
                return;
            detail.Group = group;
            // Refreshes the grid so the Group.Name column shows the new group.
            dgAdditionalCopyPSGroups.RefreshData();
        }
    }
}
