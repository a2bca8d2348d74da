/*
 * Maps a Badges XML element onto a list of key/value badge entries, so XmlSerializer can read or
 * write the whole collection in one call.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Microsoft.TownHall.ServiceClient
{
    [XmlRoot(ElementName="Badges")]
    public class BadgeList : List<Badge>
    {
        public BadgeList()
        {
        }
    }

    [XmlRoot(ElementName = "Badge")]
    public class Badge
    {
        [XmlElement(ElementName = "Key", Type = typeof(string))]
        public string Key { get; set; }

        [XmlElement(ElementName = "Value", Type = typeof(string))]
        public string Value { get; set; }
    }
}
