/*
 * XmlSerializer target for a Categories element holding category records; Category has no XML
 * attributes, so each property maps to an element of the same name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Microsoft.TownHall.ServiceClient
{
    [XmlRoot("Categories")]
    public class CategoryList : List<Category>
    {
        public CategoryList()
        { }
    }

    public class Category
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Slug { get; set; }
        public string Description { get; set; }
        public string FirstSubCategorySlug { get; set; }
        public string ImagePath { get; set; }
    }
}
