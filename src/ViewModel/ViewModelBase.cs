/*
 * Base view models. ViewModelBase adds a dirty flag that also switches a localized close button
 * caption. WindowViewModelBase adds the hosting window and an owner handle.
 */
using Valvovo.Net.Localization;
using Valvovo.PosSmartDevice.BaseModel;
using DevExpress.Xpf.Core;

namespace Valvovo.PosSmartDevice.ViewModel
{
    public class ViewModelBase : ValidatableBindableBase
    {
        public bool IsDirty
        {
            get
            {
                return GetProperty(() => IsDirty);
            }
            set
            {
                SetProperty(() => IsDirty, value);
                // The caption is Cancel while there are unsaved changes and Close otherwise. Its
                // setter is private, so only IsDirty changes it.
                CloseButtonText = IsDirty ? Localizer.GetString("Cancel") : Localizer.GetString("Close"); ;
            }
        }

        public string CloseButtonText
        {
            get { return GetProperty(() => CloseButtonText); }
            private set { SetProperty(() => CloseButtonText, value); }
        }
    }
    
    public class WindowViewModelBase : ViewModelBase
    {
        #region m_Window
        public DXWindow m_Window { get; set; }
        #endregion

        #region m_Owner
        public System.IntPtr m_Owner { get; set; }

        #endregion
    }
}
