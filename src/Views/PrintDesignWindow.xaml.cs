/*
 * Editor window for one print design. The constructor stores the design and its owner, fills and
 * locks the design-type combo, creates the PrintDesignViewModel as DataContext, and places a
 * preview of the same model in the preview grid. Changing the design type replaces the model's
 * sections with a fresh default set of that type. Changing the print language loads an embedded
 * resource set into a key-to-text dictionary, then rewrites line patterns, section and item texts,
 * values, default values and text alignment from it. Two first-time flags keep early combo changes
 * from resetting the design or overwriting stored values.
 */
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Valvovo.PosSmartDevice.Constants;
using Valvovo.PosSmartDevice.Data;

namespace Valvovo.PosSmartDevice.Views
{
    /// <summary>
    /// Interaction logic for PrintDesignWindow.xaml
    /// </summary>
    public partial class PrintDesignWindow
    {
        /// <summary>
        /// Stays true until the first language combo change has been handled; while it is true,
        /// SwitchLanguage in Update mode keeps the Value of selected items.
        /// </summary>
        bool languageInitialView = true;
        /// <summary>
        /// Cleared by the first design-type combo change, so that change leaves the sections as
        /// they are; later changes reset them.
        /// </summary>
        bool InitialView = true;
        public PrintDesign Model
        {
            get;
            set;
        }
        public PrintDesignViewModel ViewModel { get; set; }
        public Dictionary<LinePattern, string> LinePatterns;

        /// <summary>
        /// Create or Update; SwitchLanguage uses it to decide whether stored item values may be
        /// overwritten.
        /// </summary>
        Enum.OperationType operationType;
        /// <summary>
        /// The interop helper's Owner is set to the native owner handle, which makes this window
        /// owned by that native window.
        /// </summary>
        private readonly WindowInteropHelper handle;

        PrintDesignManagerViewModel pdmViewModel;


        /// <summary>
        /// Order matters: the combo is filled and enabled or disabled before the view model exists,
        /// Initialize must run before any SwitchLanguage call because that method reads ViewModel,
        /// and the preview receives the same Model instance the view model edits.
        /// </summary>
        public PrintDesignWindow(PrintDesign baseLayout, IntPtr owner, ObservableCollection<Model.PrintDesign> patterns, Enum.OperationType operationType
            , PrintDesignManagerViewModel pdmViewModel)
        {
            InitializeComponent();
            Model = baseLayout;
            this.pdmViewModel = pdmViewModel;
            this.operationType = operationType;

            BindPrintDesignTypeControl();
            EnablePrintDesignTypeControl();
            Initialize(patterns);
            LinePatterns = Valvovo.PosSmartDevice.Helpers.LinePatternsHelper.GetLinePatterns();

            handle = new WindowInteropHelper(this) { Owner = owner };

           PrintPreviewUserControl previewControl = new PrintPreviewUserControl(Model);
            PrintPreviewerGrid.Children.Add(previewControl);
            Grid.SetRow(previewControl, 1);
        }


        void BindPrintDesignTypeControl()
        {
            this.cmbPDT.ItemsSource = Valvovo.PosSmartDevice.Helpers.Helper.GetPrintDesignTypsList();
        }


        void EnablePrintDesignTypeControl()
        {
            // With no Model the design counts as used and the combo stays disabled; otherwise the
            // repository decides, so a design already in use cannot change its type.
            PrintDesignRepository repository = new PrintDesignRepository();
            var isUsed = true;
            if (Model != null)
            {
                isUsed = repository.IsPrintDesignUsed(Model.Id);
            }
            this.cmbPDT.IsEnabled = !isUsed;
        }

