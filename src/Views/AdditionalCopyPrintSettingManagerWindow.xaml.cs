/*
 * Lists a station's additional-copy print settings in a grid with localized columns and buttons
 * for new, modify, delete and import; a view model built from this window and the station GUID
 * supplies the data behind them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.View;
using ValvovoMsg=Valvovo.Net.Interop.ValvovoMessageBox;
using Valvovo.Net.Localization;
using DevExpress.Xpf.Grid;
using Valvovo.PosSmartDevice.ViewModel;
using Valvovo.PosSmartDevice.Helpers;


namespace Valvovo.PosSmartDevice.Views
{
    /// <summary>
    ///     AdditionalCopyPrintSettingManagerWindow.xaml 的互動邏輯
    /// </summary>
    public partial class AdditionalCopyPrintSettingManagerWindow : BaseWindow
    {
        /// <summary>
        ///     ctor.
        /// </summary>
        public AdditionalCopyPrintSettingManagerWindow(Guid stationGuid)
        {
            // Creates the grid and buttons named in the XAML; every line below depends on it
            // having run.
            InitializeComponent();            
            // The columns are added here so that their headers are localized.
            this.Title = Localizer.GetString("AdditionalCopyPSManagerTitle");
            // Each FieldName is a property path on the row objects, so renaming a model property
            // needs the matching string changed here.
            dgAdditionalCopyPS.Columns.Add(new GridColumn { FieldName = "Number", Header = Localizer.GetString("AdditionalCopyPSNumber") });
            dgAdditionalCopyPS.Columns.Add(new GridColumn { FieldName = "Name", Header = Localizer.GetString("AdditionalCopyPSName") });
            dgAdditionalCopyPS.Columns.Add(new GridColumn { FieldName = "LatinName", Header = Localizer.GetString("AdditionalCopyPSLatinName") });
            dgAdditionalCopyPS.Columns.Add(new GridColumn { FieldName = "OperationTypeDesc", Header = Localizer.GetString("AdditionalCopyPSOperationTypeDesc") });
            // Nested path: the column shows the Name of the row's PrintDesginModel, spelled as
            // that property is.
            dgAdditionalCopyPS.Columns.Add(new GridColumn { FieldName = "PrintDesginModel.Name", Header = Localizer.GetString("AdditionalCopyPSPrintPatternName") });
            dgAdditionalCopyPS.Columns.Add(new GridColumn { FieldName = "PrintLanguageTypeText", Header = Localizer.GetString("PrintDesignLanguageType") });
            btnAdd.Content = Localizer.GetString("New");
            btnUpdate.Content = Localizer.GetString("Modify");
            btnDelete.Content = Localizer.GetString("Delete");
            btnImport.Content = Localizer.GetString("ImportAdditionalCopyPS");
            // Set at the end of the constructor, before Loaded, so BaseWindow's load handler finds
            // this view model and passes it the window handle.
            this.DataContext = new AdditionalCopyPrintSettingManagerViewModel(this, stationGuid);                        
        }        
    }
}
