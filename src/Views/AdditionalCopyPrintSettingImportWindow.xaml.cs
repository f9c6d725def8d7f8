/*
 * Dialog for importing additional-copy print settings for a station: it localizes its title and
 * import button, sets a Win32 owner, and leaves the rest to a view model that also gets the target
 * settings collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.Model.AdditionalCopyPS;
using Valvovo.PosSmartDevice.View;
using ValvovoMsg=Valvovo.Net.Interop.ValvovoMessageBox;
using Valvovo.Net.Localization;
using Valvovo.PosSmartDevice.ViewModel;
using Valvovo.PosSmartDevice.Helpers;


namespace Valvovo.PosSmartDevice.Views
{
    /// <summary>
    ///     AdditionalCopyPrintSettingImportWindow.xaml 的互動邏輯
    /// </summary>
    public partial class AdditionalCopyPrintSettingImportWindow : BaseWindow
    {
        /// <summary>
        ///     WindowInteropHelper，for owner
        /// </summary>
        private readonly WindowInteropHelper handle;

        /// <summary>
        ///     ctor.
        /// </summary>
        public AdditionalCopyPrintSettingImportWindow(IntPtr owner, 
            Guid stationGuid, ObservableCollection<AdditionalCopyPrintSetting> AdditionalCopySettings)
        {
            // Must run first; named controls such as btnImport are null until the XAML is loaded.
            InitializeComponent();            
            this.Title = Localizer.GetString("AdditionalCopyPSImportTitle");
            btnImport.Content = Localizer.GetString("ImportAdditionalCopyPS");
            // Sets the native owner from the handle passed in, so this dialog stays above that
            // window even when the owner is not a WPF Window.
            this.handle             = new WindowInteropHelper(this) { Owner = owner };
            // set dataContext and tabSelected
            this.DataContext = new AdditionalCopyPrintSettingImportViewModel(this, stationGuid, AdditionalCopySettings);
        }       
    }
}
