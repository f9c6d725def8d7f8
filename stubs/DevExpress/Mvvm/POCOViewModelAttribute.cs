// Stand-in for the DevExpress classes the module uses: the marker the view models carry.
using System;

namespace DevExpress.Mvvm.DataAnnotations
{
    /// <summary>
    /// Marks a view model class; the module's view models notify through BindableBase themselves.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class POCOViewModelAttribute : Attribute
    {
    }
}
