using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.View;
using ValvovoMsg=Valvovo.Net.Interop.ValvovoMessageBox;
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
            InitializeComponent();            
            // The view model receives this window and the station, so all settings it manages are
            // scoped to that one station.
            this.DataContext = new AdditionalCopyPrintSettingManagerViewModel(this, stationGuid);                        
        }        
    }
}