        /// <summary>
        /// Replaces the sections of the current print design with the default sections of its type
        /// and applies the print language.
        /// </summary>
        void SetCurrentPrintDesignModelType()
        {
            // Each listed type builds a new default design only to take its sections and stamps
            // them with the current design's Id so they belong to it; unlisted types keep their
            // sections, and SwitchLanguage then relabels whatever sections remain for the current
            // print language.
            Model.PrintDesign pd = null;
            if (Model != null)
            {
                if (!InitialView)
                {
                    switch (Model.Type)
                    {
                        case PrintDesignType.Sales:
                            pd = new SalesPrintDesign();
                            // Clearing first empties the old collection for any other holder of it
                            // before the reference is replaced.
                            Model.Sections.Clear();
                            Model.Sections = pd.Sections;
                            foreach (var item in Model.Sections)
                            {
                                item.DesignId = Model.Id;
                            }
                            break;

                        case PrintDesignType.SalesReturnCoupon:
                            pd = new Valvovo.PosSmartDevice.Model.SalesReturnCoupon.SalesReturnCouponPrintDesign();
                            Model.Sections.Clear();
                            Model.Sections = pd.Sections;
                            foreach (var item in Model.Sections)
                            {
                                item.DesignId = Model.Id;
                            }
                            break;
                        case PrintDesignType.SalesOrder:
                            pd = new Valvovo.PosSmartDevice.Model.SalesOrders.SalesOrderPrintDesign();
                            Model.Sections.Clear();
                            Model.Sections = pd.Sections;
                            foreach (var item in Model.Sections)
                            {
                                item.DesignId = Model.Id;
                            }
                            break;
                        case PrintDesignType.DriverOrdersSummary:
                            pd = new Valvovo.PosSmartDevice.Model.DriverOrdersSummary.DriverOrdersSummaryPrintDesign();
                            Model.Sections.Clear();
                            Model.Sections = pd.Sections;
                            foreach (var item in Model.Sections)
                            {
                                item.DesignId = Model.Id;
                            }
                            break;
                        default:
                            break;
                    }
                    SwitchLanguage();
                }
            }

        }

        void Initialize(ObservableCollection<Model.PrintDesign> patterns)
        {
            // The view model is created only when no DataContext has been set yet, so a later call
            // keeps the existing one.
            if (DataContext == null)
            {
                DataContext = ViewModel = new PrintDesignViewModel(this, Model, patterns,pdmViewModel);
            }
        }


        private void cmbPDT_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            // The first selection change only clears the flag and leaves the sections; the second
            // and every later change replaces them with the defaults of the newly chosen type.
            if (!InitialView)
            {
                SetCurrentPrintDesignModelType();

            }
            else
            {
                InitialView = false;
            }
        }

        private static string GetEmbeddedResourceData(string resource)
        {
            // The resource name is the assembly's simple name, a dot and the given name, so
            // resource X.txt in assembly A is read as A.X.txt; the whole stream is returned as
            // text.
            var assembly = Assembly.GetExecutingAssembly();
            var reader = new
                         StreamReader(
                                       assembly.GetManifestResourceStream(assembly.GetName().Name + "." + resource));
            return reader.ReadToEnd();
        }


