/*
 * Manages the additional copy print settings of one station. It loads them from the repository in
 * the constructor and exposes commands to add, edit, delete and import them. Add and edit open a
 * modal AdditionalCopyPrintSettingWindow, and import opens AdditionalCopyPrintSettingImportWindow.
 * Both windows receive the same AdditionalCopyPrintSettings instance, so changes they make to it
 * appear in this window's list. Import is enabled only while the station has no settings.
 */
#region using ...
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Valvovo.Net;
using Valvovo.Net.Interop;
using Valvovo.Net.Localization;
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Extensions;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.Views;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using System.Collections.Generic;
using Valvovo.PosSmartDevice.Model.AdditionalCopyPS;
#endregion using ...

namespace Valvovo.PosSmartDevice.ViewModel
{
    public class AdditionalCopyPrintSettingManagerViewModel : WindowViewModelBase
    {
        private AdditionalCopyPrintSettingRepository PSRepository;
        public DelegateCommand AddPrintPatternCommand { get; private set; }
        public DelegateCommand UpdatePrintPatternCommand { get; private set; }
        public DelegateCommand DeletePrintPatternCommand { get; private set; }
        public DelegateCommand ImportPrintPatternCommand { get; private set; }
        public DelegateCommand CloseWindowCommand { get; set; }

        public int SelectedTabIndex
        {
            get { return GetProperty(() => SelectedTabIndex); }
            set { SetProperty(() => SelectedTabIndex, value); }
        }

        public Guid StationGuid { get; set; }

        /// <summary>
        /// A working reference that delete sets from SelectedPSModel before calling the repository.
        /// </summary>
        public AdditionalCopyPrintSetting PSModel
        {
            get { return GetProperty(() => PSModel); }
            set { SetProperty(() => PSModel, value); }
        }

        /// <summary>
        /// The row picked in the list. Update and delete do nothing while it is null, and their
        /// CanExecute methods test the same condition.
        /// </summary>
        public AdditionalCopyPrintSetting SelectedPSModel
        {
            get { return GetProperty(() => SelectedPSModel); }
            set { SetProperty(() => SelectedPSModel, value); }
        }


        public ObservableCollection<AdditionalCopyPrintSetting> AdditionalCopyPrintSettings
        {
            get { return GetProperty(() => AdditionalCopyPrintSettings); }
            set { SetProperty(() => AdditionalCopyPrintSettings, value); }
        }

        public AdditionalCopyPrintSettingManagerViewModel(DXWindow window, Guid stationGuid)
        {
            this.PSRepository = new AdditionalCopyPrintSettingRepository();
            this.StationGuid = stationGuid;

            this.AddPrintPatternCommand = new DelegateCommand(this.OnAddAdditionalCopyPrintSetting);
            this.UpdatePrintPatternCommand = new DelegateCommand(this.OnUpdateAdditionalCopyPrintSetting, this.OnUpdateAdditionalCopyPrintSettingCanExecute);
            this.DeletePrintPatternCommand = new DelegateCommand(this.OnDeleteAdditionalCopyPrintSetting, this.OnDeleteAdditionalCopyPrintSettingCanExecute);
            this.ImportPrintPatternCommand = new DelegateCommand(this.OnImportAdditionalCopyPrintSetting, this.OnImportAdditionalCopyPrintSettingCanExecute);
            this.CloseWindowCommand = new DelegateCommand(this.OnCloseWindow);

            this.AdditionalCopyPrintSettings = new ObservableCollection<AdditionalCopyPrintSetting>();
            // Replaces the empty collection assigned just above. GetData never returns null, so
            // the list is at least empty.
            this.AdditionalCopyPrintSettings = this.GetData();
            this.m_Window = window;
        }

        /// <summary>
        /// Returns a new empty collection when the repository gives null or no rows, so the
        /// commands can count and modify the list without a null check.
        /// </summary>
        private ObservableCollection<AdditionalCopyPrintSetting> GetData()
        {
            var models = new ObservableCollection<AdditionalCopyPrintSetting>();
            var dbModels = this.PSRepository.GetAll(this.StationGuid);
            if (dbModels != null && dbModels.Count > 0)
            {
                models = dbModels.ToObservableCollection();
            }
            return models;
        }

        #region Commands

