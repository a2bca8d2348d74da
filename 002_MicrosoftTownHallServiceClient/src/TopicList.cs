/*
 * Maps a Topics XML document to a list of Topic objects. Topic has no attributes, so each property
 * reads from an element with the same name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Microsoft.TownHall.ServiceClient
{
    [XmlRootAttribute("Topics")]
    public class TopicList : List<Topic>
    { }

    public class Topic
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Slug { get; set; }
        public string Description { get; set; }
        public string FirstSubCategorySlug { get; set; }
        public string ImagePath { get; set; }

    }
}
