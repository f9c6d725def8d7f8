/*
 * Drives a window that edits one additional-copy print setting for a station, either a new one
 * (null model) or an existing one. The constructor picks Added or Modified, builds a working
 * model, and copies its detail rows into PrintSettingMatGroups, which the user edits. Model
 * property changes mark the view model dirty and re-resolve the print design and language. On
 * save, IsValid checks the name, Latin name, design and groups, and SetAdditionalCopyPrintSettings
 * copies the unique rows back to the model. The repository then adds or updates it, and the
 * reloaded entity is put into the caller's AdditionalCopyPrintSettings collection, which is
 * re-sorted by Number before the window closes.
 */
using System;
using System.Data.Entity;
using System.Collections.ObjectModel;
using System.Linq;
using Valvovo.Net.Interop;
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model;
using Valvovo.Net.Localization;
using System.Windows;
using Valvovo.PosSmartDevice.Extensions;
using DevExpress.Xpf.Core;
using Valvovo.PosSmartDevice.Model.AdditionalCopyPS;
using System.Collections.Generic;

namespace Valvovo.PosSmartDevice.ViewModel
{
    public class AdditionalCopyPrintSettingViewModel : WindowViewModelBase
    {
        /// <summary>
        /// Used on save for Add or Update, then Find to reload the stored entity by GUID.
        /// </summary>
        private AdditionalCopyPrintSettingRepository PSRepository;

        /// <summary>
        /// Added when the constructor gets a null model, Modified otherwise. It selects the branch
        /// taken both in the name checks and in the save switch.
        /// </summary>
        private EntityState modelState;

        /// <summary>
        /// Baseline built from the model on open, set only in the Modified branch. IsValid compares
        /// names against it to tell whether the user renamed the setting; it is read only when
        /// modelState is Modified.
        /// </summary>
        private AdditionalCopyPrintSetting _orgModel;

        /// <summary>
        /// Loaded once in the constructor and searched by the PrintDesignGUID handler whenever the
        /// design changes.
        /// </summary>
        private List<PrintDesign> printDesigns { get; set; }

        public DevExpress.Mvvm.DelegateCommand SaveCommand { get; private set; }

        public DevExpress.Mvvm.DelegateCommand CloseWindowCommand { get; private set; }

        /// <summary>
        /// Scopes the group lookups and the station link created for a new setting.
        /// </summary>
        public Guid StationGuid { get; set; }

        public ObservableCollection<AdditionalCopyPrintSettingMatGroup> MatGroupList
        {
            get { return GetProperty(() => MatGroupList); }
            set { SetProperty(() => MatGroupList, value); }
        }

        public AdditionalCopyPrintSetting AdditionalCopyPSModel
        {
            get { return GetProperty(() => AdditionalCopyPSModel); }
            set { SetProperty(() => AdditionalCopyPSModel, value); }
        }

        /// <summary>
        /// The caller's collection. It supplies the next Number and the names for uniqueness
        /// checks, and it is changed in place on a successful save.
        /// </summary>
        public ObservableCollection<AdditionalCopyPrintSetting> AdditionalCopyPrintSettings
        {
            get { return GetProperty(() => AdditionalCopyPrintSettings); }
            set { SetProperty(() => AdditionalCopyPrintSettings, value); }
        }

        /// <summary>
        /// Editable rows kept apart from the model's own PrintSettingMatGroups. Edits here reach
        /// the model only when SetAdditionalCopyPrintSettings runs during save.
        /// </summary>
        public ObservableCollection<AdditionalCopyPrintSettingDetail> PrintSettingMatGroups
        {
            get { return GetProperty(() => PrintSettingMatGroups); }
            set { SetProperty(() => PrintSettingMatGroups, value); }
        }

        #region Constructor