        private void OnDeleteAdditionalCopyPrintSetting()
        {
            if (this.SelectedPSModel == null)
                return;

            this.PSModel = this.SelectedPSModel;
            // Deletion is decided by the station link whose AdditionalCopyPrintSettingGUID equals
            // the setting's GUID. With no such link, the method does nothing and shows no message.
            var settingModel = this.PSModel.StationAdditionalCopyPrintSettings.FirstOrDefault(i => i.AdditionalCopyPrintSettingGUID == this.PSModel.GUID);
            if (settingModel != null)
            {
                // UsedByPOSPrinter is read through Value, so a link found above must carry a
                // value. A setting used by a POS printer is refused with an error.
                if (!settingModel.UsedByPOSPrinter.Value)
                {
                    if (this.PSModel != null)
                    {
                        // The list row is removed only after the repository reports success, so a
                        // failed delete leaves the list unchanged and shows nothing.
                        if (this.PSRepository.Delete(this.PSModel))
                        {
                            this.AdditionalCopyPrintSettings.Remove(
                                this.AdditionalCopyPrintSettings.Where(i => i.GUID == this.PSModel.GUID).FirstOrDefault());
                        }
                    }
                }
                else
                {
                    ValvovoMessageBox.ErrOk(Localizer.GetString("CANNOTDELETEADDITIONALCOPYUSEDINPRINTER"));
                }
            }
        }

        private void OnUpdateAdditionalCopyPrintSetting()
        {
            if (this.SelectedPSModel == null)
                return;

            // Re-resolves the selection by GUID to the instance held in
            // AdditionalCopyPrintSettings, so the edit window works on the object in the shared
            // list. If no row matches, null is passed, the same argument add uses.
            this.SelectedPSModel = this.AdditionalCopyPrintSettings.Where(i => i.GUID == this.SelectedPSModel.GUID).FirstOrDefault();
            this.ShowAdditionalCopyPrintSettingWindow(this.SelectedPSModel);
        }
        private bool OnUpdateAdditionalCopyPrintSettingCanExecute()
        {
            return (this.SelectedPSModel != null);
        }
        private bool OnDeleteAdditionalCopyPrintSettingCanExecute()
        {
            return (this.SelectedPSModel != null);
        }
        private void OnAddAdditionalCopyPrintSetting()
        {
            // Adding needs at least one print design whose Type is not SalesReturnCoupon. With no
            // designs, or only SalesReturnCoupon designs, an error is shown and no window opens.
            // For example, two SalesReturnCoupon designs count zero eligible and block the add.
            var printDesignExists = true;
            try
            {
                var repository = new PrintDesignRepository();
                var printDesigns = repository.GetAll().ToList();
                if (printDesigns == null || printDesigns.Count == 0)
                {
                    printDesignExists = false;
                }
                else if (printDesigns.Count(item => item.Type != PrintDesignType.SalesReturnCoupon) == 0)
                {
                    printDesignExists = false;
                }
                if (!printDesignExists)
                {
                    ValvovoMessageBox.ErrOk(Localizer.GetString("PDofTypeMatNotFound"));
                    return;
                }
                this.ShowAdditionalCopyPrintSettingWindow(null);
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk(ex.Message);
            }
        }

        private void OnImportAdditionalCopyPrintSetting()
        {
            try
            {
                // Passes this window's collection by reference. The import view model clears and
                // refills it after a successful import, which updates this list.
                var win = new AdditionalCopyPrintSettingImportWindow(this.m_Owner, this.StationGuid, this.AdditionalCopyPrintSettings);
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk(ex.Message);
            }
        }
        /// <summary>
        /// Import is allowed only while the station has no settings, meaning a null or empty
        /// collection; once any row exists, the command is disabled.
        /// </summary>
        private bool OnImportAdditionalCopyPrintSettingCanExecute()
        {
            var isvalid = false;
            if (this.AdditionalCopyPrintSettings == null || this.AdditionalCopyPrintSettings.Count == 0)
                isvalid = true;
            return isvalid;
        }
        #endregion Commands

        #region Private Functions
        private void OnCloseWindow()
        {
            this.m_Window.Close();
        }
        /// <summary>
        /// model is null for a new setting and an existing row for an edit. The window also
        /// receives the shared collection and StationGuid, and ShowDialog blocks until it closes.
        /// </summary>
        private void ShowAdditionalCopyPrintSettingWindow(AdditionalCopyPrintSetting model)
        {
            var win = new AdditionalCopyPrintSettingWindow(model, this.m_Owner, this.AdditionalCopyPrintSettings, this.StationGuid);
            win.ShowDialog();
        }
        #endregion Private Functions
    }
}
