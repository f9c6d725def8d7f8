// Stand-in for the DevExpress classes the module uses: a grid column's editor settings (no WPF type here).
namespace DevExpress.Xpf.Editors.Settings
{
    public enum EditSettingsHorizontalAlignment
    {
        Default
    }

    public class TextEditSettings
    {
        public EditSettingsHorizontalAlignment HorizontalContentAlignment { get; set; }
    }
}
