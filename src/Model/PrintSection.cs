/*
 * Builds a printable section's list of configurable items when the section is constructed. The
 * constructor sets the text, the GCC flag, a new Id, an empty item list and the default item and
 * label styles, then calls LoadItems and LoadSpecifiedItems. Derived sections implement those by
 * calling the protected Add helpers. Each helper creates an item tied back to this section,
 * localizes its resource keys, and appends it through AddSectionItem, which numbers items from one
 * in the order they are added. Items compare their styles with the section defaults to flag custom
 * styles, and selecting a material-info line break changes how the section's repeated item line is
 * drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Valvovo.PosSmartDevice.Model
{
    /// <summary>
    /// Base for concrete print sections; a derived class only has to supply LoadItems and may
    /// override the default styles and LoadSpecifiedItems.
    /// </summary>
    public abstract class PrintSection : DevExpress.Mvvm.ViewModelBase
    {
        /// <summary>
        /// Stored from the constructor argument; nothing in this class reads it, so its meaning is
        /// left to derived sections.
        /// </summary>
        protected bool isGCCEnabled = false;

        /// <summary>
        /// Always save and view this id 
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Change when set to default
        /// </summary>
        public Guid DesignId { get; set; }

        public int Number { get; set; }

        public string ResourceText
        {
            get => GetProperty(() => ResourceText);
            set => SetProperty(() => ResourceText, value);
        }

        public bool IsRepeated { get; set; }

        public Enum.PrintSectionType SectionType { get; set; }


        public List<PrintSectionItem> Items
        {
            get => GetProperty(() => Items);
            set => SetProperty(() => Items, value);
        }

        public PrintSectionLayout DefaultSectionLayout { get; set; }

        public PrintSectionItemStyle DefaultItemStyle { get; set; }

        public PrintSectionItemStyle DefaultItemLabelStyle { get; set; }

        public string ResourceId { get; set; }

        /// <summary>
        /// The default styles are assigned before Load so that every item created inside LoadItems
        /// copies them in its own constructor. GetDefaultItemStyle, GetDefaultItemLabelStyle and
        /// LoadItems are virtual calls made before any derived constructor body runs, so overrides
        /// cannot rely on fields that the derived constructor sets.
        /// </summary>
        public PrintSection(string text, bool isGCCEnabled = false)
        {
            ResourceText = text;
            this.isGCCEnabled = isGCCEnabled;
            Id = Guid.NewGuid();
            // GetProperty returns null before any value has been set, so this branch creates the
            // list on a fresh instance.
            if (Items == null)
                Items = new List<PrintSectionItem>();
            DefaultItemStyle = GetDefaultItemStyle();
            DefaultItemLabelStyle = GetDefaultItemLabelStyle();
            Load();
        }

        /// <summary>
        /// You must override this function to set the default style of its items
        /// </summary>
        /// <returns></returns>
        public virtual PrintSectionItemStyle GetDefaultItemStyle()
        {
            return new PrintSectionItemStyle();
        }

        public virtual PrintSectionItemStyle GetDefaultItemLabelStyle()
        {
            return new PrintSectionItemStyle();
        }

        protected PrintSectionItem GetSectionItem()
        {
            return new PrintSectionItem(this);
        }

        /// <summary>
        /// Shared factory behind the typed helpers. Each resource key is localized through
        /// LocalizationHelper, and null or empty keys become empty strings.
        /// </summary>
        protected PrintSectionItem GetSectionItemByType(Enum.PrintSectionItemType type, Enum.PrintSectionItemKey key,
            string resourceText, string value = "", string defValue = "", bool isOptional = true, bool isSelectd = false)
        {
            var item = GetSectionItem();
            item.Type = type;
            item.ResourceId = resourceText;
            item.ResourceValueId = string.IsNullOrEmpty(value) ? string.Empty : value;
            item.ResourceDefaultValueId = string.IsNullOrEmpty(defValue) ? string.Empty : defValue;
            // The raw keys are kept in the Resource*Id properties, while ResourceText, Value and
            // DefaultVal hold the localized display text.
            item.ResourceText = string.IsNullOrEmpty(resourceText) ? string.Empty : Helpers.LocalizationHelper.GetTextValue(resourceText);
            item.Value = string.IsNullOrEmpty(value) ? string.Empty : Helpers.LocalizationHelper.GetTextValue(value);
            // The default value is shown in brackets; for example, a key whose localized text is
            // "Total" becomes "[Total]".
            item.DefaultVal = string.IsNullOrEmpty(defValue) ? string.Empty : $"[{Helpers.LocalizationHelper.GetTextValue(defValue)}]";
            item.Key = key;
            item.IsOptional = isOptional;
            item.IsSelected = isSelectd;
            // A non-optional item is always selected, whatever isSelectd says.
            if (!isOptional)
                item.IsSelected = true;
            return item;
        }

        protected PrintSectionItem GetBoolSectionItem(Enum.PrintSectionItemKey key, string resourceText, string value = "", string defValue = "", bool isOptional = true, bool isSelectd = false)
        {
            return GetSectionItemByType(Enum.PrintSectionItemType.Bool, key, resourceText, value, defValue, isOptional, isSelectd);
        }

        protected PrintSectionItem GetTotalSectionItem(Enum.PrintSectionItemKey key, string resourceText, string value = "", string defValue = "", bool isOptional = true, bool isSelectd = false)
        {
            return GetSectionItemByType(Enum.PrintSectionItemType.TotalItem, key, resourceText, value, defValue, isOptional, isSelectd);
        }

        /// <summary>
        /// Null items are ignored. Number is assigned from the current count, so the third item
        /// added gets 3; numbering assumes items are only appended through this method.
        /// </summary>
        protected void AddSectionItem(PrintSectionItem item)
        {
            if (item == null)
                return;
            item.Number = Items.Count + 1;
            Items.Add(item);
        }

        protected void AddSectionItem(Enum.PrintSectionItemType type, Enum.PrintSectionItemKey key,
            string resourceText, string value = "", string defValue = "", bool isOptional = true, bool isSelectd = false)
        {
            var item = GetSectionItemByType(type, key, resourceText, value, defValue, isOptional, isSelectd);
            if (item == null)
                return;
            AddSectionItem(item);
        }

        /// <summary>
        /// Line breaks use fixed resource ids. ResourceValueId names the IsDouble property of the
        /// line item rather than a localizable text.
        /// </summary>
        protected void AddLineBreakItem(Enum.PrintSectionItemKey key)
        {
            var item = new PrintSectionLineItem(this)
            {
                Key = key,
                ResourceId = "LineBreak",
                ResourceValueId = "IsDouble",
                ResourceDefaultValueId = "IsDouble",
                ResourceText = Helpers.LocalizationHelper.GetTextValue("LineBreak"),
                Type = Enum.PrintSectionItemType.LineBreak
            };
            AddSectionItem(item);
        }

        /// <summary>
        /// Adds the repeated line drawn between detail rows. DrawLastLine on this item is changed
        /// when a LineBreakForMaterialInfo item is selected.
        /// </summary>
        protected void AddLineBreakForItems()
        {
            var item = new PrintSectionRepatedLineItem(this)
            {
                Key = Enum.PrintSectionItemKey.LineBreakForItems,
                ResourceId = "LineBreakForItems",
                ResourceValueId = "IsDouble",
                ResourceDefaultValueId = "IsDouble",
                ResourceText = Helpers.LocalizationHelper.GetTextValue("LineBreakForItems"),
                Type = Enum.PrintSectionItemType.LineBreakForItems,
            };
            AddSectionItem(item);
        }

        /// <summary>
        /// Reuses the items line-break key, type and display text; only ResourceId differs. A key
        /// lookup for LineBreakForItems therefore matches whichever of the two was added first.
        /// </summary>
        protected void AddLineBreakForOrders()
        {
            var item = new PrintSectionRepatedLineItem(this)
            {
                Key = Enum.PrintSectionItemKey.LineBreakForItems,
                ResourceId = "LineBreakForOrders",
                ResourceValueId = "IsDouble",
                ResourceDefaultValueId = "IsDouble",
                ResourceText = Helpers.LocalizationHelper.GetTextValue("LineBreakForItems"),
                Type = Enum.PrintSectionItemType.LineBreakForItems,
            };
            AddSectionItem(item);
        }

        protected void AddExtraTextItem()
        {
            var item = GetSectionItem();

            item.Key = Enum.PrintSectionItemKey.ExtraText;
            item.ResourceId = "Text";
            item.ResourceValueId = "Text";
            // ResourceText and Value both start as the localized "Text" string, which works as
            // editable placeholder content.
            item.ResourceText = item.Value = Helpers.LocalizationHelper.GetTextValue("Text");
            item.Type = Enum.PrintSectionItemType.MultiLineText;

            // Gets a fresh default style instead of reading DefaultItemStyle. The base
            // implementation returns a new object, so setting size 11 and centre alignment does
            // not alter the section default.
            var style = GetDefaultItemStyle();
            style.FontSize = 11;
            style.Alignment = Enum.TextAlignment.Center;
            item.ChangeItemStyle(style);

            AddSectionItem(item);
        }

        protected void AddBoolItem(Enum.PrintSectionItemKey key, string resourceText, string value = "", string defValue = ""
            , bool isOptional = true, bool isSelectd = false)
        {
            var item = GetBoolSectionItem(key, resourceText, value, defValue, isOptional, isSelectd);
            if (item == null)
                return;
            AddSectionItem(item);
        }

        protected void AddBarcodeItem(Enum.PrintSectionItemKey key, string resourceText, string value, bool isOptional = true, bool isSelectd = false)
        {
            // Empty value and default keys are passed so that nothing is localized. The raw
            // barcode value is assigned afterwards, unchanged.
            var item = GetSectionItemByType(Enum.PrintSectionItemType.Barcode, key, resourceText
                , string.Empty, string.Empty, isOptional, isSelectd);
            if (item == null)
                return;
            item.Value = value;

            var style = GetDefaultItemStyle();
            style.FontSize = 11;
            style.Alignment = Enum.TextAlignment.Center;
            item.ChangeItemStyle(style);

            AddSectionItem(item);
        }

        protected void AddInternalImageItem(Enum.PrintSectionItemKey key, string resourceText, string value, bool isOptional = true, bool isSelectd = false)
        {
            // As with barcodes, the image value is stored as given and is not treated as a
            // localization key.
            var item = GetSectionItemByType(Enum.PrintSectionItemType.InternalImage, key, resourceText, string.Empty, string.Empty,
                isOptional, isSelectd);
            if (item == null)
                return;
            item.Value = value;
            
            AddSectionItem(item);
        }

        /// <summary>
        /// Use Default value to specify left value and value is the value of entity that will be set for it
        /// </summary>
        protected void AddTotalItem(Enum.PrintSectionItemKey key, string resourceText, string value = "", string defValue = ""
            , bool isOptional = true, bool isSelectd = false)
        {
            var item = GetTotalSectionItem(key, resourceText, value, defValue, isOptional, isSelectd);
            if (item == null)
                return;
            AddSectionItem(item);
        }

        private void Load()
        {
            LoadItems();
            LoadSpecifiedItems();
        }

        protected virtual void LoadSpecifiedItems()
        {

        }

        /// <summary>
        /// Derived sections add their items here; it runs once, from the constructor.
        /// </summary>
        protected abstract void LoadItems();
    }

    /// <summary>
    /// One configurable element of a section. It keeps a back-reference to its section, which the
    /// style setters and the IsSelected setter use.
    /// </summary>
    public class PrintSectionItem : DevExpress.Mvvm.ViewModelBase
    {
        private PrintSectionItemStyle m_ItemStyle;

        private PrintSectionItemStyle m_LabelStyle;

        public Guid Id { get; set; }

        public int Number { get; set; }

        public string ResourceId { get; set; }

        /// <summary>
        /// For page property it is but if it is substitutional string, it is property key
        /// </summary>
        public string ResourceValueId { get; set; }

        public string ResourceDefaultValueId { get; set; }

        public string ResourceText
        {
            get => GetProperty(() => ResourceText);
            set => SetProperty(() => ResourceText, value);
        }

        public Enum.PrintSectionItemType Type { get; set; }

        public bool IsOptional { get; set; }

        public Enum.PrintSectionItemKey Key { get; set; }

        public PrintSectionItemLayout ItemLayout { get; set; }

        public PrintSectionItemStyle ItemStyle
        {
            get => m_ItemStyle;
            // The setter reads Section, so it is only reached when a section exists: the
            // constructor guards it, and ChangeItemStyle only runs once a style was set.
            private set
            {
                m_ItemStyle = value;
                // The custom flag is recomputed on every assignment. Switching back to the
                // section's default object clears it again.
                if (m_ItemStyle != Section.DefaultItemStyle)
                    IsCustomItemStyle = true;
                else
                    IsCustomItemStyle = false;
            }
        }

        public PrintSectionItemStyle LabelStyle
        {
            get => m_LabelStyle;
            private set
            {
                m_LabelStyle = value;
                if (m_LabelStyle != Section.DefaultItemLabelStyle)
                    IsCustomLabelStyle = true;
                else
                    IsCustomLabelStyle = false;
            }
        }

        /// <summary>
        /// Shows if the ItemStyle is Custom
        /// </summary>
        public bool IsCustomItemStyle
        {
            get;
            private set;
        }

        /// <summary>
        /// Shows if the LabelStyle is Custom
        /// </summary>
        public bool IsCustomLabelStyle
        {
            get;
            private set;
        }

        /// <summary>
        /// The side effect runs before the value is stored and also when the value does not change.
        /// Selecting a LineBreakForMaterialInfo item sets DrawLastLine on the first
        /// LineBreakForItems item to false, and deselecting it sets it to true. A line item added
        /// after this one keeps its own default.
        /// </summary>
        public bool IsSelected
        {
            get => GetProperty(() => IsSelected);
            set
            {
                //from lineBreaks for details
                if (Key == Enum.PrintSectionItemKey.LineBreakForMaterialInfo)
                {
                    var lineItem = Section.Items.Where(k => k.Key == Enum.PrintSectionItemKey.LineBreakForItems).FirstOrDefault();
                    if (lineItem != null)
                    {
                        var rItem = lineItem as PrintSectionRepatedLineItem;
                        if (rItem != null)
                            rItem.DrawLastLine = !value;
                    }
                }
                SetProperty(() => IsSelected, value);
            }
        }

        public string Value
        {
            get => GetProperty(() => Value);
            set => SetProperty(() => Value, value);
        }

        public string DefaultVal
        {
            get => GetProperty(() => DefaultVal);
            set => SetProperty(() => DefaultVal, value);
        }

        public PrintSection Section { get; private set; }

        /// <summary>
        /// When section is null, both styles stay null, so later ChangeItemStyle and
        /// ChangeLableStyle calls do nothing.
        /// </summary>
        public PrintSectionItem(PrintSection section)
        {
            Section = section;
            if (Section != null)
            {
                ItemStyle = Section.DefaultItemStyle;
                LabelStyle = Section.DefaultItemLabelStyle;
            }
            IsOptional = true;
            IsSelected = false;
            Id = Guid.NewGuid();
            ItemLayout = new PrintSectionItemLayout();
            ResourceText = string.Empty;
            Value = string.Empty;
            DefaultVal = string.Empty;
        }

        /// <summary>
        /// Replaces the style only when the item already has one, which means only when it was
        /// built with a section.
        /// </summary>
        internal void ChangeItemStyle(PrintSectionItemStyle style)
        {
            if (ItemStyle != null)
                ItemStyle = style;
        }

        internal void ChangeLableStyle(PrintSectionItemStyle style)
        {
            if (LabelStyle != null)
                LabelStyle = style;
        }
    }

    /// <summary>
    /// Line break item whose Pattern and IsDouble are bindable; it starts as a single solid line.
    /// </summary>
    public class PrintSectionLineItem : PrintSectionItem
    {
        public PrintSectionLineItem(PrintSection section) : base(section)
        {
            Pattern = Enum.LinePattern.Solid;
            IsDouble = false;
        }

        public Enum.LinePattern Pattern
        {
            get => GetProperty(() => Pattern);
            set => SetProperty(() => Pattern, value);
        }

        public bool IsDouble
        {
            get => GetProperty(() => IsDouble);
            set => SetProperty(() => IsDouble, value);
        }
    }

    public class PrintSectionRepatedLineItem : PrintSectionLineItem
    {
        public PrintSectionRepatedLineItem(PrintSection section) : base(section)
        {
            // By default the closing line after the last repeated row is drawn.
            DrawLastLine = true;
        }

        /// <summary>
        /// If false no Line drawed in the end
        /// </summary>
        public bool DrawLastLine
        {
            get => GetProperty(() => DrawLastLine);
            set => SetProperty(() => DrawLastLine, value);
        }
    }
}