        public AdditionalCopyPrintSettingViewModel(DXWindow window, AdditionalCopyPrintSetting model, 
            ObservableCollection<AdditionalCopyPrintSetting> AdditionalCopySettings, Guid stationGuid,PrintDesign pd)
        {
            this.PSRepository = new AdditionalCopyPrintSettingRepository();
            this.IsDirty = false;

            this.StationGuid = stationGuid;
            this.AdditionalCopyPrintSettings = AdditionalCopySettings;

            // StationGuid is assigned just above because LoadGroup filters the groups by it.
            LoadGroup();

            PrintDesignRepository pdr = new PrintDesignRepository();
            printDesigns = pdr.GetAll().ToList();

            PrintDesign selPD = null;

            if (model == null)
            {
                this.modelState = EntityState.Added;
                AdditionalCopyPSModel = new AdditionalCopyPrintSetting();

                // The next number is the largest Number in the list plus one. For example,
                // existing numbers 1 and 3 give 4, and an empty or null list gives 1.
                AdditionalCopyPSModel.Number = GetAdditionalCopyPrintSettingNumber();

                // A passed-in design takes priority. Without one, the first design by Number that
                // is not a SalesReturnCoupon is used. If pd is not found in printDesigns, its Id
                // stays in PrintDesignGUID but no design model or language is set.
                if (pd != null || (printDesigns != null && printDesigns.Count > 0))
                {
                    if (pd != null)
                    {
                        AdditionalCopyPSModel.PrintDesignGUID = pd.Id;
                    }

                    if (AdditionalCopyPSModel.PrintDesignGUID != null
                        && AdditionalCopyPSModel.PrintDesignGUID != Guid.Empty)
                    {
                        selPD = printDesigns.Where(item => item.Id == AdditionalCopyPSModel.PrintDesignGUID).FirstOrDefault();
                    }
                    else
                    {
                        // With designs numbered 2 (SalesReturnCoupon) and 5 (another type), the
                        // one numbered 5 is chosen.
                        selPD = printDesigns.Where(item => item.Type != PrintDesignType.SalesReturnCoupon)
                        .OrderBy(item => item.Number)
                        .FirstOrDefault();
                    }

                    if (selPD != null)
                    {
                        AdditionalCopyPSModel.PrintDesignGUID = selPD.Id;
                        AdditionalCopyPSModel.PrintDesginModel = selPD;
                        AdditionalCopyPSModel.PrintLanguageType = selPD.PrintLanguage;
                        AdditionalCopyPSModel.PrintLanguageTypeText = selPD.PrintLanguageText;
                    }
                }

                // A new setting starts with no rows, so SaveCommand stays disabled until at least
                // one row is added.
                AdditionalCopyPSModel.PrintSettingMatGroups = new ObservableCollection<AdditionalCopyPrintSettingDetail>();
                PrintSettingMatGroups = this.copyPrintSettingsMatGroups(AdditionalCopyPSModel.PrintSettingMatGroups);
                
               // Validation error changes on the model refresh SaveCommand's enabled state.
               AdditionalCopyPSModel.ErrorsChanged += RaiseCanExecuteChanged;
            }
            else
            {
                // Both objects are built through the copy constructor, so the baseline and the
                // working model are separate instances from the caller's model.
                this._orgModel = new AdditionalCopyPrintSetting(model);
                AdditionalCopyPSModel = new AdditionalCopyPrintSetting(model);
                this.modelState = EntityState.Modified;                

                PrintSettingMatGroups = this.copyPrintSettingsMatGroups(AdditionalCopyPSModel.PrintSettingMatGroups);

                if (AdditionalCopyPSModel != null)
                {
                    // Unsubscribing before subscribing leaves at most one ErrorsChanged handler on
                    // this instance.
                    AdditionalCopyPSModel.ErrorsChanged -= RaiseCanExecuteChanged;
                    AdditionalCopyPSModel.ErrorsChanged += RaiseCanExecuteChanged;
                }
            }

            // Attached in both branches, so edits to either a new or an existing setting set
            // IsDirty and keep the design in sync.
            AdditionalCopyPSModel.PropertyChanged += AdditionalCopyPSModelPropertyChanged;

            this.m_Window = window;
            // CanExecute depends only on rows being present. Field and group validation happen
            // inside the save itself.
            SaveCommand = new DevExpress.Mvvm.DelegateCommand(SaveAdditionalCopyPrintSetting, OnCanAddAdditionalCopyPSModelCanExecute);
            CloseWindowCommand = new DevExpress.Mvvm.DelegateCommand(OnCloseWindow);
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Builds each row through the detail's copy constructor. A null or empty source gives an
        /// empty collection, never null.
        /// </summary>
        private ObservableCollection<AdditionalCopyPrintSettingDetail> copyPrintSettingsMatGroups(ObservableCollection<AdditionalCopyPrintSettingDetail> source)
        {
            ObservableCollection<AdditionalCopyPrintSettingDetail> pMatGroups = new ObservableCollection<AdditionalCopyPrintSettingDetail>();
             
            if (source != null && source.Count > 0)
            {
                foreach (var item in source)
                {
                    pMatGroups.Add(new AdditionalCopyPrintSettingDetail(item));
                }
            }

            return pMatGroups;
        }

        private void LoadGroup()
        {
            var Repository = new AdditionalCopyPrintSettingMatGroupRepository();
            MatGroupList = Repository.GetAll(StationGuid).ToObservableCollection();
        }

        private List<AdditionalCopyPrintSettingMatGroup> GetExistedGroup()
        {
            // This returns null, not an empty list, when there is no model, design or group.
            // Callers check for both.
            List<AdditionalCopyPrintSettingMatGroup> existed = null;
            // Each GUID is quoted and comma-separated. For GUIDs A and B the string becomes
            // 'A','B', after the trailing comma is trimmed.
            var groups = new System.Text.StringBuilder();
            var grpFormat = "'{0}',";

            if (AdditionalCopyPSModel != null && AdditionalCopyPSModel.PrintDesignGUID.HasValue)
            {
                if (PrintSettingMatGroups != null && PrintSettingMatGroups.Count > 0)
                {
                    foreach (var model in PrintSettingMatGroups)
                    {
                        groups.AppendFormat(grpFormat, model.GroupGUID);
                    }

                    AdditionalCopyPrintSettingMatGroupRepository repository = new AdditionalCopyPrintSettingMatGroupRepository();
                    // This excludes the setting's own GUID and is scoped to station, print design
                    // and operation type. Without a design nothing is looked up; IsValid already
                    // fails on the design check.
                    existed = repository.GetAll(StationGuid, AdditionalCopyPSModel.GUID, AdditionalCopyPSModel.PrintDesignGUID.Value, (int)AdditionalCopyPSModel.OperationType, groups.ToString().TrimEnd(','));
                }
            }

            return existed;
        }

        private bool IsValid()
        {
            // Both field checks run before anything else, so the name and design results are known
            // even when later checks show message boxes.
            bool result = AdditionalCopyPSModel.IsValid(!string.IsNullOrWhiteSpace(AdditionalCopyPSModel.Name), Localizer.GetString("FieldIsRequired"), "Name");
            bool hasPrintDesign = AdditionalCopyPSModel.IsValid(AdditionalCopyPSModel.PrintDesignGUID != null && AdditionalCopyPSModel.PrintDesignGUID != Guid.Empty, Localizer.GetString("PrintDesignModelIsNone"), "PrintDesignGUID");
            

            // This runs before the name result is checked, so the duplicate prompt and any row
            // removal can happen even when the name is empty.
            bool hasDuplicateGroups = this.ValidateDuplicateGroup();

            if(result)
            {
                result = true;

                if (this.AdditionalCopyPrintSettings != null && this.AdditionalCopyPrintSettings.Count > 0
                    && AdditionalCopyPSModel != null)
                {
                    // Matches are counted case-insensitively. When editing without a rename, the
                    // setting itself is still in the list under its old name, so a count of 1 is
                    // itself and only a count above 1 means another setting has the name. For
                    // example, editing "Bar" with another "bar" present gives 2.
                    int counts = AdditionalCopyPrintSettings.Where(m => String.Compare(m.Name, AdditionalCopyPSModel.Name, true) == 0).Count();
                    if ((modelState == EntityState.Added && counts > 0) ||
                       (modelState == EntityState.Modified && String.Compare(_orgModel.Name, AdditionalCopyPSModel.Name, true) != 0 && counts > 0) ||
                       (modelState == EntityState.Modified && String.Compare(_orgModel.Name, AdditionalCopyPSModel.Name, true) == 0 && counts > 1))
                    {
                        result = false;
                        ValvovoMessageBox.ErrOk(string.Format(Localizer.GetString("AdditionalCopyPSNameDuplicate"), Environment.NewLine, AdditionalCopyPSModel.Name));
                    }
                    else
                    {
                        // The count is taken before the emptiness test, but it is used only when a
                        // Latin name is given. The message then shows Name, not LatinName.
                        counts = AdditionalCopyPrintSettings.Where(m => String.Compare(m.LatinName, AdditionalCopyPSModel.LatinName, true) == 0).Count();
                        if (!string.IsNullOrEmpty(AdditionalCopyPSModel.LatinName))
                        {
                            if ((modelState == EntityState.Added && counts > 0) ||
                               (modelState == EntityState.Modified && String.Compare(_orgModel.LatinName, AdditionalCopyPSModel.LatinName, true) != 0 && counts > 0) ||
                               (modelState == EntityState.Modified && String.Compare(_orgModel.LatinName, AdditionalCopyPSModel.LatinName, true) == 0 && counts > 1))
                            {
                                result = false;
                                ValvovoMessageBox.ErrOk(string.Format(Localizer.GetString("AdditionalCopyPSLatinNameDuplicate"), Environment.NewLine, AdditionalCopyPSModel.Name));
                            }
                        }
                    }

                    // This runs whether or not a name duplicate was found, so the user can see two
                    // message boxes in one save. It is skipped when the caller's list is empty.
                    var existed = GetExistedGroup();
                    if (existed != null && existed.Count > 0)
                    {
                        var groupNames=new System.Text.StringBuilder();
                        foreach (var item in existed)
                        {
                            groupNames.AppendLine(item.Name);
                        }

                        result = false;
                        // With one clashing group the singular message key is used; with several
                        // the names are listed one per line.
                        ValvovoMessageBox.ErrOk(string.Format(Localizer.GetString(existed.Count == 1 ? "AdditionalCopyPSGroupSingleExists" : "AdditionalCopyPSGroupExists"), Environment.NewLine, groupNames.ToString()));
                    }
                }

            }

            // Only the name check gates the duplicate and used-elsewhere checks; the design check
            // (hasPrintDesign) and the in-list duplicate check (hasDuplicateGroups) are combined
            // only here. ValidateDuplicateGroup returns true when duplicates remain, so the result
            // is negated.
            return result && hasPrintDesign && !hasDuplicateGroups;
        }

        /// <summary>
        /// Returns true when the rows still hold the same GroupGUID more than once. If the user
        /// agrees to the prompt, the extra rows are removed and false is returned.
        /// </summary>
        private bool ValidateDuplicateGroup()
        {
            var result = false;
            // The query is lazy and runs again for the removal loop. GroupBy reads every row
            // before yielding its first group, so removing rows inside that loop does not change
            // the groups being walked.
            var duplicates = PrintSettingMatGroups.GroupBy(model => model.GroupGUID)
                                          .Select(group => new { GroupId = group.Key, Count = group.Count() });

            foreach (var d in duplicates)
            {
                if (d.Count > 1 && !result)
                {
                    result = true;
                    break;
                }
            }

            if (result)
            {
                if (ValvovoMessageBox.ErrYesNo(Localizer.GetString("DuplicateGroupErrorMsg")) == MessageBoxResult.Yes)
                {
                    foreach (var group in duplicates)
                    {
                        if (group.Count > 1)
                        {
                            // Each pass removes the first remaining row with that GUID. Three rows
                            // with GUID G therefore lose two, and the last one stays.
                            for (int i = 0; i < group.Count - 1; i++)
                            {
                                var item = PrintSettingMatGroups.Where(model => model.GroupGUID == group.GroupId).First();
                                PrintSettingMatGroups.Remove(item);
                            }
                        }
                    }

                    result = false;
                }
            }

            return result;
        }

        #endregion

        #region Event Handlers

        void AdditionalCopyPSModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only these properties mark the window dirty; other model changes do not.
            if (e.PropertyName == "Name" || e.PropertyName == "LatinName"
                || e.PropertyName == "OperationType" || e.PropertyName == "PrintDesignGUID"
                || e.PropertyName == "PrintSettingMatGroups")
            {
                this.IsDirty = true;
            }

            if (e.PropertyName == "PrintDesignGUID")
            {
                // A set GUID is resolved against the loaded designs. A cleared GUID falls back to
                // the first design whose type matches the current operation type.
                if (AdditionalCopyPSModel.PrintDesignGUID.HasValue)
                {
                    AdditionalCopyPSModel.PrintDesginModel = printDesigns.Where(item => item.Id == AdditionalCopyPSModel.PrintDesignGUID)
                                                        .FirstOrDefault();
                }
                else
                {
                    PrintDesignType printDesignType = AdditionalCopyPrintSetting.GetPrintDesignType_MaOperation(AdditionalCopyPSModel.OperationType);
                    AdditionalCopyPSModel.PrintDesginModel = printDesigns.Where(item => item.Type == printDesignType)
                                                        .FirstOrDefault();                    
                }

                // PrintDesginModel is null when no design matches, for example when none has the
                // type for this operation; the language is then left as it is.
                if (AdditionalCopyPSModel.PrintDesginModel != null)
                {
                    AdditionalCopyPSModel.PrintLanguageType = AdditionalCopyPSModel.PrintDesginModel.PrintLanguage;
                    AdditionalCopyPSModel.PrintLanguageTypeText = AdditionalCopyPSModel.PrintDesginModel.PrintLanguageText;
                }
            }
        }

