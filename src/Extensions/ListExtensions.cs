/*
 * Copies any sequence, in enumeration order, into a new ObservableCollection so it can be bound
 * where change notifications are needed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Valvovo.PosSmartDevice.Extensions
{
    public static class ListExtensions
    {

        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> coll)
        {
            var c = new ObservableCollection<T>();
            foreach (var e in coll)
                c.Add(e);
            return c;
        }
    }
}
