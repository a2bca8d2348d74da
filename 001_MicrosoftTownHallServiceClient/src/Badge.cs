/*
 * Maps a Badges XML document, for XmlSerializer, to a list of key and value string pairs read from
 * child Key and Value elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Microsoft.TownHall.ServiceClient
{
  /// <summary>
  /// Derives from List so that each item under the Badges root becomes one Badge.
  /// </summary>
  [XmlRoot(ElementName = "Badges")]
  public class BadgeList : List<Badge>
  {
  }

  [XmlRoot(ElementName = "Badge")]
  public class Badge
  {
    private string badgeKey;
    [XmlElement(ElementName = "Key", Type = typeof(string))]
    public string Key
    {
      get { return badgeKey; }
      set { badgeKey = value; }
    }

    private string badgeValue;
    [XmlElement(ElementName = "Value", Type = typeof(string))]
    public string Value
    {
      get { return badgeValue; }
      set { badgeValue = value; }
    }
  }
}
