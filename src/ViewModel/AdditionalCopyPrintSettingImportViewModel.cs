/*
 * Lets the user copy the additional copy print settings of one other POS station into the current
 * station. The station list is loaded once in the constructor from the repository's associated POS
 * list for StationGuid. The import command stays disabled until exactly one station is flagged
 * Isselected. On import, the selected GUID is sent to the repository as a quoted, comma-separated
 * string. The collection handed in by the caller is then refilled in place from the database, and
 * the window closes, so whoever owns that collection sees the imported rows.
 */
#region using ...
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Valvovo.Net;
using Valvovo.Net.Interop;
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Extensions;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using Valvovo.PosSmartDevice.Model.AdditionalCopyPS;
using System.Text;
using Valvovo.Net.Localization;
using Valvovo.PosSmartDevice.Enum;
#endregion using ...

namespace Valvovo.PosSmartDevice.ViewModel
{
    public class AdditionalCopyPrintSettingImportViewModel : WindowViewModelBase
    {
        private AdditionalCopyPrintSettingRepository PSRepository;
        public DelegateCommand ImportPrintPatternCommand { get; private set; }
        public DelegateCommand CloseWindowCommand { get; set; }
        /// <summary>
        /// The target station: settings are imported into it, the associated POS list is queried
        /// for it, and its rows are reloaded after import.
        /// </summary>
        public Guid StationGuid { get; set; }

        public POSStation SelectedPOSModel
        {
            get { return GetProperty(() => SelectedPOSModel);}
            set { SetProperty(() => SelectedPOSModel, value); }
        }

        public ObservableCollection<AdditionalCopyPrintSetting> AdditionalCopyPrintSettings
        {
            get { return GetProperty(() => AdditionalCopyPrintSettings); }
            set { SetProperty(() => AdditionalCopyPrintSettings, value); }
        }

        public ObservableCollection<POSStation> POSStationList
        {
            get { return GetProperty(() => POSStationList); }
            set { SetProperty(() => POSStationList, value); }
        }

        /// <summary>
        /// The collection passed in is kept as the same reference, not copied, so
        /// SetAdditionalCopyPrintSettings can update the caller's list directly.
        /// </summary>
        public AdditionalCopyPrintSettingImportViewModel(DXWindow window, Guid stationGuid, ObservableCollection<AdditionalCopyPrintSetting> additionalCopySettings)
        {
            this.PSRepository = new AdditionalCopyPrintSettingRepository();
            this.StationGuid = stationGuid;
            this.AdditionalCopyPrintSettings = additionalCopySettings;

            this.ImportPrintPatternCommand = new DelegateCommand(this.OnImportAdditionalCopyPrintSetting, this.OnImportAdditionalCopyPrintSettingCanExecute);
            this.CloseWindowCommand = new DelegateCommand(this.OnCloseWindow);
            // This must follow the StationGuid assignment above, because the repository query is
            // keyed on it.
            this.POSStationList = this.GetPOSStationList();
            this.m_Window = window;
        }

