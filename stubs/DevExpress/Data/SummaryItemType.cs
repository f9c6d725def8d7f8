// Stand-in for the DevExpress classes the module uses: the kind of a grid total.
namespace DevExpress.Data
{
    public enum SummaryItemType
    {
        Count
    }
}