        private void cmbPrintLanguage_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            // SwitchLanguage runs while languageInitialView is still true, so in Update mode the
            // first change keeps the values of selected items and only later changes overwrite
            // them.
            SwitchLanguage();
            if (languageInitialView)
            {
                languageInitialView = false;
            }
        }


        LanguageType GetCurrentLanguage()
        {
            return Model.PrintLanguage;
        }

        string GetCurrentLanguageResource()
        {
            string Arabic = Constants.Constants.ResourceArabicFullName;
            string English = Constants.Constants.ResourceEnglishFullName;

            // Any language other than English resolves to the Arabic resource set.
            string res = Arabic;
            switch (GetCurrentLanguage())
            {
                case LanguageType.Arabic:
                    res = Arabic;
                    break;
                case LanguageType.English:
                    res = English;
                    break;
                default:
                    break;
            }

            return res;
        }


        /// <summary>
        /// Switch the print language
        /// </summary>
        void SwitchLanguage()
        {
            var resourceName = GetCurrentLanguageResource();
            var currentLanguage = GetCurrentLanguage();
            var assembly = Assembly.GetExecutingAssembly();
            // The reader is disposed when the method ends; every entry is copied to a string
            // dictionary, so an id missing from the set makes the indexer lookups below throw
            // KeyNotFoundException.
            using var reader = new ResourceReader(assembly.GetManifestResourceStream(resourceName));
            var resourcePairs = new Dictionary<string, string>();
            var entries = reader.GetEnumerator();
            while (entries.MoveNext())
            {
                resourcePairs.Add(Convert.ToString(entries.Key), Convert.ToString(entries.Value));
            }

            // Line patterns are rebuilt from the same resource texts as the sections, so both
            // switch language together.
            this.ViewModel.LinePatterns.Clear();
            this.ViewModel.LinePatterns = Valvovo.PosSmartDevice.Helpers.LinePatternsHelper.GetLinePatterns(resourcePairs);

            foreach (PrintSection item in this.Model.Sections)
            {
                if (!string.IsNullOrEmpty(item.ResourceId))
                {
                    item.ResourceText = resourcePairs[item.ResourceId];
                }
                foreach (PrintSectionItem fieldItem in item.Items)
                {
                    if (!string.IsNullOrEmpty(fieldItem.ResourceId))
                    {
                        fieldItem.ResourceText = resourcePairs[fieldItem.ResourceId];
                    }
                    if (!string.IsNullOrEmpty(fieldItem.ResourceValueId))
                    {
                        // Create always overwrites Value; Update overwrites it on any language
                        // change after the first, and on the first change only for items that are
                        // not selected, which keeps the stored text of selected items.
                        if (operationType == Enum.OperationType.Create ||
                            (operationType == Enum.OperationType.Update &&
                            !this.languageInitialView) || (operationType == Enum.OperationType.Update && !fieldItem.IsSelected))
                        {
                            fieldItem.Value = resourcePairs[fieldItem.ResourceValueId];
                        }
                    }
                    if (!string.IsNullOrEmpty(fieldItem.ResourceDefaultValueId))
                    {
                        // TicketTime shows the current short time in brackets instead of a
                        // resource text, and for Arabic the AM and PM markers are replaced with
                        // the Arabic characters shown; every other item gets its default resource
                        // text in brackets.
                        if (fieldItem.Key == PrintSectionItemKey.TicketTime)
                        {
                            
                                var now = DateTime.Now.ToShortTimeString();
                                if (GetCurrentLanguage() == LanguageType.Arabic)
                                {
                                    now = now.Replace("AM", "ص").Replace("PM", "م");
                                }
                                fieldItem.DefaultVal = string.Format("[{0}]", now);

                            

                        }
                        else
                            fieldItem.DefaultVal = string.Format("[{0}]", resourcePairs[fieldItem.ResourceDefaultValueId]);
                    }

                    if (fieldItem.LabelStyle != null)
                    {

                        // Centered text stays centered; any other alignment follows the reading
                        // direction, right for Arabic and left for every other language, and item
                        // styles follow the same rule below.
                        if (fieldItem.LabelStyle.Alignment != Enum.TextAlignment.Center)
                        {
                            if (currentLanguage == LanguageType.Arabic)
                                fieldItem.LabelStyle.Alignment = Enum.TextAlignment.Right;
                            else
                                fieldItem.LabelStyle.Alignment = Enum.TextAlignment.Left;
                        }
                    }

                    if (fieldItem.ItemStyle != null)
                    {

                        if (fieldItem.ItemStyle.Alignment != Enum.TextAlignment.Center)
                        {
                            if (currentLanguage == LanguageType.Arabic)
                                fieldItem.ItemStyle.Alignment = Enum.TextAlignment.Right;
                            else
                                fieldItem.ItemStyle.Alignment = Enum.TextAlignment.Left;
                        }
                    }
                }
            }
        }
    }
}
