using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System;

namespace Microsoft.TownHall.ServiceClient {
    /// <summary>
    /// Subclassing List&lt;Tag&gt; and giving it an XmlRoot lets XmlSerializer read or write a
    /// whole collection as a single "Tags" document, each item written as its own Tag element.
    /// </summary>
    [XmlRoot("Tags")]
    public class TagList : List<Tag> {
    }
    
    /// <summary>
    /// One tag record mapped element by element to XML; each property binds to the child element
    /// named in its XmlElement attribute.
    /// </summary>
    [XmlRoot(ElementName="Tag")]
    public class Tag {
        /// <summary>
        /// The Type argument only repeats the property's own long type, so it does not change how
        /// the value is read.
        /// </summary>
        [XmlElement(Type=typeof(long), ElementName="TagID")]
        public long TagID {
            get;
            set;
        }
        
        [XmlElement(ElementName="Name")]
        public string Name {
            get;
            set;
        }
        
        [XmlElement(ElementName="Slug")]
        public string Slug {
            get;
            set;
        }
        
        [XmlElement(ElementName="Description")]
        public string Description {
            get;
            set;
        }
        
        /// <summary>
        /// Count is an int while TagID is a long, so a Count element whose text does not fit in an
        /// int makes deserialization throw.
        /// </summary>
        [XmlElement(ElementName="Count")]
        public int Count {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Same pattern as TagList, with a "Topics" root element around the Topic items.
    /// </summary>
    [XmlRoot("Topics")]
    public class TopicList : List<Topic> {
    }
    
    /// <summary>
    /// With no XML attributes, XmlSerializer uses the property names themselves as element names,
    /// so the incoming element names must match ID, Name and the other properties exactly.
    /// </summary>
    public class Topic {
        public int ID {
            get;
            set;
        }
        
        public string Name {
            get;
            set;
        }
        
        public string Slug {
            get;
            set;
        }
        
        public string Description {
            get;
            set;
        }
        
        public string FirstSubCategorySlug {
            get;
            set;
        }
        
        public string ImagePath {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Root wrapper that lets a bare list of key/value pairs be one serialized document.
    /// </summary>
    [XmlRoot(ElementName="RegistrationProperties")]
    public class RegistrationPropertyList : List<RegistrationProperty> {
    }
    
    /// <summary>
    /// A loose key/value pair: both sides are plain strings, so any typing or validation of Value
    /// is left to the caller.
    /// </summary>
    [XmlRoot(ElementName="RegistrationProperty")]
    public class RegistrationProperty {
        [XmlElement(ElementName="Key", Type=typeof(string))]
        public string Key {
            get;
            set;
        }
        
        [XmlElement(ElementName="Value", Type=typeof(string))]
        public string Value {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Collection root for Nugget items, deserialized as a "Nuggets" document.
    /// </summary>
    [XmlRoot(ElementName="Nuggets")]
    public class NuggetList : List<Nugget> {
    }
    
    /// <summary>
    /// A posted item with author, vote tallies, tags and responses; its element names come straight
    /// from the property names.
    /// </summary>
    public class Nugget {
        /// <summary>
        /// Creating Originator and Votes up front keeps NuggetOriginator and Votes non-null on a
        /// new instance even when the XML omits those elements; UserSpecificTags and Responses are
        /// not created here, so they stay null on a new instance.
        /// </summary>
        public Nugget() {
            this.NuggetOriginator = new Originator();
            this.Votes = new Votes();
        }
        
        public int NuggetID {
            get;
            set;
        }
        
        public string Subject {
            get;
            set;
        }
        
        public string SubjectSlug {
            get;
            set;
        }
        
        public string Category {
            get;
            set;
        }
        
        public string CategoryName {
            get;
            set;
        }
        
        public string Body {
            get;
            set;
        }
        
        public Originator NuggetOriginator {
            get;
            set;
        }
        
        public Votes Votes {
            get;
            set;
        }
        
        public long TopNuggetVoteCount {
            get;
            set;
        }
        
        public string NuggetFlags {
            get;
            set;
        }
        
        public System.DateTime DateCreated {
            get;
            set;
        }
        
        public System.DateTime DateModified {
            get;
            set;
        }
        
        /// <summary>
        /// The tags are wrapped in a UserSpecificTags element, and each string becomes its own
        /// UserSpecificTagName child element.
        /// </summary>
        [XmlArray("UserSpecificTags")]
        [XmlArrayItem("UserSpecificTagName", Type=typeof(string))]
        public List<string> UserSpecificTags {
            get;
            set;
        }
        
        public ResponseList Responses {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Author details attached to a Nugget; the Avatar getter rewrites the stored value into a path
    /// or address on each read.
    /// </summary>
    public class Originator {
        /// <summary>
        /// Holds the raw value from the setter until the first read rewrites it in place.
        /// </summary>
        private string _Avatar;
        
        public long UserID {
            get;
            set;
        }
        
        public string DisplayName {
            get;
            set;
        }
        
        public string DisplayNameSlug {
            get;
            set;
        }
        
        public string EmailHash {
            get;
            set;
        }
        
        public long UserReputationPoints {
            get;
            set;
        }
        
        public string UserReputationString {
            get;
            set;
        }
        
        /// <summary>
        /// The getter writes its result back into _Avatar, so the first read changes what later
        /// reads see. A rewritten value no longer contains either search string, so later reads
        /// return it unchanged.
        /// </summary>
        public string Avatar {
            get {
                // A null or empty avatar skips both rewrites and is returned as it was stored.
                if ((string.IsNullOrEmpty(_Avatar) == false)) {
                    // Values longer than 20 characters are treated as stored paths. For example,
                    // "Content/Themes/CraterCity/Images/Avatars/5-60px.png" becomes
                    // "s/img/avatars/avatar-5-pp-sm.png"; if neither search string occurs, the
                    // value is kept but still stored back.
                    if ((_Avatar.Length > 20)) {
                        _Avatar = _Avatar.Replace("Content/Themes/CraterCity/Images/Avatars/", "s/img/avatars/avatar-");
                        _Avatar = _Avatar.Replace("-60px.png", "-pp-sm.png");
                        return _Avatar;
                    }
                    else {
                        // Values of 20 characters or fewer, including exactly 20, are treated as a
                        // bare avatar identifier and placed into a full address on a fixed host.
                        // For example, "7" becomes ".../s/img/avatars/avatar-7-pp-sm.png", whose
                        // length then sends later reads down the longer-path branch.
                        _Avatar = string.Format("{0}/s/img/avatars/avatar-{1}-pp-sm.png", "http://portal.example", _Avatar);
                        return _Avatar;
                    }
                }
                return _Avatar;
            }
            set {
                _Avatar = value;
            }
        }
    }
    
    /// <summary>
    /// Vote tallies for one nugget. The percentages are stored as received; this class does not
    /// compute them from UpVotes and DownVotes.
    /// </summary>
    [XmlRoot(ElementName="Votes")]
    public class Votes {
        /// <summary>
        /// Ensures CurrentUserVote is non-null on a new instance, so callers can read HasVoted
        /// without a null check.
        /// </summary>
        public Votes() {
            this.CurrentUserVote = new CurrentUserVote();
        }
        
        [XmlElement(ElementName="UpVotes", Type=typeof(long))]
        public long UpVotes {
            get;
            set;
        }
        
        [XmlElement(ElementName="DownVotes", Type=typeof(long))]
        public long DownVotes {
            get;
            set;
        }
        
        [XmlElement(ElementName="UpPercentage", Type=typeof(float))]
        public float UpPercentage {
            get;
            set;
        }
        
        [XmlElement(ElementName="DownPercentage", Type=typeof(float))]
        public float DownPercentage {
            get;
            set;
        }
        
        [XmlElement(ElementName="CurrentUserVote", Type=typeof(CurrentUserVote))]
        public CurrentUserVote CurrentUserVote {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Whether the requesting user has voted, together with the nugget the vote belongs to.
    /// </summary>
    [XmlRoot(ElementName="CurrentUserVote")]
    public class CurrentUserVote {
        [XmlElement(ElementName="HasVoted", Type=typeof(bool))]
        public bool HasVoted {
            get;
            set;
        }
        
        [XmlElement(ElementName="NuggetID", Type=typeof(long))]
        public long NuggetID {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Collection root so that several users can be deserialized from one "Users" document.
    /// </summary>
    [XmlRoot("Users")]
    public class UserList : List<User> {
    }
    
    /// <summary>
    /// A full user profile, including account flags, contact fields and reputation.
    /// </summary>
    [XmlRoot("User")]
    public class User {
        [XmlElement(ElementName="UserID", Type=typeof(int))]
        public int UserID {
            get;
            set;
        }
        
        [XmlElement(ElementName="DisplayName")]
        public string DisplayName {
            get;
            set;
        }
        
        [XmlElement(ElementName="DisplayNameSlug")]
        public string DisplayNameSlug {
            get;
            set;
        }
        
        [XmlElement(ElementName="IsAnonymous", Type=typeof(bool))]
        public bool IsAnonymous {
            get;
            set;
        }
        
        [XmlElement(ElementName="IsUnder13", Type=typeof(bool))]
        public bool IsUnder13 {
            get;
            set;
        }
        
        [XmlElement(ElementName="ReputationTotal", Type=typeof(long))]
        public long ReputationTotal {
            get;
            set;
        }
        
        /// <summary>
        /// The URLs are nested inside an OpenIDUrls wrapper element, and each string becomes an
        /// OpenIDUrl child element.
        /// </summary>
        [XmlArrayItem("OpenIDUrl", Type=typeof(string))]
        [XmlArray("OpenIDUrls")]
        public List<string> OpenIDUrls {
            get;
            set;
        }
        
        /// <summary>
        /// Because of IsNullable, a null value is written as an element marked xsi:nil instead of
        /// being left out.
        /// </summary>
        [XmlElement(ElementName="AccountIdentifier", IsNullable=true)]
        public string AccountIdentifier {
            get;
            set;
        }
        
        [XmlElement(ElementName="Avatar", Type=typeof(string))]
        public string Avatar {
            get;
            set;
        }
        
        [XmlElement(ElementName="CitizenType", Type=typeof(string))]
        public string CitizenType {
            get;
            set;
        }
        
        [XmlElement(ElementName="DateCreated", Type=typeof(DateTime))]
        public DateTime DateCreated {
            get;
            set;
        }
        
        [XmlElement(ElementName="DateLastSeen", Type=typeof(DateTime))]
        public DateTime DateLastSeen {
            get;
            set;
        }
        
        [XmlElement(ElementName="Email", Type=typeof(string))]
        public string Email {
            get;
            set;
        }
        
        [XmlElement(ElementName="ParentEmail", Type=typeof(string))]
        public string ParentEmail {
            get;
            set;
        }
        
        [XmlElement(ElementName="IsBlocked", Type=typeof(bool))]
        public bool IsBlocked {
            get;
            set;
        }
        
        /// <summary>
        /// Badges and RegistrationProperties have no attributes, so they bind to elements named
        /// after the properties and stay null on a new instance.
        /// </summary>
        public BadgeList Badges {
            get;
            set;
        }
        
        public RegistrationPropertyList RegistrationProperties {
            get;
            set;
        }
    }
}