        /// <summary>
        /// Wired to the model's ErrorsChanged so SaveCommand re-queries CanExecute.
        /// </summary>
        private void RaiseCanExecuteChanged(object sender, EventArgs e)
        {
            this.SaveCommand.RaiseCanExecuteChanged();
        }

        private bool OnCanAddAdditionalCopyPSModelCanExecute()
        {
            bool result = false;

            // This checks that the model's own list exists but counts the working rows, since
            // those are what will be saved.
            if (AdditionalCopyPSModel != null &&
                AdditionalCopyPSModel.PrintSettingMatGroups != null
                && PrintSettingMatGroups.Count > 0)
            {
                result = true;
            }

            return result;
        }

        void SetAdditionalCopyPrintSettings()
        {
            // The model's rows are replaced wholesale by the working rows, one per GroupGUID. For
            // example, rows A, A, B give the model A and B.
            this.AdditionalCopyPSModel.PrintSettingMatGroups.Clear();

            var groupsByGuid = PrintSettingMatGroups.GroupBy(model => model.GroupGUID)
                                          .Select(group => group.ToList());

            foreach (var group in groupsByGuid)
            {
                AdditionalCopyPSModel.PrintSettingMatGroups.Add(group.FirstOrDefault());
            }

            // Called after the rows are refilled so the model's handling sees the final set.
            AdditionalCopyPSModel.InitPrintSettingMatGroups();
        }

