/*
 * Maps a Tags XML document to a list of Tag entries, each read from a Tag element with TagID,
 * Name, Slug, Description and Count children.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace Microsoft.TownHall.ServiceClient
{
    [XmlRootAttribute("Tags")]
    public class TagList : List<Tag>
    { }

    [XmlRootAttribute(ElementName = "Tag")]
    public class Tag
    {
        [XmlElementAttribute(Type = typeof(long), ElementName = "TagID")]
        public long TagID { get; set; }

        [XmlElementAttribute(ElementName = "Name")]
        public string Name { get; set; }

        [XmlElementAttribute(ElementName = "Slug")]
        public string Slug { get; set; }

        [XmlElementAttribute(ElementName = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// If the Count element is absent, the value stays at its default of zero.
        /// </summary>
        [XmlElementAttribute(ElementName = "Count")]
        public int Count { get; set; }
    }
}
