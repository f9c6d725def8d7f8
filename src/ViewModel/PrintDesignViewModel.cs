/*
 * Backs the editor window for one print design. The constructor hooks events on the design, its
 * sections and its items so that edits set IsDirty, which switches the close button caption.
 * Saving validates the name and rejects a name or Latin name already used by another design of the
 * same type in the shared list. It then replaces any stored design with the same Number, deleting
 * it with its details, and writes the design, its sections and its selected items. Closing, which
 * also follows a successful save, reloads the shared list through
 * PrintDesignManagerViewModel.GetData.
 */
using Valvovo.Net.Interop;
using Valvovo.Net.Localization;
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Valvovo.PosSmartDevice.ViewModel
{
    [POCOViewModel]
    public class PrintDesignViewModel : WindowViewModelBase
    {
        private readonly PrintSectionItemRepository itemRepo;
        private readonly PrintSectionRepository sectionRepo;
        private readonly PrintDesignRepository layoutRepo;
        private PrintDesignManagerViewModel pdmViewModel;
        public DelegateCommand SaveCommand { get; private set; }
        public DelegateCommand CloseWindowCommand { get; private set; }

        public PrintDesign PrintDesignModel
        {
            get { return GetProperty(() => PrintDesignModel); }
            set { SetProperty(() => PrintDesignModel, value); }
        }

        public Dictionary<LinePattern, string> LinePatterns
        {
            get { return GetProperty(() => LinePatterns); }
            set { SetProperty(() => LinePatterns, value); }
        }

        public ObservableCollection<PrintDesign> Patterns
        {
            get { return GetProperty(() => Patterns); }
            set { SetProperty(() => Patterns, value); }
        }

        public Dictionary<LanguageType, string> LanguageTypes
        {
            get
            {
                return Helper.GetLanguageTypesList();
            }
        }

        public PrintDesignViewModel(DXWindow window, PrintDesign model, ObservableCollection<PrintDesign> patterns, PrintDesignManagerViewModel pdmViewModel)
        {
            this.pdmViewModel = pdmViewModel;
            layoutRepo = new PrintDesignRepository();
            sectionRepo = new PrintSectionRepository();
            itemRepo = new PrintSectionItemRepository();
            // Starts clean. Later changes to the design, a section or an item mark it dirty.
            IsDirty = false;
            PrintDesignModel = model;
            Patterns = patterns;
            if (PrintDesignModel != null)
            {
                // Removing the handler before adding it keeps RaiseCanExecuteChanged attached only
                // once.
                PrintDesignModel.ErrorsChanged -= RaiseCanExecuteChanged;
            }
            // model must not be null, because this line and the loop below dereference it.
            PrintDesignModel.ErrorsChanged += RaiseCanExecuteChanged;
            PrintDesignModel.PropertyChanged += new PropertyChangedEventHandler(PrintDesignModelPropertyChanged);
            foreach (var section in PrintDesignModel.Sections)
            {
                section.PropertyChanged += Section_PropertyChanged;
                foreach (var item in section.Items)
                {
                    item.PropertyChanged += Item_PropertyChanged;
                }
            }
            m_Window = window;
            SaveCommand = new DelegateCommand(InsertPrintDesign, OnCanAddPrintDesignCanExecute);
            CloseWindowCommand = new DelegateCommand(OnCloseWindow);
            LinePatterns = LinePatternsHelper.GetLinePatterns();
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
        }

        private void Section_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
        }

        /// <summary>
        /// Only Name is checked. A blank or whitespace name fails, and the localized
        /// FieldIsRequired text is passed to the model for the Name property.
        /// </summary>
        private bool IsValid()
        {
            //Name
            if (!PrintDesignModel.IsValid(!String.IsNullOrWhiteSpace(PrintDesignModel.Name),
                        Localizer.GetString("FieldIsRequired"), nameof(PrintDesignModel.Name)))
            {
                return false;
            }
            return true;
        }

        private bool IsDuplicatedName()
        {
            // The name comparison is case-sensitive and limited to designs of the same Type. The
            // design's own entry is excluded by Id, so an edit that keeps the same name is not a
            // duplicate.
            var duplicateRecords = Patterns.Where(x => x.Name == PrintDesignModel.Name && x.Type == PrintDesignModel.Type && x.Id != PrintDesignModel.Id).ToList();
            if (duplicateRecords.Count <= 0) return false;

            return true;
        }

        /// <summary>
        /// LatinName is lowercased directly, so callers must make sure it is not null;
        /// InsertPrintDesign checks this first.
        /// </summary>
        private bool IsDuplicatedLatinName()
        {
            // Latin names are compared without case; a design in the list with no Latin name
            // matches none.
            var duplicateRecords = Patterns.Where(x => x.LatinName?.ToLower() == PrintDesignModel.LatinName.ToLower() && x.Type == PrintDesignModel.Type && x.Id != PrintDesignModel.Id).ToList();
            if (duplicateRecords.Count <= 0) return false;

            return true;
        }

        private void PrintDesignModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these four properties count as edits. Other property changes on the design
            // leave IsDirty as it is.
            if (e.PropertyName == "Name" || e.PropertyName == "LatinName" || e.PropertyName == "PrintLanguage" || e.PropertyName == "Type")
            {
                IsDirty = true;
            }
        }

        private void RaiseCanExecuteChanged(object sender, EventArgs e)
        {
            // Lets the view re-query whether Save can run when the design's validation errors
            // change.
            SaveCommand.RaiseCanExecuteChanged();
        }

        private bool OnCanAddPrintDesignCanExecute()
        {
            // Save is always enabled, and validation happens inside InsertPrintDesign.
            return true;
        }

        private void InsertPrintDesign()
        {
            // Checks run in order, and the first failure stops the save: a required name, a
            // duplicate name, then a duplicate Latin name only when one is entered.
            if (!IsValid()) return;
            if (IsDuplicatedName())
            {
                ValvovoMessageBox.ErrOk(Localizer.GetString("DuplicatedDesignNameError"));
                return;
            }
            if (!string.IsNullOrWhiteSpace(PrintDesignModel.LatinName) && IsDuplicatedLatinName())
            {
                ValvovoMessageBox.ErrOk(Localizer.GetString("DuplicatedDesignLatinNameError"));
                return;
            }
            bool addToPatterns = true;
            // A stored design with the same Number is treated as this one. It is deleted with its
            // details and its list entry, found by Id, is removed, so an update is a delete
            // followed by a fresh insert.
            if (FindLayout())
            {
                layoutRepo.DeleteWithDetails(PrintDesignModel.Id);
                // addToPatterns ends up false only if the design was found in storage but Remove
                // failed, and then it is not added to the list again.
                addToPatterns = false;
                // Single throws unless exactly one list entry has this Id.
                if (Patterns.Remove(Patterns.Where(i => i.Id == PrintDesignModel.Id).Single()))
                {
                    addToPatterns = true;
                }
            }
            layoutRepo.Add(PrintDesignModel);
            foreach (PrintSection section in PrintDesignModel.Sections)
            {
                // Set after the design is added, so each section points to the design's current
                // Id.
                section.DesignId = PrintDesignModel.Id;
                sectionRepo.Add(section);
                foreach (PrintSectionItem sectionItem in section.Items)
                {
                    // Only selected items are stored. Image items also store their Value as the
                    // image for the item's Id.
                    if (sectionItem.IsSelected)
                    {
                        itemRepo.Add(sectionItem);
                        if (sectionItem.Type == PrintSectionItemType.Image)
                        {
                            itemRepo.SaveImage(sectionItem.Value, sectionItem.Id);
                        }
                    }
                }
            }
            if (addToPatterns)
            { Patterns.Add(PrintDesignModel); }
            ValvovoMessageBox.InfoBox(Localizer.GetString("SaveDone"));
            IsDirty = false;
            OnCloseWindow();
        }

        public void RefreshPDList()
        {
            // Nothing is reloaded when the list is missing or empty.
            if (Patterns == null || Patterns.Count == 0)
                return;
            var newItems = pdmViewModel.GetData();
            // Clearing and refilling keeps the same collection instance, so everything bound to it
            // sees the reloaded designs.
            Patterns.Clear();
            foreach (var item in newItems)
            {
                Patterns.Add(item);
            }
        }

        private bool ItemFound(PrintSectionItem tempItem, List<PrintSectionItem> items)
        {
            if (items.Find(i => i.Key == tempItem.Key) != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool FindLayout()
        {
            // Stored designs are matched by Number, not by Id.
            if (layoutRepo.Find(PrintDesignModel.Number))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void OnCloseWindow()
        {
            // Reloads the list before closing, whether or not anything was saved.
            RefreshPDList();
            m_Window.Close();
        }
    }
}
