/*
 * Maps a RegistrationProperties XML document to a list of key/value string pairs, each read from a
 * RegistrationProperty element with Key and Value children.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Microsoft.TownHall.ServiceClient
{
    [XmlRootAttribute(ElementName="RegistrationProperties")]
    public class RegistrationPropertyList : List<RegistrationProperty>
    { }

    [XmlRootAttribute(ElementName = "RegistrationProperty")]
    public class RegistrationProperty
    {
        [XmlElementAttribute(ElementName = "Key", Type = typeof(string))]
        public string Key { get; set; }

        [XmlElementAttribute(ElementName = "Value", Type = typeof(string))]
        public string Value { get; set; }
    }
}
