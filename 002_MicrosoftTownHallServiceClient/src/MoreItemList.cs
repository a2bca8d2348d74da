/*
 * Collection rooted at a MoreItems XML element, holding entries that pair an image source with a
 * text and a detail string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Microsoft.TownHall.ServiceClient
{
    [XmlRoot(ElementName="MoreItems")]
    public class MoreItemList : List<MoreItem>
    {
        public MoreItemList()
        {
        }
    }

    public class MoreItem
    {
        /// <summary>
        /// Sets all three display strings in one step; this is the only constructor the type
        /// declares.
        /// </summary>
        public MoreItem(string imageSource, string text, string detail)
        {
            ImageSource = imageSource;
            Text = text;
            Detail = detail;
        }

        public string ImageSource { get; set; }
        public string Text { get; set; }
        public string Detail { get; set; }
    }
}
