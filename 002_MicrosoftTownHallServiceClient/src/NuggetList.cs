/*
 * Defines the classes that XmlSerializer maps a Nuggets XML document onto: a list of nuggets, each
 * with its originator, vote tallies, the current user's vote, tags and responses. The Nugget and
 * Votes constructors create their nested objects up front, so a deserialized nugget has non-null
 * NuggetOriginator, Votes and CurrentUserVote even when the XML leaves those elements out. Reading
 * Originator.Avatar rewrites the stored value into a full image URL and keeps the rewritten value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Microsoft.TownHall.ServiceClient
{
    /// <summary>
    /// Items are written as Nugget elements by default, under a Nuggets root when this list is the
    /// document root.
    /// </summary>
    [XmlRootAttribute(ElementName = "Nuggets")]
    public class NuggetList : List<Nugget>
    { }

    public class Nugget
    {
        /// <summary>
        /// XmlSerializer calls this constructor before it fills in elements, so any elements it
        /// finds replace these defaults. UserSpecificTags and Responses are not created here and
        /// stay null when their elements are absent.
        /// </summary>
        public Nugget()
        {
            NuggetOriginator = new Originator();
            Votes = new Votes();
        }

        public int NuggetID { get; set; }
        public string Subject { get; set; }
        public string SubjectSlug { get; set; }
        public string Category { get; set; }
        public string CategoryName { get; set; }
        public string Body { get; set; }
        public Originator NuggetOriginator { get; set; }
        public Votes Votes { get; set; }
        public long TopNuggetVoteCount { get; set; }
        public string NuggetFlags { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateModified { get; set; }
        
        /// <summary>
        /// Read from a UserSpecificTags wrapper element whose children are UserSpecificTagName
        /// elements, one string each.
        /// </summary>
        [XmlArray("UserSpecificTags")]
        [XmlArrayItem("UserSpecificTagName", Type = typeof(string))]
        public List<string> UserSpecificTags { get; set; }
        
        public ResponseList Responses { get; set; }
    }

    public class Originator
    {
        private string _Avatar;

        public long UserID
        {
            get;
            set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public string DisplayNameSlug
        {
            get;
            set;
        }

        public string EmailHash
        {
            get;
            set;
        }

        public long UserReputationPoints
        {
            get;
            set;
        }

        public string UserReputationString
        {
            get;
            set;
        }

        public string Avatar
        {
            get
            {
                if (String.IsNullOrEmpty(_Avatar) == false)
                {
                    const string hostUrl = "http://avatar-host.example";

                    /* if the avatar string is longer than twenty chars it's already been fixed */
                    if (_Avatar.Length > 20)
                    {
                        // Rewrites theme image paths and the -60px.png suffix into the
                        // s/img/avatars/avatar-...-pp-sm.png form; a value without those
                        // substrings is returned unchanged.
                        _Avatar = _Avatar.Replace("Content/Themes/CraterCity/Images/Avatars/", "s/img/avatars/avatar-");
                        _Avatar = _Avatar.Replace("-60px.png", "-pp-sm.png");
                        return _Avatar;
                    }
                    else
                    {
                        // A short value is treated as a bare avatar key, so "7" becomes the host
                        // constant followed by /s/img/avatars/avatar-7-pp-sm.png. The result is
                        // stored back, and a later read then sees a string longer than twenty
                        // characters and returns it unchanged through the other branch.
                        _Avatar = String.Format("{0}{1}{2}{3}", hostUrl, "/s/img/avatars/avatar-", _Avatar, "-pp-sm.png");
                        return _Avatar;
                    }
                }
                // Null or empty values are returned as stored, and no URL is built.
                return _Avatar;
            }

            set
            {
                _Avatar = value;
            }
        }
    }

    [XmlRootAttribute(ElementName="Votes")]    
    public class Votes
    {
        public Votes()
        {
            CurrentUserVote = new CurrentUserVote();
        }

        [XmlElementAttribute(ElementName = "UpVotes", Type = typeof(long))]
        public long UpVotes { get; set; }
        [XmlElementAttribute(ElementName = "DownVotes", Type = typeof(long))]
        public long DownVotes { get; set; }
        [XmlElementAttribute(ElementName = "UpPercentage", Type = typeof(float))]
        public float UpPercentage { get; set; }
        [XmlElementAttribute(ElementName = "DownPercentage", Type = typeof(float))]
        public float DownPercentage { get; set; }
        [XmlElementAttribute(ElementName = "CurrentUserVote", Type = typeof(CurrentUserVote))]
        public CurrentUserVote CurrentUserVote { get; set; }
    }

    [XmlRootAttribute(ElementName = "CurrentUserVote")]
    public class CurrentUserVote
    {
        [XmlElementAttribute(ElementName = "HasVoted", Type = typeof(bool))]
        public bool HasVoted { get; set; }
        [XmlElementAttribute(ElementName = "NuggetID", Type = typeof(long))]
        public long NuggetID { get; set; }
    }
}