        /// <summary>
        /// Saves only after IsValid passes. On success it shows a confirmation, re-sorts the
        /// caller's list, clears IsDirty and closes. On failure it does nothing further, and the
        /// window stays open.
        /// </summary>
        void SaveAdditionalCopyPrintSetting()
        {
            var saveSucceded = false;

            AdditionalCopyPrintSetting pSetting=null;

            if (this.IsValid())
            {
                switch (this.modelState)
                {
                    case EntityState.Added:
                        // The link to the current station is only created for new settings. An
                        // edited setting keeps its existing station links. A new setting has no
                        // other link, so a link left by a failed save is dropped first.
                        AdditionalCopyPSModel.StationAdditionalCopyPrintSettings.Clear();
                        StationAdditionalCopyPrintSetting stationAdditionalCopyPrintSetting = new StationAdditionalCopyPrintSetting();
                        stationAdditionalCopyPrintSetting.StationGUID = this.StationGuid;
                        stationAdditionalCopyPrintSetting.AdditionalCopyPrintSettingGUID = this.AdditionalCopyPSModel.GUID;
                        AdditionalCopyPSModel.StationAdditionalCopyPrintSettings.Add(stationAdditionalCopyPrintSetting);

                        SetAdditionalCopyPrintSettings();

                        // After a successful Add, the entity is reloaded by GUID, and that stored
                        // copy, not the edited one, is appended to the caller's list.
                        saveSucceded = PSRepository.Add(AdditionalCopyPSModel);

                        if (saveSucceded)
                        {
                            this.AdditionalCopyPSModel = PSRepository.Find(AdditionalCopyPSModel.GUID);
                            AdditionalCopyPrintSettings.Add(AdditionalCopyPSModel);
                        }
                        break;
                    case EntityState.Modified:
                        SetAdditionalCopyPrintSettings();

                        saveSucceded = PSRepository.Update(AdditionalCopyPSModel);
                        // The reload and list swap happen only when Update succeeds. Otherwise the
                        // window stays open with the user's edits.
                        if (!saveSucceded) break;
                        this.AdditionalCopyPSModel = PSRepository.Find(AdditionalCopyPSModel.GUID);
                        // The old entry is found by GUID and replaced. Remove plus Add puts it at
                        // the end, which the later sort by Number corrects.
                        pSetting = AdditionalCopyPrintSettings.FirstOrDefault(i => i.GUID == this.AdditionalCopyPSModel.GUID);
                        if (pSetting!=null)
                        {
                            AdditionalCopyPrintSettings.Remove(pSetting);
                            AdditionalCopyPrintSettings.Add(AdditionalCopyPSModel);
                        }
                        break;
                }

                if (saveSucceded)
                {
                    ValvovoMessageBox.InfoBox(Localizer.GetString("AdditionalCopyPSSaveDone"));
                    // Add always appends at the end, so sorting restores the Number order the list
                    // is shown in.
                    SortPrintSettingsCollectionByNumber();
                    this.IsDirty = false;
                    this.m_Window.Close();
                }
            }
        }

