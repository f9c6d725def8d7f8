// Stand-in for the DevExpress classes the module uses: the messages its [Required] attributes name.
namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>
    /// Each static string is found by name by a validation attribute; {0} is the property's name.
    /// </summary>
    public class Resources
    {
        public static string FieldIsRequired
        {
            get { return "{0} is required."; }
        }

        public static string PrintDesignModelIsNone
        {
            get { return "A print design must be chosen."; }
        }
    }
}
