/*
 * Maps a Users XML document to a list of User records, with each element named after its property.
 * No property is initialized, so absent elements leave null strings and lists, false flags, zero
 * numbers and DateTime.MinValue dates.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Microsoft.TownHall.ServiceClient
{
    [XmlRootAttribute("Users")]
    public class UserList : List<User>
    { }

    [XmlRootAttribute("User")]
    public class User
    {
        [XmlElementAttribute(ElementName = "UserID", Type = typeof(int))]
        public int UserID { get; set; }

        [XmlElementAttribute(ElementName = "DisplayName")]
        public string DisplayName { get; set; }

        [XmlElementAttribute(ElementName = "DisplayNameSlug")]
        public string DisplayNameSlug { get; set; }

        [XmlElementAttribute(ElementName = "IsAnonymous", Type = typeof(bool))]
        public bool IsAnonymous { get; set; }

        [XmlElementAttribute(ElementName = "IsUnder13", Type = typeof(bool))]
        public bool IsUnder13 { get; set; }

        [XmlElementAttribute(ElementName = "ReputationTotal", Type = typeof(long))]
        public long ReputationTotal { get; set; }

        /// <summary>
        /// Read from an OpenIDUrls wrapper element that holds one OpenIDUrl element per string.
        /// </summary>
        [XmlArrayItem("OpenIDUrl", Type = typeof(string))]
        [XmlArrayAttribute("OpenIDUrls")]
        public List<string> OpenIDUrls { get; set; }

        /// <summary>
        /// Because IsNullable is set, a null value is written as an empty element marked xsi:nil
        /// instead of being left out.
        /// </summary>
        [XmlElementAttribute(ElementName="AccountIdentifier", IsNullable=true)]
        public string AccountIdentifier { get; set; }

        [XmlElementAttribute(ElementName = "Avatar", Type = typeof(string))]
        public string Avatar { get; set; }

        [XmlElementAttribute(ElementName = "CitizenType", Type = typeof(string))]
        public string CitizenType { get; set; }

        [XmlElementAttribute(ElementName = "DateCreated", Type = typeof(System.DateTime))]
        public System.DateTime DateCreated { get; set; }

        [XmlElementAttribute(ElementName = "DateLastSeen", Type = typeof(System.DateTime))]
        public System.DateTime DateLastSeen { get; set; }

        [XmlElementAttribute(ElementName = "Email", Type = typeof(string))]
        public string Email { get; set; }

        [XmlElementAttribute(ElementName = "ParentEmail", Type = typeof(string))]
        public string ParentEmail { get; set; }

        [XmlElementAttribute(ElementName = "IsBlocked", Type = typeof(bool))]
        public bool IsBlocked { get; set; }

        /// <summary>
        /// Badges and RegistrationProperties take their element names from the property names, not
        /// from the list types' root attributes, which apply only when a list is the document root.
        /// The children of RegistrationProperties are RegistrationProperty elements.
        /// </summary>
        public BadgeList Badges { get; set; }

        public RegistrationPropertyList RegistrationProperties { get; set; }
    }
}
