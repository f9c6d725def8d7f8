/*
 * Converts a print section item's style settings to and from a short XML string rooted at Style.
 * Line-break items store LinePattern and IsDouble inside Item. Every other item stores IsBold,
 * IsItalic, FontSize and Alignment inside Item for its value and inside Label for its label.
 * ReadXml parses such a string and applies it, and WrietXml builds it. The writers emit only
 * element names the readers look for, with enums stored as integers and turned back through
 * ConverterHelper.
 */
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model;
using System;
using System.Windows;
using System.Xml;

namespace Valvovo.PosSmartDevice.Helpers
{
    public static class StyleHelper
    {

        /// <summary>
        /// Returns true on every path that completes, and a null item or empty text leaves the item
        /// unchanged. Malformed XML or unparsable numbers throw from LoadXml or Convert, since
        /// nothing here catches them. A line-break item that is not a PrintSectionLineItem is
        /// skipped.
        /// </summary>
        public static bool ReadXml(PrintSectionItem item, string str)
        {
            if (item == null)
                return true;

            if (string.IsNullOrEmpty(str))
                return true;

            if (item.Type == PrintSectionItemType.LineBreak || item.Type == PrintSectionItemType.LineBreakForItems)
            {
                var lineItem = item as PrintSectionLineItem;
                if (lineItem != null)
                    ReadLineItemAsXml(lineItem, str);
            }
            else
            {
                ReadItemAsXml(item, str);
            }

            return true;
        }

        private static void ReadItemAsXml(PrintSectionItem item, string str)
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs or entities
            // named in the text.
            xml.XmlResolver = null;
            xml.LoadXml(str);

            //default item style
            var style = item.Section != null ? item.Section.GetDefaultItemStyle() : new PrintSectionItemStyle();
            // Starting from the section defaults means any element missing from the XML leaves
            // that setting at the section default, not at the item's current value.
            var labelStyle = item.Section != null ? item.Section.GetDefaultItemLabelStyle() : new PrintSectionItemStyle();

            // Both queries match at any depth. If several Item or Label nodes exist, they are
            // applied in order and later values win.
            XmlNodeList StyleItemList = xml.SelectNodes("//Style/Item");
            XmlNodeList StyleLabelList = xml.SelectNodes("//Style/Label");

            foreach (XmlNode itemNode in StyleItemList)
            {
                for (int i = 0; i < itemNode.ChildNodes.Count; i++)
                {
                    XmlNode xitem = itemNode.ChildNodes[i];

                    switch (xitem.Name)
                    {
                        case "IsBold":
                            // bool.ToString writes True or False, so lowercasing lets the writer's
                            // output read back. Any other text gives false.
                            style.IsBold = xitem.InnerText.ToLower() == "true" ? true : false;
                            break;
                        case "IsItalic":
                            style.IsItalic = xitem.InnerText.ToLower() == "true" ? true : false;
                            break;
                        case "FontSize":
                            style.FontSize = Convert.ToDouble(xitem.InnerText);
                            break;
                        case "Alignment":
                            // Alignment is stored as the integer value of the enum and mapped back
                            // by ConverterHelper.
                            style.Alignment = ConverterHelper.ConvertToTextAlignment(Convert.ToInt32(xitem.InnerText));
                            break;
                        default:
                            break;
                    }
                }
            }

