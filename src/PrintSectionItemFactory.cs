/*
 * Creates print section items by type, choosing the class from PrintSectionItemType and passing
 * the caller's arguments through to its constructor.
 */
using System;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model;

namespace Valvovo.PosSmartDevice
{
    public static class PrintSectionItemFactory
    {
         /// <summary>
        ///     Get PrintSectionItem reference by PrintSectionItemType
        /// </summary>
        /// <param name="itemType"></param>
        /// <returns></returns>
        public static PrintSectionItem GetPrintSectionItem(PrintSectionItemType itemType, params object[] parameters)
        {

            Type type = typeof(PrintSectionItem);

            // LineBreak and LineBreakForItems both yield a PrintSectionLineItem; every other type
            // yields a plain PrintSectionItem.
            switch (itemType)
            {
                case PrintSectionItemType.LineBreak:
                    type = typeof(PrintSectionLineItem);
                    break;
                case PrintSectionItemType.LineBreakForItems:
                    type = typeof(PrintSectionLineItem);
                    break;
                default:
                    type = typeof(PrintSectionItem);
                    break;
            }

            // The parameters pick the constructor by count and type; if none matches, Activator
            // throws MissingMethodException.
            return (PrintSectionItem)Activator.CreateInstance(type, parameters);
        }
    }
}
