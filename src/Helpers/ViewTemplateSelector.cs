/*
 * Picks the WPF data template for a print section item from its Type, using the template
 * properties set on the selector. Both line-break types share LineBreakTemplate, Barcode and
 * InternalImage share BarcodeTemplate, and every other type gets TextTemplate.
 */
using Valvovo.PosSmartDevice.Enum;
using System.Windows;
using System.Windows.Controls;

namespace Valvovo.PosSmartDevice.Helpers
{
  public  class ViewTemplateSelector : DataTemplateSelector
    {

        public DataTemplate BrowseImageTemplate { get; set; }
        public DataTemplate TextTemplate { get; set; }
        public DataTemplate MultiLineTextTemplate { get; set; }
        public DataTemplate LineBreakTemplate { get; set; }

        public DataTemplate BarcodeTemplate { get; set; }


        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // item must be a PrintSectionItem; for anything else the as cast yields null and
            // reading Type throws. An unset template property returns null.
            switch ((item as Model.PrintSectionItem).Type)
            {
                case PrintSectionItemType.Image:
                    return BrowseImageTemplate;
                case PrintSectionItemType.LineBreak:
                    return LineBreakTemplate;
                case PrintSectionItemType.MultiLineText:
                    return MultiLineTextTemplate;
                case PrintSectionItemType.LineBreakForItems:
                    return LineBreakTemplate;
                case PrintSectionItemType.Barcode:
                    return BarcodeTemplate; 
                case PrintSectionItemType.InternalImage:
                    return BarcodeTemplate; 
                default:
                    return TextTemplate;
            }

        }
    }
}
