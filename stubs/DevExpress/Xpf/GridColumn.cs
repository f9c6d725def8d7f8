// Stand-in for the DevExpress classes the module uses: grid columns as plain objects (no WPF type here).
using System.Collections.ObjectModel;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Grid
{
    public enum FixedStyle
    {
        None,
        Left
    }

    /// <summary>
    /// One grid column's field and layout; every value reads back as it was set.
    /// </summary>
    public class GridColumn
    {
        public string FieldName { get; set; }

        public object Header { get; set; }

        public int VisibleIndex { get; set; }

        public bool Visible { get; set; } = true;

        /// <summary>Grouping level, or -1 when the column is not grouped.</summary>
        public int GroupIndex { get; set; } = -1;

        public bool IsGrouped
        {
            get { return GroupIndex >= 0; }
        }

        public FixedStyle Fixed { get; set; }

        public TextEditSettings EditSettings { get; set; }
    }

    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
    }
}
