/*
 * Manages the list of saved print designs. On construction it loads every stored design and
 * overlays the stored sections and items onto each design's own sections. Users can then add, edit
 * or delete designs. Adding and editing open a modal PrintDesignWindow that gets the shared
 * PrintPatterns collection and this view model. Deleting checks that the design is not in use and
 * asks for confirmation before it removes the design from storage and from the list.
 */
using Valvovo.Net.Interop;
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.Views;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Valvovo.PosSmartDevice.ViewModel
{
    public class PrintDesignManagerViewModel : WindowViewModelBase
    {
        private readonly PrintSectionItemRepository itemRepo;
        private readonly PrintSectionRepository sectionRepo;
        private readonly PrintDesignRepository layoutRepo;
        public DelegateCommand AddPrintPatternCommand { get; private set; }
        public DelegateCommand UpdatePrintPatternCommand { get; private set; }
        public DelegateCommand DeletePrintPatternCommand { get; private set; }
        public DelegateCommand CloseWindowCommand { get; set; }

        public int SelectedTabIndex
        {
            get { return GetProperty(() => SelectedTabIndex); }
            set { SetProperty(() => SelectedTabIndex, value); }
        }

        public PrintDesign Layout
        {
            get { return GetProperty(() => Layout); }
            set { SetProperty(() => Layout, value); }
        }

        public PrintDesign SelectedLayout
        {
            get { return GetProperty(() => SelectedLayout); }
            set { SetProperty(() => SelectedLayout, value); }
        }

        public ObservableCollection<PrintDesign> PrintPatterns
        {
            get { return GetProperty(() => PrintPatterns); }
            set { SetProperty(() => PrintPatterns, value); }
        }

        public PrintDesignManagerViewModel(DXWindow window)
        {
            layoutRepo = new PrintDesignRepository();
            sectionRepo = new PrintSectionRepository();
            itemRepo = new PrintSectionItemRepository();

            AddPrintPatternCommand = new DelegateCommand(OnAddPrintPattern);
            UpdatePrintPatternCommand = new DelegateCommand(OnUpdatePrintPattern, OnUpdatePrintPatternCanExecute);
            DeletePrintPatternCommand = new DelegateCommand(OnDeletePrintPattern, OnDeletePrintPatternCanExecute);
            CloseWindowCommand = new DelegateCommand(OnCloseWindow);
            PrintPatterns = new ObservableCollection<PrintDesign>();
            // Replaces the empty collection with the loaded one, and the CollectionChanged handler
            // is attached to this loaded instance.
            PrintPatterns = GetData();            
            PrintPatterns.CollectionChanged += OnPrintPatternsChanged;
            // The window that CloseWindowCommand closes.
            m_Window = window;
        }

        private void OnPrintPatternsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Public so the editor view model can reload the list after saving. Returns an empty
        /// collection when storage holds no designs.
        /// </summary>
        public ObservableCollection<PrintDesign> GetData()
        {
            ObservableCollection<PrintDesign> list = new ObservableCollection<PrintDesign>();
            var designs = layoutRepo.GetAll().ToList();
            if (designs.Count > 0)
            {
                foreach (var design in designs)
                {
                    list.Add(design);
                    var layoutSections = sectionRepo.GetAll(design.Id);
                    // Walks the sections the design object already holds and fills each one from
                    // the stored section of the same SectionType. When several stored sections
                    // share a type, the first one wins. A section with no stored match keeps its
                    // own values.
                    foreach (var section in design.Sections)
                    {
                        var layoutCurrentSection = layoutSections.Where(i => i.SectionType == section.SectionType).FirstOrDefault();
                        if (layoutCurrentSection != null)
                        {
                            initPrintSection(section, layoutCurrentSection);                            
                        }
                        var sectionItems = itemRepo.GetAll(section);
                        // Items are matched to stored items by Key. A matched item is marked
                        // selected and takes the stored values, and unmatched items keep their
                        // defaults. For example, if the item Keys are A, B and C and storage holds
                        // A and C, only A and C end up selected.
                        foreach (var newItem in section.Items)
                        {
                            var storedItem = sectionItems.Find(i => i.Key == newItem.Key);
                            if (storedItem != null)
                            {
                                updateItem(newItem,storedItem);
                            }
                        }
                    }
                }
            }
            return list;
        }

        private void initPrintSection(PrintSection Destination, PrintSection Source)
        {
            // Does nothing when either side is null, so the destination stays unchanged.
            if (Destination != null && Source != null)
            {
                Destination.Id = Source.Id;
                Destination.IsRepeated = Source.IsRepeated;
                Destination.Number = Source.Number;
                Destination.DesignId = Source.DesignId;
                Destination.SectionType = Source.SectionType;
                Destination.ResourceText = Source.ResourceText;
            }
        }

        private void updateItem(PrintSectionItem newItem, PrintSectionItem oldItem)
        {
            // oldItem is not checked, because callers pass only a stored item that was found.
            if (newItem != null)
            {
                // Only chosen items are stored, so a stored match means the item is selected.
                newItem.IsSelected =  true;
                newItem.Id = oldItem.Id;
                newItem.Value = oldItem.Value;
                newItem.ItemLayout = oldItem.ItemLayout;
                newItem.ChangeItemStyle(oldItem.ItemStyle);
                newItem.ChangeLableStyle(oldItem.LabelStyle);
                 
                PrintSectionLineItem tempOldLineItem = oldItem as PrintSectionLineItem;
                PrintSectionLineItem tempNewLineItem = newItem as PrintSectionLineItem;
                // The line pattern and the double-line flag are copied only when both items are
                // line items.
                if(tempOldLineItem != null && tempNewLineItem != null)
                {
                    tempNewLineItem.Pattern = tempOldLineItem.Pattern;
                    tempNewLineItem.IsDouble = tempOldLineItem.IsDouble;
                }
                
            }
        }
       
        private void OnDeletePrintPattern()
        {
            if (SelectedLayout == null) return;
            // A design that is still in use cannot be deleted. This check comes before the
            // confirmation prompt.
            if (layoutRepo.IsPrintDesignUsed(SelectedLayout.Id))
            {
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("PrintDesignIsUsed"));
                return;
            }
            if (!ValvovoMessageBox.CheckDelete())
                return;
            Layout = SelectedLayout;
            // Storage is cleared before the list. Single needs exactly one list entry with this Id
            // and throws otherwise.
            layoutRepo.DeleteWithDetails(Layout.Id);
            PrintPatterns.Remove(PrintPatterns.Where(i => i.Id == Layout.Id).Single());
        }

        private void RemovePrintDesginFromDB()
        {
            // Each section's items are deleted before the section, and all sections are deleted
            // before the design.
            foreach (var s in Layout.Sections)
            {
                foreach (var item in s.Items)
                {
                    itemRepo.Delete(item.Id);
                }
                sectionRepo.Delete(s.Id);
            }
            layoutRepo.Delete(Layout.Id);
        }

        private void OnUpdatePrintPattern()
        {
            if (SelectedLayout == null) return;
            // Swaps in the instance in PrintPatterns that has the same Id, so the editor changes
            // the object shown in the list.
            SelectedLayout = PrintPatterns.Where(i => i.Id == SelectedLayout.Id).FirstOrDefault();
            ShowPrintLayout(SelectedLayout, OperationType.Update);
        }

        private bool OnUpdatePrintPatternCanExecute()
        {
            return SelectedLayout != null;
        }

        private bool OnDeletePrintPatternCanExecute()
        {
            return SelectedLayout != null;
        }

        private void OnAddPrintPattern()
        {
            try
            {
                // A new design starts from the Sales template and gets its next number from
                // storage. Any exception is shown as an error message and does not propagate.
                Layout = PrintDesignFactory.GetPrintDesign(PrintDesignType.Sales);
                Layout.Number = GetNextNumber();
                ShowPrintLayout(Layout, OperationType.Create);
            }
            catch (System.Exception ex)
            {
                ValvovoMessageBox.ErrOk(ex.Message);
            }
        }

        private int GetNextNumber()
        {
            return layoutRepo.CreateNewPrintDesignNumber();
        }

        private void ShowPrintLayout(PrintDesign baseLayout, OperationType operationType)
        {
            // The editor gets the shared collection and this view model so it can add or replace
            // entries and reload them through GetData. ShowDialog blocks until the editor closes.
            var window = new PrintDesignWindow(baseLayout, m_Owner, PrintPatterns, operationType, this);
            window.ShowDialog();
        }

        private void OnCloseWindow()
        {
            m_Window.Close();
        }
    }
}