        int GetAdditionalCopyPrintSettingNumber()
        {
            var number = 1;

            if (AdditionalCopyPrintSettings != null && AdditionalCopyPrintSettings.Count > 0)
            {
                // Max is taken only when the list has items, because Max throws on an empty
                // sequence.
                number = AdditionalCopyPrintSettings.Max(x => x.Number) + 1;
            }

            return number;
        }

        /// <summary>
        /// Re-fills the same collection instead of assigning a new one, so anything bound to the
        /// caller's collection sees the new order.
        /// </summary>
        void SortPrintSettingsCollectionByNumber()
        {
            if (AdditionalCopyPrintSettings == null || AdditionalCopyPrintSettings.Count == 0)
            {
                return;
            }

            // ToList materializes the order before Clear; a lazy query would otherwise read the
            // list after it has been emptied. OrderBy is stable, so equal numbers keep their
            // relative order.
            var orderedData = AdditionalCopyPrintSettings.OrderBy(pd => pd.Number)
                                    .ToList();

            AdditionalCopyPrintSettings.Clear();

            foreach (var item in orderedData)
            {
                AdditionalCopyPrintSettings.Add(item);
            }
        }

        /// <summary>
        /// Closes without saving and without checking IsDirty.
        /// </summary>
        void OnCloseWindow()
        {
            this.m_Window.Close();
        }

        #endregion
    }
}