        /// <summary>
        /// Never returns null. A null or empty repository result gives a new empty collection,
        /// which SetAdditionalCopyPrintSettings treats as nothing to load.
        /// </summary>
        private ObservableCollection<AdditionalCopyPrintSetting> GetAdditionalCopyPSData()
        {
            var models = new ObservableCollection<AdditionalCopyPrintSetting>();
            var dbModels = this.PSRepository.GetAll(this.StationGuid);
            if (dbModels != null && dbModels.Count > 0)
            {
                models = dbModels.ToObservableCollection();
            }
            return models;
        }
        /// <summary>
        /// Clears Isselected on every station other than SelectedPOSModel, so at most that one
        /// stays checked. This matches the import command's rule of exactly one selected station.
        /// Without a SelectedPOSModel, the comparison falls back to a default Guid.
        /// </summary>
        public void UnSelectPOSStation()
        {
            var currentGuid = new Guid();
            if (this.SelectedPOSModel != null)
            {
                currentGuid = this.SelectedPOSModel.GUID;
            }
            var posStationModels = this.POSStationList.Where(model => model.GUID != currentGuid).ToList();
            foreach (var model in posStationModels)
            {
                model.Isselected = false;
            }

        }
        /// <summary>
        /// Refills the shared collection with the rows reloaded for this station, which include the
        /// rows it already held; when the reload gives nothing, the collection is left as it is.
        /// </summary>
        public void SetAdditionalCopyPrintSettings()
        {
            if (this.AdditionalCopyPrintSettings == null)
            {
                // This runs only when no collection was passed in, and the new instance is then
                // not shared with the caller.
                this.AdditionalCopyPrintSettings = new ObservableCollection<AdditionalCopyPrintSetting>();
            }
            var list = this.GetAdditionalCopyPSData();
            if (list != null && list.Count > 0)
            {
                this.AdditionalCopyPrintSettings.Clear();
                foreach (var item in list)
                {
                    this.AdditionalCopyPrintSettings.Add(item);
                }
            }
        }
        /// <summary>
        /// The query is keyed on StationGuid. Like GetAdditionalCopyPSData, it returns an empty
        /// collection rather than null.
        /// </summary>
        private ObservableCollection<POSStation> GetPOSStationList()
        {
            var models = new ObservableCollection<POSStation>();
            var dbModels = this.PSRepository.GetAssociatedPOSList(this.StationGuid);
            if (dbModels != null && dbModels.Count > 0)
            {
                models = dbModels.ToObservableCollection();
            }
            return models;
        }

        #region Events

        /// <summary>
        /// Re-queries the import command's CanExecute whenever a station's Isselected flag changes,
        /// so the button follows the single-selection rule; other property changes are ignored.
        /// </summary>
        private void POSStationModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Isselected")
            {
                this.ImportPrintPatternCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion Events

        #region Commands

        private void OnImportAdditionalCopyPrintSetting()
        {
            try
            {
                // Repeats the CanExecute rule, so with zero, two or more selected stations the
                // import stops with a message and nothing is written.
                var isValid = this.OnImportAdditionalCopyPrintSettingCanExecute();
                if (!isValid)
                {
                    ValvovoMessageBox.InfoBox(Localizer.GetString("AdditionalCopyPSImportNoPOSError"));
                    return;
                }
                var stringBuilder = new StringBuilder();
                // Each GUID is wrapped in single quotes and followed by a comma. For one selected
                // station G, the builder holds 'G', and the TrimEnd(',') below turns that into
                // 'G'.
                var stringFormat = "'{0}',";
                var selectedPOSModels = this.POSStationList.Where(model => model.Isselected);
                if (selectedPOSModels != null)
                {
                    foreach (var model in selectedPOSModels.ToList())
                    {
                        stringBuilder.AppendFormat(stringFormat, model.GUID);
                    }
                    var repository = new AdditionalCopyPrintSettingRepository();
                    // The success branch keeps a set order: the shared collection is refilled
                    // before the window closes, so the manager window already lists the imported
                    // rows when this modal dialog returns.
                    if (repository.Import(this.StationGuid, stringBuilder.ToString().TrimEnd(',')))
                    {
                        ValvovoMessageBox.InfoBox(Localizer.GetString("AdditionalCopyPSImportDone"));
                        this.SetAdditionalCopyPrintSettings();
                        this.IsDirty = false;
                        this.m_Window.Close();
                    }
                    else
                    {
                        ValvovoMessageBox.ErrOk(Localizer.GetString("AdditionalCopyPSImportError"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the repository or the reload, is reported by its message and
                // leaves the window open.
                ValvovoMessageBox.ErrOk(ex.Message);
            }

        }
        /// <summary>
        /// True only when exactly one station in POSStationList is flagged Isselected; zero or two
        /// selections both give false.
        /// </summary>
        private bool OnImportAdditionalCopyPrintSettingCanExecute()
        {
            var isvalid = false;

            if (this.POSStationList.Count(model => model.Isselected) == 1)
                isvalid = true;

            return isvalid;
        }
        #endregion Commands

        #region PrivateFunctions

        private void OnCloseWindow()
        {
            this.m_Window.Close();
        }
        #endregion Private Functions
    }
}