            foreach (XmlNode labelNode in StyleLabelList)
            {
                for (int i = 0; i < labelNode.ChildNodes.Count; i++)
                {
                    XmlNode xitem = labelNode.ChildNodes[i];

                    switch (xitem.Name)
                    {
                        case "IsBold":
                            labelStyle.IsBold = xitem.InnerText.ToLower() == "true" ? true : false ;
                            break;
                        case "IsItalic":
                            labelStyle.IsItalic = xitem.InnerText.ToLower() == "true" ? true : false;
                            break;
                        case "FontSize":
                            labelStyle.FontSize = Convert.ToDouble(xitem.InnerText);
                            break;
                        case "Alignment":
                            labelStyle.Alignment = ConverterHelper.ConvertToTextAlignment(Convert.ToInt32(xitem.InnerText));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Both styles are applied even when the XML has only one group, so the other group is
            // set to the section default.
            item.ChangeItemStyle(style);
            item.ChangeLableStyle(labelStyle);
        }

        /// <summary>
        /// Unlike ReadItemAsXml, settings absent from the XML keep the line item's current values,
        /// because no defaults are loaded first.
        /// </summary>
        private static void ReadLineItemAsXml(PrintSectionLineItem lineItem, string str)
        {
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.LoadXml(str);

            XmlNodeList List = xml.SelectNodes("//Style/Item");

            foreach (XmlNode node in List)
            {
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    XmlNode item = node.ChildNodes[i];

                    switch (item.Name)
                    {
                        case "LinePattern":
                            lineItem.Pattern = ConverterHelper.ConvertToLinePattern(Convert.ToInt32(item.InnerText));
                            break;
                        case "IsDouble":
                            lineItem.IsDouble = item.InnerText.ToLower() == "true" ? true : false;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// item must not be null, because item.Type is read first. A line-break item that is not a
        /// PrintSectionLineItem yields an empty string.
        /// </summary>
        public static string WrietXml(PrintSectionItem item)
        {
            if (item.Type == PrintSectionItemType.LineBreak || item.Type == PrintSectionItemType.LineBreakForItems)
            {
                var lineItem = item as PrintSectionLineItem;
                if (lineItem != null)
                {
                    
                    return WriteLineAsXml(lineItem);
                }
                else
                {
                    return string.Empty;
                }
                    
            }
            else
            {
                return WriteItemAsXml(item);
            }
        }

        private static string WriteItemAsXml(PrintSectionItem item)
        {
            // An empty result means no custom style. ReadXml treats empty text as nothing to
            // apply, so the item keeps its defaults.
            if (!item.IsCustomItemStyle && !item.IsCustomLabelStyle)
                return string.Empty;

            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            // The newlines and tabs are only layout. XmlDocument drops such whitespace by default,
            // and the readers skip any node name they do not expect.
            stringBuilder.Append(string.Format("<{0}>{1}", "Style", Environment.NewLine));
            if (item.IsCustomItemStyle)
            {
                stringBuilder.Append(string.Format("<{0}>{1}", "Item", Environment.NewLine));
                // Booleans format as True or False, and FontSize uses the current culture,
                // matching how ReadItemAsXml parses them.
                stringBuilder.Append(string.Format("<{0}>{1}</{2}>", "IsBold", item.ItemStyle.IsBold, "IsBold"));
                stringBuilder.Append(string.Format("\t<{0}>{1}</{2}>", "IsItalic", item.ItemStyle.IsItalic, "IsItalic"));
                stringBuilder.Append(string.Format("\t<{0}>{1}</{2}>", "FontSize", item.ItemStyle.FontSize, "FontSize"));
                stringBuilder.Append(string.Format("\t<{0}>{1}</{2}>", "Alignment", Convert.ToInt32(item.ItemStyle.Alignment), "Alignment"));
                stringBuilder.Append(string.Format("</{0}>", "Item"));
            }
            if (item.IsCustomLabelStyle)
            {
                stringBuilder.Append(string.Format("<{0}>{1}", "Label", Environment.NewLine));
                stringBuilder.Append(string.Format("<{0}>{1}</{2}>", "IsBold", item.LabelStyle.IsBold, "IsBold"));
                stringBuilder.Append(string.Format("\t<{0}>{1}</{2}>", "IsItalic", item.LabelStyle.IsItalic, "IsItalic"));
                stringBuilder.Append(string.Format("\t<{0}>{1}</{2}>", "FontSize", item.LabelStyle.FontSize, "FontSize"));
                stringBuilder.Append(string.Format("\t<{0}>{1}</{2}>", "Alignment", Convert.ToInt32(item.LabelStyle.Alignment), "Alignment"));
                stringBuilder.Append(string.Format("</{0}>", "Label"));
            }
            stringBuilder.Append(string.Format("</{0}>", "Style"));

            return stringBuilder.ToString();

        }

        /// <summary>
        /// Line items are always written in full with no custom-style check, so the result is never
        /// empty.
        /// </summary>
        private static string WriteLineAsXml(PrintSectionLineItem item)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(string.Format("<{0}>{1}", "Style", Environment.NewLine));
            stringBuilder.Append(string.Format("<{0}>{1}", "Item", Environment.NewLine));
            stringBuilder.Append(string.Format("<{0}>{1}</{2}>", "LinePattern", Convert.ToInt32(item.Pattern), "LinePattern"));
            stringBuilder.Append(string.Format("<{0}>{1}</{2}>", "IsDouble", item.IsDouble, "IsDouble"));
            
            stringBuilder.Append(string.Format("</{0}>", "Item"));
            stringBuilder.Append(string.Format("</{0}>", "Style"));
            return stringBuilder.ToString();
        }
    }
}
