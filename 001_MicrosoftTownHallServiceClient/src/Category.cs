/*
 * Holds category records read from a Categories XML root. Each Category is a plain set of get and
 * set properties with no checks, so a missing element leaves its string null and ID zero.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Microsoft.TownHall.ServiceClient
{
  [XmlRoot("Categories")]
  public class CategoryList : List<Category>
  {
   }

  /// <summary>
  /// Has no XmlRoot or XmlElement attributes, so XmlSerializer uses the class and property names as
  /// element names.
  /// </summary>
  public class Category
  {
    private int categoryID;
    private string categoryName;
    private string categorySlug;
    private string categoryDescription;
    private string firstSubCategorySlug;
    private string imagePath;

    public int ID
    {
      get { return categoryID; }
      set { categoryID = value; }
    }

    public string Name
    {
      get { return categoryName; }
      set { categoryName = value; }
    }

    public string Slug
    {
      get { return categorySlug; }
      set { categorySlug = value; }
    }

    public string Description
    {
      get { return categoryDescription; }
      set { categoryDescription = value; }
    }

    public string FirstSubCategorySlug
    {
      get { return firstSubCategorySlug; }
      set { firstSubCategorySlug = value; }
    }

    public string ImagePath
    {
      get { return imagePath; }
      set { imagePath = value; }
    }
  }
}
