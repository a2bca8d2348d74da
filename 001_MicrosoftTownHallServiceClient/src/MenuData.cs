/*
 * Defines menu entries, each with an image source, text and detail string. They are collected in a
 * list whose XML root is MoreItems.
 */
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Microsoft.TownHall.ServiceClient
{
  [XmlRoot(ElementName = "MoreItems")]
  public class MoreItemList : List<MoreItem>
  {
  }

  public class MoreItem
  {
    /// <summary>
    /// Sets all three values at once; none is checked for null, and each stays settable afterward.
    /// </summary>
    public MoreItem(string imageSource, string text, string detail)
    {
      this.ImageSource = imageSource;
      this.Text = text;
      this.Detail = detail;
    }

    private string imageSource;
    public string ImageSource
    {
      get { return imageSource; }
      set { imageSource = value; }
    }

    private string text;
    public string Text
    {
        get { return text; }
        set { text = value; }
    }

    private string detail;
    public string Detail
    {
      get { return detail; }
      set { detail = value; }
    }

  }

}
