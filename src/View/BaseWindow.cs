/*
 * Base window for the device's dialogs: once loaded it gives a WindowViewModelBase data context
 * the window's Win32 handle, and on closing it asks before a window with unsaved changes goes
 * away.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using ValvovoMsg=Valvovo.Net.Interop.ValvovoMessageBox;
using Valvovo.PosSmartDevice.ViewModel;
using System.Windows.Interop;

namespace Valvovo.PosSmartDevice.View
{
    public class BaseWindow : DXWindow
    {
        /// <summary>
        ///     Consturctor
        /// </summary>
        public BaseWindow()
        {
            // The work waits for Loaded because the native window handle read below exists by
            // then.
            this.Loaded += new RoutedEventHandler(OnWindowLoaded);
        }

        /// <summary>
        ///     Initialize all Loaded event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnWindowLoaded(object sender, EventArgs e)
        {
            WindowViewModelBase vm = this.DataContext as WindowViewModelBase;
            try
            {
                if (vm != null)
                {
                    vm.m_Owner = new WindowInteropHelper(this).Handle;
                    // Cleared here so the window starts clean; only later edits that set IsDirty
                    // make the close check prompt.
                    vm.IsDirty = false;
                }
                // Sets the application-wide theme on every window load, replacing the name
                // Bootstrapper applied.
                DevExpress.Xpf.Core.ApplicationThemeHelper.ApplicationThemeName = "Office2016WhiteSE";
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        ///     Cancel check for window closing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            WindowViewModelBase vm = this.DataContext as WindowViewModelBase;
            // Closing is cancelled only when the view model is dirty and the message box check
            // returns false.
            if (vm != null && vm.IsDirty && !ValvovoMsg.CheckCancel("「強制關閉」有可能會導致資料遺失, 是否要紿\n用正常方式離開."))
            {
                e.Cancel = true;
            }
        }
    }
}
