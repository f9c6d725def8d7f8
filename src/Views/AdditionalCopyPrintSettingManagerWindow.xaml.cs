using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using Valvovo.PosSmartDevice.Configuration;
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.View;
using ValvovoCfg=Valvovo.Net.Configuration.ValvovoConfiguration;
using ValvovoMsg=Valvovo.Net.Interop.ValvovoMessageBox;
using DevExpress.Xpf;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.LayoutControl;
using Xcp1=Valvovo.PosSmartDevice.Configuration.PartitionConfigurationProvider.ConfigurationPropertyName;
using Xcc1=Valvovo.PosSmartDevice.Configuration.PartitionConfigurationProvider.ConfigurationCategoryName;
using Con1 = Valvovo.Net.Configuration.ValvovoConfiguration;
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
